/*
 * Drives the tablet build of the app end to end. Each test starts a fresh device with
 * Run.Start("tablet"), reaches pages through the flyout menu or the LaunchPad tiles, and checks
 * pages, ApplicationOptions, the settings file and the connection toolbar icon. OpenSettings opens
 * ProgramOptions from a tile, and Connect picks the controller's network there, types a passcode
 * and taps Connect. Most connection tests chain the two, then answer the resulting dialog and
 * check the outcome. Views are read and touched through AppTestHost.OnMain, and the tests share
 * the static MainPage members. One test edits the controller's data file and restores it in a
 * finally block.
 */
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
    /// <summary>The tablet's jobs, as a user runs them from the start.</summary>
    public class TabletJobTests
    {
        /// <summary>
        /// The icon's file name, or null when the icon is not a FileImageSource; the connection
        /// item shows dataline_on.png or dataline_off.png.
        /// </summary>
        static string Icon(ToolbarItem item) => AppTestHost.OnMain(() => (item.IconImageSource as FileImageSource)?.File);

        static ProgramOptions OpenSettings()
        {
            // The LaunchPad tile whose tap command parameter is "Settings".
            Run.TapTile(AppTestHost.Shown<LaunchPad>(), "Settings");
            return AppTestHost.Shown<ProgramOptions>();
        }

        /// <summary>Picks the controller's network in the list, types the passcode and taps Connect.</summary>
        static void Connect(ProgramOptions settings, string passcode)
        {
            var list = settings.FindByName<ListView>("AccessPointList");
            // Waits for the scan to list the controller's SSID before tapping, since Tap with no
            // match passes an index of -1.
            AppTestHost.WaitFor(() => (list.ItemsSource as IEnumerable<WiFiModel>)?.FirstOrDefault(n => n.Ssid == Run.Container));
            Run.Tap(list, n => ((WiFiModel)n).Ssid == Run.Container);
            // The password Entry is found by AutomationId, while the list and the button are found
            // by x:Name.
            AppTestHost.OnMain(() => Run.ById<Entry>(settings, "PO_Password").Text = passcode);
            AppTestHost.OnMain(() => ((IButtonController)settings.FindByName<Button>("btnConnect")).SendClicked());
        }

        [Fact]
        public void MenuItemsAndTilesOpenTheirPages()
        {
            Run.Start("tablet");
            // The tablet's menu is reached through the static MainPage.MasterPageview rather than
            // by name.
            var menu = AppTestHost.OnMain(() => MainPage.MasterPageview.ListView);
            var items = AppTestHost.OnMain(() => ((IEnumerable<MasterPageMenuItem>)menu.ItemsSource).ToList());
            // Titles in menu order. The loop below taps rows 1 to 7 and then Home, so every tap
            // changes the detail page.
            Assert.Equal(new[] { "Home", "Status", "System Configuration", "System Values", "Data Download", "Data Manager", "Settings", "About" },
                items.Select(i => i.Title));
            foreach (var item in items.Skip(1).Append(items[0]))
            {
                Run.Tap(menu, i => i == item);
                AppTestHost.WaitUntil(() => (AppTestHost.Main.Detail as NavigationPage)?.CurrentPage.GetType() == item.TargetType);
            }

            // Each tile's command parameter and the page it must open; Probe Calibration is
            // reached only by its tile.
            var tiles = new Dictionary<string, Type>
            {
                ["Status"] = typeof(StatusPage), ["System Configuration"] = typeof(SystemTools), ["System Values"] = typeof(Monitor),
                ["Data Download"] = typeof(Interrogator), ["Data Manager"] = typeof(DCXManager), ["Settings"] = typeof(ProgramOptions),
                ["About"] = typeof(AboutPage), ["Probe Calibration"] = typeof(ProbeCalibration),
            };
            foreach (var tile in tiles)
            {
                Run.TapTile(AppTestHost.Shown<LaunchPad>(), tile.Key);
                AppTestHost.WaitUntil(() => (AppTestHost.Main.Detail as NavigationPage)?.CurrentPage.GetType() == tile.Value);
                // The menu knows the page is open (Probe Calibration has no menu item).
                Assert.Equal(items.FirstOrDefault(i => i.TargetType == tile.Value)?.TargetType, MainPage.PreviouslySelectedPageType);
                // Tapping Home brings the LaunchPad back, so the next tile can be found on it.
                Run.Tap(menu, i => i == items[0]);
            }
        }

        [Fact]
        public void SettingsJoinsTheControllerLogsInAndOpensTheSocket()
        {
            Run.Start("tablet");
            var settings = OpenSettings();
            var list = settings.FindByName<ListView>("AccessPointList");
            // Two networks, the controller's and Run.Other, as Run.Wifi writes them.
            AppTestHost.WaitUntil(() => (list.ItemsSource as IEnumerable<WiFiModel>)?.Count() == 2);
            // Before connecting, the connection icon is off.
            Assert.Equal("dataline_off.png", Icon(MainPage.ConnectionStatusTbItem));

            Connect(settings, Run.Passcode);
            AppTestHost.Answer(MessageResource.CP_Connected);
            AppTestHost.Shown<LaunchPad>();
            // Joined network, login flag, socket and both toolbar items must all show the
            // connection.
            Assert.Equal(Run.Container, WiFi.Joined);
            Assert.True(ApplicationOptions.IsConnectedToController);
            Assert.True(ConnectionManager.GetConnection.DeviceConnected);
            Assert.Equal("dataline_on.png", Icon(MainPage.ConnectionStatusTbItem));
            Assert.Equal(Run.Container, AppTestHost.OnMain(() => MainPage.ContainerInfoItem.Text));
        }

        [Fact]
        public void AWrongPasscodeIsRefused()
        {
            Run.Start("tablet");
            var settings = OpenSettings();
            // A passcode other than Run.Passcode.
            Connect(settings, "54321");
            AppTestHost.Answer("Unable to Connect");
            // A refused passcode leaves no network joined at all, not just the app disconnected.
            Assert.Null(WiFi.Joined);
            Assert.False(ApplicationOptions.IsConnectedToController);
            Assert.Equal("dataline_off.png", Icon(MainPage.ConnectionStatusTbItem));
        }

        [Fact]
        public void NoSocketToTheControllerIsNoConnection()
        {
            // The app is given a TCP port that ClosedPort has just released, so the right passcode
            // gets as far as the socket, which then fails to open.
            Run.Start("tablet", tcpPort: Run.ClosedPort());
            Connect(OpenSettings(), Run.Passcode);
            AppTestHost.Answer("Unable to Establish Connection to the Controller");
            Assert.False(ApplicationOptions.IsConnectedToController);
            Assert.Equal("dataline_off.png", Icon(MainPage.ConnectionStatusTbItem));
        }

        [Fact]
        public void LosingTheNetworkDisconnectsAndRegainingItReconnects()
        {
            Run.Start("tablet");
            Connect(OpenSettings(), Run.Passcode);
            AppTestHost.Answer(MessageResource.CP_Connected);
            AppTestHost.Shown<LaunchPad>();

            Run.Wifi(controllerInRange: false);
            // The icon turns off once the controller's network is gone from the scan.
            AppTestHost.WaitUntil(() => Icon(MainPage.ConnectionStatusTbItem) == "dataline_off.png");
            Assert.False(ApplicationOptions.IsConnectedToController);

            // Back in range, the device joins the network it knows; the app logs in again.
            Run.Wifi(joined: true);
            // The icon is waited for first; the flag and the socket are checked after it.
            AppTestHost.WaitUntil(() => Icon(MainPage.ConnectionStatusTbItem) == "dataline_on.png");
            Assert.True(ApplicationOptions.IsConnectedToController);
            Assert.True(ConnectionManager.GetConnection.DeviceConnected);
        }

        [Fact]
        public void StatusOfAUnitInAModeTheAppDoesNotKnowStillShowsItInRange()
        {
            Run.Start("tablet");
            Connect(OpenSettings(), Run.Passcode);
            AppTestHost.Answer(MessageResource.CP_Connected);
            AppTestHost.Shown<LaunchPad>();
            // The unit reports control mode 99, which no mode of the app stands for; it is in range.
            string data = System.IO.Path.Combine(AppContext.BaseDirectory, "controller.json"), saved = System.IO.File.ReadAllText(data);
            try
            {
                // Rewrites controller.json in the test's base directory, replacing "10": "u8 3"
                // with "u8 99"; the finally puts the saved text back even if the test fails.
                System.IO.File.WriteAllText(data, saved.Replace("\"10\": \"u8 3\"", "\"10\": \"u8 99\""));
                var status = AppTestHost.Open<StatusPage>("Status").BindingContext;
                // The page must report "In Range", and no dialog may be open for the unknown mode.
                AppTestHost.WaitUntil(() => (string)AppTestHost.Get(status, "ControlModeInRange") == "In Range");
                Assert.Empty(Screen.Dialogs);
            }
            finally
            {
                System.IO.File.WriteAllText(data, saved);
            }
        }

        [Fact]
        public void DisplaySettingsAreSavedAndKeptAfterARestart()
        {
            Run.Start("tablet");
            var settings = OpenSettings();
            AppTestHost.OnMain(() =>
            {
                settings.FindByName<SfRadioButton>("radioDDMMYY").IsChecked = true;
                settings.FindByName<SfRadioButton>("radioFaren").IsChecked = true;
                settings.FindByName<SfRadioButton>("radioBar").IsChecked = true;
            });
            // Each radio change must reach the settings file as the new Temperature, Pressure and
            // DateFormat values.
            AppTestHost.WaitUntil(() => Run.Settings.Contains("<Temperature>Fahrenheit<") && Run.Settings.Contains("<Pressure>Bar<")
                && Run.Settings.Contains("<DateFormat>DD/MM/YY<"));

            // Restart closes and relaunches on the same device without wiping it, so the values
            // below come from the saved file.
            Run.Restart("tablet");
            Assert.Equal(DateFormat.DDMMYY, ApplicationOptions.SelectedDateFormat);
            Assert.Equal(TemperatureUnits.Fahrenheit, ApplicationOptions.TemperatureUnit);
            Assert.Equal(PressureUnits.Bar, ApplicationOptions.PressureUnit);
            settings = OpenSettings();
            // The Settings page shows the saved unit again after the restart.
            Assert.True(AppTestHost.OnMain(() => settings.FindByName<SfRadioButton>("radioFaren").IsChecked == true));
            // Later pages show temperatures in the unit chosen (the status page, on demo data).
            AppTestHost.OnMain(() => settings.FindByName<SfCheckBox>("DemoMode").IsChecked = true);
            Run.Tap(AppTestHost.OnMain(() => MainPage.MasterPageview.ListView), i => ((MasterPageMenuItem)i).Title == "Status");
            var status = AppTestHost.Shown<StatusPage>().BindingContext;
            // The demo set point in Fahrenheit: −18 × 9/5 + 32 = −0.4, the same point that
            // DemoModeFillsThePagesWithDemoData reads as −18.0 in Centigrade.
            AppTestHost.WaitUntil(() => (string)AppTestHost.Get(status, "Units") == "°F" && (double?)AppTestHost.Get(status, "SetPointTemperature") == -0.4);
        }

        [Fact]
        public void DemoModeFillsThePagesWithDemoData()
        {
            Run.Start("tablet");
            var settings = OpenSettings();
            AppTestHost.OnMain(() => settings.FindByName<SfCheckBox>("DemoMode").IsChecked = true);
            // Demo mode shows the demo unit's ID without joining the controller.
            AppTestHost.WaitUntil(() => MainPage.ContainerInfoItem.Text == "DEMO123456Z");
            Assert.False(ApplicationOptions.IsConnectedToController);
            var menu = AppTestHost.OnMain(() => MainPage.MasterPageview.ListView);

            // Taps the menu row with this title and returns the page then shown.
            T Open<T>(string title) where T : Page
            {
                Run.Tap(menu, i => ((MasterPageMenuItem)i).Title == title);
                return AppTestHost.Shown<T>();
            }
            var status = Open<StatusPage>("Status").BindingContext;
            // Each page's view model is polled until its demo values arrive: here the set point
            // and alarm AL020.
            AppTestHost.WaitUntil(() => (double?)AppTestHost.Get(status, "SetPointTemperature") == -18.0
                && ((IEnumerable<AlarmModel>)AppTestHost.Get(status, "AlarmsList"))?.Any(a => a.AlarmID == "AL020") == true);
            var values = (MonitorViewModel)Open<Monitor>("System Values").BindingContext;
            AppTestHost.WaitUntil(() => values.AnalogInputs?.Any(s => s.Acronym == "Ambient Temp") == true);
            var tools = Open<SystemTools>("System Configuration");
            // The container ID is read from the view model of SystemTools' current child page.
            AppTestHost.WaitUntil(() => (tools.CurrentPage?.BindingContext as SystemToolsGeneralViewModel)?.ContainerInformation?.ContainerId == "DEMO123456Z");
            var download = (InterrogatorViewModel)Open<Interrogator>("Data Download").BindingContext;
            AppTestHost.WaitUntil(() => download.ContainerId == "DEMO123456Z" && download.RecorderSerialNo == "3318W000136");
        }

        [Fact]
        public void AboutShowsTheVersionAndBuild()
        {
            Run.Start("tablet");
            Run.TapTile(AppTestHost.Shown<LaunchPad>(), "About");
            var about = AppTestHost.Shown<AboutPage>();
            var version = DependencyService.Get<IAppVersion>();
            // The build must not be empty, so the label check below cannot pass on two empty
            // strings.
            Assert.False(string.IsNullOrEmpty(version.GetBuild()));
            Assert.Equal(version.GetVersion(), AppTestHost.OnMain(() => Run.ById<Label>(about, "AB_Version").Text));
            Assert.Equal(version.GetBuild(), AppTestHost.OnMain(() => Run.ById<Label>(about, "AB_Build").Text));
        }
    }
}
