// What the job test projects share to run the app as the host runs it: the Android stand-in on a fresh
// device root, the app launched through MainActivity with its licence accepted, and its main loop
// driven and polled. Everything the app shows is read and touched on its main thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using DeviceHost;
using Xamarin.Forms;

namespace DravoVio.Jobs
{
    static class AppTestHost
    {
        public static string SettingsFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "DataLINE", "DataLINE.xml");

        /// <summary>Empties the device's app home and external storage.</summary>
        public static void WipeDevice()
        {
            foreach (var folder in new[] { DeviceRoot.AppHome, DeviceRoot.ExternalStorage })
            {
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
                Directory.CreateDirectory(folder);
            }
        }

        public static void WriteSettings(string xml)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.WriteAllText(SettingsFile, xml);
        }

        /// <summary>Starts the app in the idiom given as Android starts it, and returns its first page once <paramref name="first"/> takes it.</summary>
        public static Page Launch(string idiom, Func<Page, Page> first)
        {
            var previous = Application.Current;
            Display.Use(idiom);
            Xamarin.Forms.Device.SetIdiom(idiom == "phone" ? TargetIdiom.Phone : TargetIdiom.Tablet);
            Activities.Launch(typeof(DravoVio.Droid.MainActivity).Assembly);
            return WaitFor(() => Application.Current != previous && Application.Current?.MainPage != null ? first(Application.Current.MainPage) : null);
        }

        /// <summary>Starts the app and accepts its licence through the licence page's Accept button.</summary>
        public static void LaunchAccepted(string idiom)
        {
            var eula = Launch(idiom, page => page.GetType().Name == "EULA" ? page : null);
            OnMain(() => ((IButtonController)eula.FindByName<Button>("btnAccept")).SendClicked());
            WaitFor(() => Main);
        }

        public static MasterDetailPage Main => Application.Current?.MainPage as MasterDetailPage;

        /// <summary>The page on top of the detail's navigation stack, once it is a T.</summary>
        public static T Shown<T>() where T : Page => WaitFor(() => (Main?.Detail as NavigationPage)?.CurrentPage as T);

        /// <summary>Opens a page from the master menu, as a tap on its row does, and returns it once shown.</summary>
        public static T Open<T>(string title) where T : Page
        {
            OnMain(() =>
            {
                var menu = Tree(Main.Master).OfType<ListView>().First();
                var items = ((IEnumerable)menu.ItemsSource).Cast<object>().ToList();
                menu.NotifyRowTapped(items.FindIndex(i => (string)Get(i, "Title") == title), null);
            });
            return Shown<T>();
        }

        /// <summary>Waits for a dialog that shows the text, and taps the button named (its first if none is).</summary>
        public static Dialog Answer(string text, string button = null)
        {
            var dialog = WaitFor(() => Screen.Dialogs.FirstOrDefault(d => $"{d.Title} {d.Message}".Contains(text)));
            dialog.Answer(button == null ? dialog.Buttons.FirstOrDefault() : dialog.Buttons.First(b => b == button));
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

        /// <summary>A member that the test cannot name (internal ones, such as the phone's view models').</summary>
        public static object Get(object model, string property) =>
            model.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(model);
    }
}
