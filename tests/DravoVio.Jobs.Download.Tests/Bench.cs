// The device that the download tests run on: the Android stand-in on a fresh device root with the
// controller's Wi-Fi network in range, the controller stand-in in-process serving tests/Data/sample.dcx
// (its data file a copy that a test may edit), the app's settings file pointing at it, the app started
// as Android starts it with its licence accepted, and connected as its Connect button connects.
// Everything the app shows is read and touched on its main thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using ControllerStub;
using DeviceHost;
using DravoVio.Common;
using DravoVio.OnlineServices;
using Xamarin.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DravoVio.Jobs.Download.Tests
{
    static class Bench
    {
        /// <summary>The unit of the stand-in's data file and the passcode its password is derived from.</summary>
        public const string Container = "ABCU1234567", Passcode = "12345";

        public static readonly string Sample = Path.Combine(AppContext.BaseDirectory, "sample.dcx");

        public static ControllerStandIn Controller;

        /// <summary>What the stand-in logged (requests, the download header).</summary>
        public static readonly List<string> Log = new List<string>();

        static string shippedData;

        public static string DownloadFolder => Path.Combine(DeviceRoot.ExternalStorage, "Download", "DataLINE");

        /// <summary>A fresh device in the idiom given ("tablet" or "phone"), the app started on it and connected.</summary>
        public static void Start(string idiom)
        {
            if (Controller == null)
            {
                Environment.SetEnvironmentVariable("DRAVOVIO_DEVICE_ROOT", Path.Combine(Path.GetTempPath(), "dravovio-download-" + Environment.ProcessId));
                Environment.SetEnvironmentVariable("DRAVOVIO_INTERNET", "0");
                string data = Path.Combine(Path.GetTempPath(), "controller-download-" + Environment.ProcessId + ".json");
                shippedData = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "controller.json"));
                File.WriteAllText(data, shippedData);
                Controller = new ControllerStandIn(data, Sample) { Log = line => { lock (Log) Log.Add(line); } };
                Controller.Start();
            }
            Download("\"busy\": false, \"inProgressPolls\": 1, \"fail\": false");
            foreach (var dialog in Screen.Dialogs)
                dialog.Dismiss();
            if (Activities.Current != null)
                Activities.Quit();
            foreach (var folder in new[] { DeviceRoot.AppHome, DeviceRoot.ExternalStorage })
            {
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
                Directory.CreateDirectory(folder);
            }
            Directory.CreateDirectory(Path.Combine(DeviceRoot.AppHome, "Documents"));
            File.WriteAllText(WiFi.FilePath, $"{Container};-42;[WPA2-PSK-CCMP][ESS];{ControllerData.Load(Controller.DataFile).Password}\n");
            string settings = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "DataLINE", "DataLINE.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(settings));
            File.WriteAllText(settings, "<ProgramOptions><DateFormat>MM/DD/YY</DateFormat><Temperature>Centigrade</Temperature><Pressure>Psi</Pressure><UserName/><Password/><Token/><LicenseAgreement/><VersionCode/>" +
                $"<ControllerIP>127.0.0.1</ControllerIP><ControllerTcpPort>{Controller.TcpPort}</ControllerTcpPort>" +
                $"<ControllerHttpsPort>{Controller.HttpsPort}</ControllerHttpsPort></ProgramOptions>");
            // What a new process of the app starts with.
            ApplicationOptions.IsConnectedToController = ApplicationOptions.CancelDownloadOnSleep = false;
            ApplicationOptions.UserName = ApplicationOptions.Password = ApplicationOptions.TokenInput = ApplicationOptions.Token = string.Empty;
            DravoVio.MainPage.PreviouslySelectedPageType = null;
            DravoVio.App.IsUpgradePopupShownFirst = Telvovel.DataLinePhone.Views.App.IsUpgradePopupShownFirst = false;

            var previous = Application.Current;
            Display.Use(idiom);
            Device.SetIdiom(idiom == "phone" ? TargetIdiom.Phone : TargetIdiom.Tablet);
            Activities.Launch(typeof(DravoVio.Droid.MainActivity).Assembly);
            var eula = WaitFor(() => Application.Current != previous && Application.Current?.MainPage?.GetType().Name == "EULA" ? Application.Current.MainPage : null);
            OnMain(() => ((IButtonController)eula.FindByName<Button>("btnAccept")).SendClicked());
            WaitFor(() => Main);
            // As the Connect (tablet) or Login (phone) button connects: joins the network, logs in, opens the socket.
            var connected = OnMain(() => ControllerManager.Instance.ConnectToController(Container, Passcode));
            if (!connected.Wait(60000) || !connected.Result.Item1)
                throw new InvalidOperationException("not connected: " + connected.Result?.Item2 + "; " + string.Join(" | ", Log));
        }

        /// <summary>Sets the stand-in's "download" entry (the data file is reloaded on change).</summary>
        public static void Download(string entry)
        {
            string text = System.Text.RegularExpressions.Regex.Replace(shippedData, "\"download\": \\{[^}]*\\}", "\"download\": { " + entry + " }");
            if (File.ReadAllText(Controller.DataFile) != text)
                File.WriteAllText(Controller.DataFile, text);
        }

        public static MasterDetailPage Main => Application.Current?.MainPage as MasterDetailPage;

        /// <summary>Opens a page from the master menu, as a tap on its row does, and returns it once shown.</summary>
        public static T Open<T>(string title) where T : Page
        {
            OnMain(() =>
            {
                var menu = Tree(Main.Master).OfType<ListView>().First();
                var items = ((IEnumerable)menu.ItemsSource).Cast<object>().ToList();
                menu.NotifyRowTapped(items.FindIndex(i => (string)Get(i, "Title") == title), null);
            });
            return WaitFor(() => (Main?.Detail as NavigationPage)?.CurrentPage as T);
        }

        /// <summary>The page shown over the app (a modal form), once it is a T.</summary>
        public static T Modal<T>() where T : Page => WaitFor(() => Application.Current.MainPage.Navigation.ModalStack.LastOrDefault() as T);

        /// <summary>Waits for a dialog that shows the text, and taps its first button.</summary>
        public static Dialog Answer(string text)
        {
            var dialog = WaitFor(() => Screen.Dialogs.FirstOrDefault(d => $"{d.Title} {d.Message}".Contains(text)));
            dialog.Answer(dialog.Buttons.FirstOrDefault());
            return dialog;
        }

        public static T OnMain<T>(Func<T> function) => MainLoop.Invoke(function);

        public static void OnMain(Action action) => MainLoop.Invoke(action);

        public static T WaitFor<T>(Func<T> probe, int seconds = 30) where T : class
        {
            for (var end = DateTime.Now.AddSeconds(seconds); ; Thread.Sleep(100))
            {
                T value = MainLoop.Invoke(probe);
                if (value != null)
                    return value;
                if (DateTime.Now > end)
                    throw new TimeoutException($"Nothing came in {seconds} s; dialogs open: " + string.Join(" | ", Screen.Dialogs));
            }
        }

        public static void WaitUntil(Func<bool> condition, int seconds = 30) => WaitFor(() => condition() ? "" : null, seconds);

        public static IEnumerable<Element> Tree(Element element) =>
            new[] { element }.Concat(((IElementController)element).LogicalChildren.SelectMany(Tree));

        /// <summary>A member of a view model that the test cannot name (the phone's are internal).</summary>
        public static object Get(object model, string property) =>
            model.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(model);

        public static void Set(object model, string property, object value) =>
            model.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(model, value);
    }
}
