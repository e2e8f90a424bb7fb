// The device that the download tests run on: the Android stand-in on a fresh device root with the
// controller's Wi-Fi network in range, the controller stand-in in-process serving tests/Data/sample.dcx
// (its data file a copy that a test may edit), the app's settings file pointing at it, the app started
// as Android starts it with its licence accepted, and connected as its Connect button connects.
// Everything the app shows is read and touched on its main thread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ControllerStub;
using DeviceHost;
using DravoVio.Common;
using DravoVio.OnlineServices;
using Xamarin.Forms;
using static DravoVio.Jobs.AppTestHost;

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
            WipeDevice();
            Directory.CreateDirectory(Path.Combine(DeviceRoot.AppHome, "Documents"));
            File.WriteAllText(WiFi.FilePath, $"{Container};-42;[WPA2-PSK-CCMP][ESS];{ControllerData.Load(Controller.DataFile).Password}\n");
            WriteSettings("<ProgramOptions><DateFormat>MM/DD/YY</DateFormat><Temperature>Centigrade</Temperature><Pressure>Psi</Pressure><UserName/><Password/><Token/><LicenseAgreement/><VersionCode/>" +
                $"<ControllerIP>127.0.0.1</ControllerIP><ControllerTcpPort>{Controller.TcpPort}</ControllerTcpPort>" +
                $"<ControllerHttpsPort>{Controller.HttpsPort}</ControllerHttpsPort></ProgramOptions>");
            // What a new process of the app starts with.
            ApplicationOptions.IsConnectedToController = ApplicationOptions.CancelDownloadOnSleep = false;
            ApplicationOptions.UserName = ApplicationOptions.Password = ApplicationOptions.TokenInput = ApplicationOptions.Token = string.Empty;
            DravoVio.MainPage.PreviouslySelectedPageType = null;
            DravoVio.App.IsUpgradePopupShownFirst = Telvovel.DataLinePhone.Views.App.IsUpgradePopupShownFirst = false;

            LaunchAccepted(idiom);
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

        /// <summary>The page shown over the app (a modal form), once it is a T.</summary>
        public static T Modal<T>() where T : Page => WaitFor(() => Application.Current.MainPage.Navigation.ModalStack.LastOrDefault() as T);

        public static void Set(object model, string property, object value) =>
            model.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(model, value);
    }
}
