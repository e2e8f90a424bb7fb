// The device that the DCX file job tests run on: the Android stand-in on a fresh device root whose DCX
// download folder holds copies of tests/Data/sample.dcx (and any other files a test names), the app's
// settings file pointing the controller address at this machine (no job here talks to the controller),
// and the app started as Android starts it with its licence accepted through the licence page's Accept
// button. Everything the app shows is read and touched on its main thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using DeviceHost;
using Xamarin.Forms;
using static DravoVio.Jobs.AppTestHost;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DravoVio.Jobs.Files.Tests
{
    static class Bench
    {
        /// <summary>The name a downloaded copy of the sample file gets (container ID and time, as the app names it).</summary>
        public const string File1 = "MSKU7012345_20240306101500.dcx";

        /// <summary>A second file name, of another container, that the list tests place beside the first.</summary>
        public const string File2 = "ABCU1234567_20240201093000.dcx";

        public static readonly string Sample = Path.Combine(AppContext.BaseDirectory, "sample.dcx");

        public static string Folder => Path.Combine(DeviceRoot.ExternalStorage, "Download", "DataLINE");

        /// <summary>A fresh device in the idiom given ("tablet" or "phone") whose download folder holds the files
        /// named (a copy of the sample, or the bytes given), the app started on it and its licence accepted.</summary>
        public static void Start(string idiom, params (string name, byte[] bytes)[] files)
        {
            Environment.SetEnvironmentVariable("DRAVOVIO_DEVICE_ROOT", Path.Combine(Path.GetTempPath(), "dravovio-files-" + Environment.ProcessId));
            Environment.SetEnvironmentVariable("DRAVOVIO_INTERNET", "1");
            foreach (var dialog in Screen.Dialogs)
                dialog.Dismiss();
            if (Activities.Current != null)
                Activities.Quit();
            // What the app was still writing (the stored file list after a report or details) lands before the device is wiped.
            Thread.Sleep(500);
            WipeDevice();
            // The app's Personal folder (its documents, where the settings and the stored file list lie) exists on a device.
            Directory.CreateDirectory(Path.Combine(DeviceRoot.AppHome, "Documents"));
            Directory.CreateDirectory(Folder);
            foreach (var (name, bytes) in files.DefaultIfEmpty((File1, null)))
                File.WriteAllBytes(Path.Combine(Folder, name), bytes ?? File.ReadAllBytes(Sample));
            WriteSettings("<ProgramOptions><UserName/><Password/><Token/><LicenseAgreement/><VersionCode/>" +
                "<ControllerIP>127.0.0.1</ControllerIP><ControllerTcpPort>9</ControllerTcpPort><ControllerHttpsPort>9</ControllerHttpsPort></ProgramOptions>");
            // What a new process of the app starts with: no Data Manager page or report settings yet.
            DravoVio.MainPage.PreviouslySelectedPageType = null;
            DravoVio.Reports.ViewModel.DCXManagerViewModel.SelectedFile = null;
            DravoVio.OfflineServicesBase.DCXParser.ResetInstance();
            foreach (var type in new[] { typeof(DravoVio.Reports.View.DCXManager), typeof(DravoVio.Reports.View.Phone.Phone_DCXManager),
                typeof(DravoVio.Reports.ViewModel.DCXManagerViewModel), typeof(DravoVio.Reports.ViewModel.TextReportSettingsViewModel),
                typeof(DravoVio.Reports.ViewModel.GraphReportSettingsViewModel) })
                foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic).Where(f => f.FieldType == type))
                    field.SetValue(null, null);

            LaunchAccepted(idiom);
        }

        /// <summary>Opens a report's settings popup and accepts the last day only, with the sensor named (if any) unchecked.</summary>
        public static void LastDayOnly(Element report, string popupName, string uncheck = null)
        {
            Tap(View<Image>(report, "imgSettings"));
            var popup = View<Syncfusion.XForms.PopupLayout.SfPopupLayout>(report, popupName);
            WaitUntil(() => popup.IsOpen);
            OnMain(() =>
            {
                Tree(popup.PopupView).OfType<Switch>().First(s => s.AutomationId == "switchViewAllData").IsToggled = false;
                Tree(popup.PopupView).OfType<Syncfusion.XForms.Buttons.SfSegmentedControl>().First().SelectedIndex = 0;
                if (uncheck != null)
                {
                    Tree(popup.PopupView).OfType<Switch>().First(s => s.AutomationId == "SwitchAllSensors").IsToggled = false;
                    Tree(popup.PopupView).OfType<Syncfusion.XForms.Buttons.SfCheckBox>().First(c => c.Text == uncheck).IsChecked = false;
                }
                Tree(popup.PopupView).OfType<Button>().First(b => b.Text == "ACCEPT").Command.Execute(null);
            });
        }

        /// <summary>The view of this type with this AutomationId or x:Name.</summary>
        public static T View<T>(Element root, string name) where T : Element =>
            OnMain(() => Tree(root).OfType<T>().Where(v => v.AutomationId == name).OrderBy(v => v is VisualElement visual && !visual.IsVisible).FirstOrDefault()
                ?? root.FindByName<T>(name));

        /// <summary>Taps a view as a finger does: its tap gestures, or its click if it is a button.</summary>
        public static void Tap(Xamarin.Forms.View view) => OnMain(() =>
        {
            if (view is Button button)
                ((IButtonController)button).SendClicked();
            foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>())
                tap.SendTapped(view);
        });

        /// <summary>Taps a text as a finger does: the nearest view around it that takes taps.</summary>
        public static void TapText(Element root, string text) => OnMain(() =>
        {
            Element e = Tree(root).OfType<Label>().First(l => l.Text == text);
            while (!(e is Xamarin.Forms.View v && v.GestureRecognizers.OfType<TapGestureRecognizer>().Any()))
                e = e.Parent;
            foreach (var tap in ((Xamarin.Forms.View)e).GestureRecognizers.OfType<TapGestureRecognizer>())
                tap.SendTapped((Xamarin.Forms.View)e);
        });

        /// <summary>The texts of the rows a list shows (the header's first), a row's labels joined by " | ".</summary>
        public static List<string> Rows(Syncfusion.ListView.XForms.SfListView list) => OnMain(() =>
            list.Children.Select(c => string.Join(" | ", Tree(c).OfType<Label>().Select(l => l.Text))).ToList());

        /// <summary>The app's stored file list, once it is as the test expects (read off the main thread, as the app reads it).</summary>
        public static List<DravoVio.BaseViewModelCode.DataManager.DataManagerFileInfo> Stored(Func<List<DravoVio.BaseViewModelCode.DataManager.DataManagerFileInfo>, bool> done)
        {
            for (var end = DateTime.Now.AddSeconds(30); ; Thread.Sleep(100))
            {
                var list = System.Threading.Tasks.Task.Run(async () =>
                {
                    try { return (List<DravoVio.BaseViewModelCode.DataManager.DataManagerFileInfo>)await new DravoVio.BaseViewModelCode.DataManager.DataManagerStorageHelper().ReadFileList(); }
                    catch (Exception) { return null; }
                }).Result;
                if (list != null && done(list) || DateTime.Now > end)
                    return list;
            }
        }
    }
}
