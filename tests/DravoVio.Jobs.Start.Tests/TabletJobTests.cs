using System;
using System.Collections.Generic;
using System.Linq;
using DeviceHost;
using DravoVio.CommEngine;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.Common.WiFi;
using DravoVio.CommonInterfaces;
using DravoVio.Reports.View;
using DravoVio.View;
using DravoVio.ViewModel;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;
using Xunit;

namespace DravoVio.Jobs.Start.Tests
{
    /// <summary>The tablet's jobs T2 to T6 and T24 (../PLAN.md §5), as a user runs them from the start.</summary>
    public class TabletJobTests
    {
        static string Icon(ToolbarItem item) => Run.OnMain(() => (item.IconImageSource as FileImageSource)?.File);

        static ProgramOptions OpenSettings()
        {
            Run.TapTile(Run.Shown<LaunchPad>(), "Settings");
            return Run.Shown<ProgramOptions>();
        }

        /// <summary>Picks the controller's network in the list, types the passcode and taps Connect.</summary>
        static void Connect(ProgramOptions settings, string passcode)
        {
            var list = settings.FindByName<ListView>("AccessPointList");
            Run.WaitFor(() => (list.ItemsSource as IEnumerable<WiFiModel>)?.FirstOrDefault(n => n.Ssid == Run.Container));
            Run.Tap(list, n => ((WiFiModel)n).Ssid == Run.Container);
            Run.OnMain(() => Run.ById<Entry>(settings, "PO_Password").Text = passcode);
            Run.OnMain(() => ((IButtonController)settings.FindByName<Button>("btnConnect")).SendClicked());
        }

        [Fact]
        public void MenuItemsAndTilesOpenTheirPages()
        {
            Run.Start("tablet");
            var menu = Run.OnMain(() => MainPage.MasterPageview.ListView);
            var items = Run.OnMain(() => ((IEnumerable<MasterPageMenuItem>)menu.ItemsSource).ToList());
            Assert.Equal(new[] { "Home", "Status", "System Configuration", "System Values", "Data Download", "Data Manager", "Settings", "About" },
                items.Select(i => i.Title));
            foreach (var item in items.Skip(1).Append(items[0]))
            {
                Run.Tap(menu, i => i == item);
                Run.WaitUntil(() => (Run.Main.Detail as NavigationPage)?.CurrentPage.GetType() == item.TargetType);
            }

            var tiles = new Dictionary<string, Type>
            {
                ["Status"] = typeof(StatusPage), ["System Configuration"] = typeof(SystemTools), ["System Values"] = typeof(Monitor),
                ["Data Download"] = typeof(Interrogator), ["Data Manager"] = typeof(DCXManager), ["Settings"] = typeof(ProgramOptions),
                ["About"] = typeof(AboutPage), ["Probe Calibration"] = typeof(ProbeCalibration),
            };
            foreach (var tile in tiles)
            {
                Run.TapTile(Run.Shown<LaunchPad>(), tile.Key);
                Run.WaitUntil(() => (Run.Main.Detail as NavigationPage)?.CurrentPage.GetType() == tile.Value);
                // The menu knows the page is open (Probe Calibration has no menu item).
                Assert.Equal(items.FirstOrDefault(i => i.TargetType == tile.Value)?.TargetType, MainPage.PreviouslySelectedPageType);
                Run.Tap(menu, i => i == items[0]);
            }
        }

        [Fact]
        public void SettingsJoinsTheControllerLogsInAndOpensTheSocket()
        {
            Run.Start("tablet");
            var settings = OpenSettings();
            var list = settings.FindByName<ListView>("AccessPointList");
            Run.WaitUntil(() => (list.ItemsSource as IEnumerable<WiFiModel>)?.Count() == 2);
            Assert.Equal("dataline_off.png", Icon(MainPage.ConnectionStatusTbItem));

            Connect(settings, Run.Passcode);
            Run.Answer(MessageResource.CP_Connected);
            Run.Shown<LaunchPad>();
            Assert.Equal(Run.Container, WiFi.Joined);
            Assert.True(ApplicationOptions.IsConnectedToController);
            Assert.True(ConnectionManager.GetConnection.DeviceConnected);
            Assert.Equal("dataline_on.png", Icon(MainPage.ConnectionStatusTbItem));
            Assert.Equal(Run.Container, Run.OnMain(() => MainPage.ContainerInfoItem.Text));
        }

        [Fact]
        public void AWrongPasscodeIsRefused()
        {
            Run.Start("tablet");
            var settings = OpenSettings();
            Connect(settings, "54321");
            Run.Answer("Unable to Connect");
            Assert.Null(WiFi.Joined);
            Assert.False(ApplicationOptions.IsConnectedToController);
            Assert.Equal("dataline_off.png", Icon(MainPage.ConnectionStatusTbItem));
        }

        [Fact]
        public void NoSocketToTheControllerIsNoConnection()
        {
            Run.Start("tablet", tcpPort: Run.ClosedPort());
            Connect(OpenSettings(), Run.Passcode);
            Run.Answer("Unable to Establish Connection to the Controller");
            Assert.False(ApplicationOptions.IsConnectedToController);
            Assert.Equal("dataline_off.png", Icon(MainPage.ConnectionStatusTbItem));
        }

        [Fact]
        public void LosingTheNetworkDisconnectsAndRegainingItReconnects()
        {
            Run.Start("tablet");
            Connect(OpenSettings(), Run.Passcode);
            Run.Answer(MessageResource.CP_Connected);
            Run.Shown<LaunchPad>();

            Run.Wifi(controllerInRange: false);
            Run.WaitUntil(() => Icon(MainPage.ConnectionStatusTbItem) == "dataline_off.png");
            Assert.False(ApplicationOptions.IsConnectedToController);

            // Back in range, the device joins the network it knows; the app logs in again.
            Run.Wifi(joined: true);
            Run.WaitUntil(() => Icon(MainPage.ConnectionStatusTbItem) == "dataline_on.png");
            Assert.True(ApplicationOptions.IsConnectedToController);
            Assert.True(ConnectionManager.GetConnection.DeviceConnected);
        }

        [Fact]
        public void DisplaySettingsAreSavedAndKeptAfterARestart()
        {
            Run.Start("tablet");
            var settings = OpenSettings();
            Run.OnMain(() =>
            {
                settings.FindByName<SfRadioButton>("radioDDMMYY").IsChecked = true;
                settings.FindByName<SfRadioButton>("radioFaren").IsChecked = true;
                settings.FindByName<SfRadioButton>("radioBar").IsChecked = true;
            });
            Run.WaitUntil(() => Run.Settings.Contains("<Temperature>Fahrenheit<") && Run.Settings.Contains("<Pressure>Bar<")
                && Run.Settings.Contains("<DateFormat>DD/MM/YY<"));

            Run.Restart("tablet");
            Assert.Equal(DateFormat.DDMMYY, ApplicationOptions.SelectedDateFormat);
            Assert.Equal(TemperatureUnits.Fahrenheit, ApplicationOptions.TemperatureUnit);
            Assert.Equal(PressureUnits.Bar, ApplicationOptions.PressureUnit);
            settings = OpenSettings();
            Assert.True(Run.OnMain(() => settings.FindByName<SfRadioButton>("radioFaren").IsChecked == true));
            // Later pages show temperatures in the unit chosen (the status page, on demo data).
            Run.OnMain(() => settings.FindByName<SfCheckBox>("DemoMode").IsChecked = true);
            Run.Tap(Run.OnMain(() => MainPage.MasterPageview.ListView), i => ((MasterPageMenuItem)i).Title == "Status");
            var status = Run.Shown<StatusPage>().BindingContext;
            Run.WaitUntil(() => (string)Run.Get(status, "Units") == "°F" && (double?)Run.Get(status, "SetPointTemperature") == -0.4);
        }

        [Fact]
        public void DemoModeFillsThePagesWithDemoData()
        {
            Run.Start("tablet");
            var settings = OpenSettings();
            Run.OnMain(() => settings.FindByName<SfCheckBox>("DemoMode").IsChecked = true);
            Run.WaitUntil(() => MainPage.ContainerInfoItem.Text == "DEMO123456Z");
            Assert.False(ApplicationOptions.IsConnectedToController);
            var menu = Run.OnMain(() => MainPage.MasterPageview.ListView);

            T Open<T>(string title) where T : Page
            {
                Run.Tap(menu, i => ((MasterPageMenuItem)i).Title == title);
                return Run.Shown<T>();
            }
            var status = Open<StatusPage>("Status").BindingContext;
            Run.WaitUntil(() => (double?)Run.Get(status, "SetPointTemperature") == -18.0
                && ((IEnumerable<AlarmModel>)Run.Get(status, "AlarmsList"))?.Any(a => a.AlarmID == "AL020") == true);
            var values = (MonitorViewModel)Open<Monitor>("System Values").BindingContext;
            Run.WaitUntil(() => values.AnalogInputs?.Any(s => s.Acronym == "Ambient Temp") == true);
            var tools = Open<SystemTools>("System Configuration");
            Run.WaitUntil(() => (tools.CurrentPage?.BindingContext as SystemToolsGeneralViewModel)?.ContainerInformation?.ContainerId == "DEMO123456Z");
            var download = (InterrogatorViewModel)Open<Interrogator>("Data Download").BindingContext;
            Run.WaitUntil(() => download.ContainerId == "DEMO123456Z" && download.RecorderSerialNo == "3318W000136");
        }

        [Fact]
        public void AboutShowsTheVersionAndBuild()
        {
            Run.Start("tablet");
            Run.TapTile(Run.Shown<LaunchPad>(), "About");
            var about = Run.Shown<AboutPage>();
            var version = DependencyService.Get<IAppVersion>();
            Assert.False(string.IsNullOrEmpty(version.GetBuild()));
            Assert.Equal(version.GetVersion(), Run.OnMain(() => Run.ById<Label>(about, "AB_Version").Text));
            Assert.Equal(version.GetBuild(), Run.OnMain(() => Run.ById<Label>(about, "AB_Build").Text));
        }
    }
}
