using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using DeviceHost;
using DravoVio.CommEngine;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.Common.WiFi;
using DravoVio.CommonInterfaces;
using Telvovel.DataLinePhone.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace DravoVio.Jobs.Start.Tests
{
    /// <summary>The phone's jobs P2 to P5, P16 and P17 (../PLAN.md §5), as a user runs them from the start.</summary>
    public class PhoneJobTests
    {
        static Telvovel.DataLinePhone.Views.MainPage Main => (Telvovel.DataLinePhone.Views.MainPage)Run.Main;

        static string Indicator() => Run.OnMain(() => Main.ConnectionStatusTbItem.Text + " " + Main.ContainerInfoItem.Text);

        static ListView Menu => Run.OnMain(() => Run.Main.Master.FindByName<ListView>("masterListMenuItems"));

        static T Open<T>() where T : Page
        {
            Run.Tap(Menu, item => (Type)Run.Get(item, "TargetType") == typeof(T));
            return Run.Shown<T>();
        }

        /// <summary>Taps the controller's network in the Wi-Fi list, which opens Login for it.</summary>
        static LoginPage OpenLogin()
        {
            var list = Run.Shown<WifiSettingsPage>().FindByName<ListView>("listAccessPoints");
            Run.WaitFor(() => (list.ItemsSource as IEnumerable<WiFiModel>)?.FirstOrDefault(n => n.Ssid == Run.Container));
            Run.Tap(list, n => ((WiFiModel)n).Ssid == Run.Container);
            return Run.Shown<LoginPage>();
        }

        static void Login(LoginPage login, string passcode)
        {
            Run.OnMain(() => login.FindByName<Entry>("txtToken").Text = passcode);
            Run.OnMain(() => ((IButtonController)login.FindByName<Button>("btnLogin")).SendClicked());
        }

        [Fact]
        public void MenuItemsOpenTheirPages()
        {
            Run.Start("phone");
            var items = Run.OnMain(() => ((IEnumerable)Menu.ItemsSource).Cast<object>().ToList());
            Assert.Equal(8, items.Count);
            foreach (var item in items.Skip(1).Append(items[0]))
            {
                Run.Tap(Menu, i => i == item);
                Run.WaitUntil(() => (Run.Main.Detail as NavigationPage)?.CurrentPage.GetType() == (Type)Run.Get(item, "TargetType"));
            }
        }

        [Fact]
        public void LoginFromTheWifiListRefusesAWrongPasscodeAndConnectsWithTheRightOne()
        {
            Run.Start("phone");
            var login = OpenLogin();
            Assert.Equal(Run.Container, Run.OnMain(() => login.FindByName<Entry>("txtContainerID").Text));
            Login(login, "54321");
            Run.Answer("Unable to Connect");
            Assert.Equal("Disconnected Not Connected", Indicator());

            Login(login, Run.Passcode);
            Run.Answer(MessageResource.CP_Connected);
            Run.Shown<StatusPage>();
            Assert.Equal(Run.Container, WiFi.Joined);
            Assert.True(ConnectionManager.GetConnection.DeviceConnected);
            Run.WaitUntil(() => Indicator() == "Connected " + Run.Container);
        }

        [Fact]
        public void TheIndicatorFollowsLosingAndRegainingTheNetwork()
        {
            Run.Start("phone");
            Login(OpenLogin(), Run.Passcode);
            Run.Answer(MessageResource.CP_Connected);
            Run.Shown<StatusPage>();

            Run.Wifi(controllerInRange: false);
            Run.WaitUntil(() => Indicator() == "Disconnected Not Connected");
            Run.Wifi(joined: true);
            Run.WaitUntil(() => Indicator() == "Connected " + Run.Container && ApplicationOptions.IsConnectedToController);
        }

        [Fact]
        public void LoginOffersTheNewApp()
        {
            Run.Start("phone", internet: true);
            var model = OpenLogin().BindingContext;
            Assert.True((bool)Run.OnMain(() => Run.Get(model, "PopUpStatusVisible")));
            Run.OnMain(() => ((ICommand)Run.Get(model, "InstallNowCommand")).Execute(null));
            Run.WaitUntil(() => HostOutbox.Items.Any(i => i.Contains("https://play.google.com/store/apps/details")));
            Run.OnMain(() => ((ICommand)Run.Get(model, "NotNowCommand")).Execute(null));
            Assert.False((bool)Run.OnMain(() => Run.Get(model, "PopUpStatusVisible")));
        }

        [Fact]
        public void SettingsSaveTheUnitsAndDateFormatAndTurnOnDemoMode()
        {
            Run.Start("phone");
            var settings = Open<SettingsPage>();
            Run.OnMain(() =>
            {
                Run.ById<Switch>(settings, "FahrenheitSwitch").IsToggled = true;
                Run.ById<Switch>(settings, "DDMMYYYYSwitch").IsToggled = true;
            });
            Run.WaitUntil(() => Run.Settings.Contains("<Temperature>Fahrenheit<") && Run.Settings.Contains("<DateFormat>DD/MM/YY<"));
            Run.OnMain(() => Run.ById<Switch>(settings, "DemoModeSwitch").IsToggled = true);
            Run.WaitUntil(() => ApplicationOptions.IsDemoMode && Indicator() == "Connected DEMO123456Z");
        }

        [Fact]
        public void AboutShowsTheVersionAndTheLicenceAgain()
        {
            Run.Start("phone");
            var about = Open<AboutPage>();
            var version = DependencyService.Get<IAppVersion>();
            Assert.Equal(version.GetVersion(), Run.OnMain(() => Run.ById<Label>(about, "VersionText").Text));
            Assert.Equal(version.GetBuild(), Run.OnMain(() => Run.ById<Label>(about, "BuildText").Text));
            Run.OnMain(() => ((IButtonController)Run.ById<Button>(about, "LicenseAgreementButton")).SendClicked());
            Run.Shown<EULA>();
        }
    }
}
