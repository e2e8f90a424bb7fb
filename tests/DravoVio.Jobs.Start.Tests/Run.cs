// The device that the job tests run on: the Android stand-in on a fresh device root, with the
// controller's Wi-Fi network and another one in range, the controller stand-in in-process (the app's
// settings file points the app at 127.0.0.1 and the stand-in's ports), and the app started as Android
// starts it (MainApplication, SplashActivity, MainActivity), its licence accepted through the licence
// page's own Accept button. Everything the app shows is read and touched on its main thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using ControllerStub;
using DeviceHost;
using DravoVio.Common;
using DravoVio.Common.Resources;
using Xamarin.Forms;
using static DravoVio.Jobs.AppTestHost;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DravoVio.Jobs.Start.Tests
{
    static class Run
    {
        /// <summary>The unit of the controller stand-in's data file, the passcode its password is derived from, and another unit in range.</summary>
        public const string Container = "ABCU1234567", Passcode = "12345", Other = "TRLU7654321";

        static ControllerStandIn controller;

        /// <summary>A fresh device in the idiom given ("tablet" or "phone"), the app started on it and its licence accepted.</summary>
        /// <param name="tcpPort">the controller's TCP port the app is told (the stand-in's by default)</param>
        public static void Start(string idiom, bool internet = false, int tcpPort = 0)
        {
            if (controller == null)
            {
                Environment.SetEnvironmentVariable("DRAVOVIO_DEVICE_ROOT", Path.Combine(Path.GetTempPath(), "dravovio-jobs-" + Environment.ProcessId));
                controller = new ControllerStandIn();
                controller.Start();
            }
            Environment.SetEnvironmentVariable("DRAVOVIO_INTERNET", internet ? "1" : "0");
            Quit();
            WipeDevice();
            Wifi();
            WriteSettings("<ProgramOptions>" +
                Node(MessageResource.PO_DateFormat, MessageResource.PO_DateFormatMMDDYY) +
                Node(MessageResource.PO_Temperature, MessageResource.PO_TemperatureCentigrade) +
                Node(MessageResource.PO_Pressure, MessageResource.PO_PressurePsi) +
                "<UserName/><Password/><Token/><LicenseAgreement/><VersionCode/>" + Node("ControllerIP", "127.0.0.1") +
                Node("ControllerTcpPort", (tcpPort == 0 ? controller.TcpPort : tcpPort).ToString()) + Node("ControllerHttpsPort", controller.HttpsPort.ToString()) +
                "</ProgramOptions>");
            // What a new process of the app starts with.
            ApplicationOptions.IsConnectedToController = false;
            ApplicationOptions.UserName = ApplicationOptions.Password = ApplicationOptions.TokenInput = ApplicationOptions.Token = string.Empty;
            DravoVio.MainPage.PreviouslySelectedPageType = null;
            DravoVio.App.IsUpgradePopupShownFirst = Telvovel.DataLinePhone.Views.App.IsUpgradePopupShownFirst = false;

            LaunchAccepted(idiom);
        }

        /// <summary>The app is closed and started again on the same device.</summary>
        public static void Restart(string idiom)
        {
            Quit();
            Launch(idiom, page => page as MasterDetailPage);
        }

        /// <summary>The app is closed as when Android ends its process: its pages go off screen (and stop their
        /// timers) and its socket to the controller closes.</summary>
        static void Quit()
        {
            foreach (var dialog in Screen.Dialogs)
                dialog.Dismiss();
            var app = Application.Current;
            if (Activities.Current == null)
                return;
            Activities.Quit();
            OnMain(() => Disappear(app?.MainPage));
            ((DravoVio.Droid.InterfaceImplementations.TcpSocketConnection)DependencyService.Get<DravoVio.CommonInterfaces.ITCPSocketConnection>()).DisconnectAsync().Wait();
        }

        static void Disappear(Page page)
        {
            if (page is FlyoutPage flyout)
            {
                Disappear(flyout.Flyout);
                Disappear(flyout.Detail);
            }
            else if (page is IPageContainer<Page> container)
                Disappear(container.CurrentPage);
            page?.SendDisappearing();
        }

        /// <summary>A port on which nothing listens.</summary>
        public static int ClosedPort()
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static string Node(string name, string value) => $"<{name}>{value}</{name}>";

        /// <summary>The networks in range: the controller's (the one joined, if so) and another.</summary>
        public static void Wifi(bool controllerInRange = true, bool joined = false)
        {
            // The connectivity stand-in looks at the network joined once a second: it must see each state.
            Thread.Sleep(1500);
            var lines = new List<string> { $"{Other};-71;[WPA2-PSK-CCMP][ESS];OTHERKEY1" };
            if (controllerInRange)
                lines.Insert(0, (joined ? "*" : "") + $"{Container};-42;[WPA2-PSK-CCMP][ESS];{ControllerData.Load(controller.DataFile).Password}");
            File.WriteAllLines(WiFi.FilePath, lines);
        }

        public static string Settings => File.ReadAllText(SettingsFile);

        /// <summary>The view with this AutomationId (x:Name is FindByName's).</summary>
        public static T ById<T>(Page page, string automationId) where T : Xamarin.Forms.View =>
            OnMain(() => Tree(page).OfType<T>().First(v => v.AutomationId == automationId));

        /// <summary>Taps a row of a list, as a finger does.</summary>
        public static void Tap(ListView list, Func<object, bool> row) => OnMain(() =>
        {
            var items = ((IEnumerable)list.ItemsSource).Cast<object>().ToList();
            list.NotifyRowTapped(items.FindIndex(i => row(i)), null);
        });

        /// <summary>Taps the view whose tap gesture sends this parameter (a LaunchPad tile).</summary>
        public static void TapTile(Page page, string parameter) => OnMain(() =>
        {
            var tap = Tree(page).OfType<Xamarin.Forms.View>().SelectMany(v => v.GestureRecognizers).OfType<TapGestureRecognizer>()
                .First(t => t.CommandParameter as string == parameter);
            tap.Command.Execute(tap.CommandParameter);
        });
    }
}
