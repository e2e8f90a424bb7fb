/*
 * Drives the phone build of the app end to end through its UI. Each test calls Run.Start("phone")
 * for a fresh device and app, then works the app on its main thread through AppTestHost: it taps
 * menu rows, list rows, entries and buttons. It then checks the page shown, the settings file,
 * ApplicationOptions and the two-part connection indicator. The private helpers chain into flows:
 * OpenLogin reaches LoginPage from the Wi-Fi list, Login types a passcode and clicks, and
 * WifiOffAndOnElsewhere builds on both to reach a connected Wi-Fi page under the iOS platform
 * name. OtherPlatform replaces the static Device.PlatformServices, so every test that installs it
 * puts Android's services back with OtherPlatform.Leave in a finally block.
 */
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
    /// <summary>The phone's jobs, as a user runs them from the start.</summary>
    public class PhoneJobTests
    {
        /// <summary>
        /// AppTestHost.Main cast to the phone's MainPage type; on the tablet's app the cast would
        /// throw.
        /// </summary>
        static Telvovel.DataLinePhone.Views.MainPage Main => (Telvovel.DataLinePhone.Views.MainPage)AppTestHost.Main;

        /// <summary>
        /// Both toolbar texts read on the main thread and joined with one space, such as "Connected
        /// ABCU1234567" or "Disconnected Not Connected", so a test compares a single string.
        /// </summary>
        static string Indicator() => AppTestHost.OnMain(() => Main.ConnectionStatusTbItem.Text + " " + Main.ContainerInfoItem.Text);

        /// <summary>
        /// Looked up by x:Name on every access, so after a restart it finds the new app's menu, not
        /// the old one.
        /// </summary>
        static ListView Menu => AppTestHost.OnMain(() => AppTestHost.Main.Master.FindByName<ListView>("masterListMenuItems"));

        static T Open<T>() where T : Page
        {
            // The menu row whose TargetType property, read by name through AppTestHost.Get, equals
            // T.
            Run.Tap(Menu, item => (Type)AppTestHost.Get(item, "TargetType") == typeof(T));
            return AppTestHost.Shown<T>();
        }

        /// <summary>Taps the controller's network in the Wi-Fi list, which opens Login for it.</summary>
        static LoginPage OpenLogin()
        {
            // The Wi-Fi settings page must already be on screen when this is called.
            var list = AppTestHost.Shown<WifiSettingsPage>().FindByName<ListView>("listAccessPoints");
            // Waits until the scan has put the controller's SSID into the list; tapping earlier
            // would hand Tap an index of -1 from FindIndex.
            AppTestHost.WaitFor(() => (list.ItemsSource as IEnumerable<WiFiModel>)?.FirstOrDefault(n => n.Ssid == Run.Container));
            Run.Tap(list, n => ((WiFiModel)n).Ssid == Run.Container);
            return AppTestHost.Shown<LoginPage>();
        }

        static void Login(LoginPage login, string passcode)
        {
            // The text is set and the click sent in two main-thread calls, so the Entry holds the
            // passcode before the button's handler reads it.
            AppTestHost.OnMain(() => login.FindByName<Entry>("txtToken").Text = passcode);
            AppTestHost.OnMain(() => ((IButtonController)login.FindByName<Button>("btnLogin")).SendClicked());
        }

        [Fact]
        public void MenuItemsOpenTheirPages()
        {
            Run.Start("phone");
            var items = AppTestHost.OnMain(() => ((IEnumerable)Menu.ItemsSource).Cast<object>().ToList());
            // The phone menu has eight rows, and the loop below taps each of them.
            Assert.Equal(8, items.Count);
            // The order is rows 1 to 7 and then row 0, so the tap on the first row comes after
            // another page is open and changes the detail page.
            foreach (var item in items.Skip(1).Append(items[0]))
            {
                Run.Tap(Menu, i => i == item);
                // Passes once the detail NavigationPage's current page has the row's TargetType; a
                // detail that is not a NavigationPage gives null and keeps the wait going.
                AppTestHost.WaitUntil(() => (AppTestHost.Main.Detail as NavigationPage)?.CurrentPage.GetType() == (Type)AppTestHost.Get(item, "TargetType"));
            }
        }

        [Fact]
        public void LoginFromTheWifiListRefusesAWrongPasscodeAndConnectsWithTheRightOne()
        {
            Run.Start("phone");
            var login = OpenLogin();
            // The login page comes prefilled with the SSID that was tapped.
            Assert.Equal(Run.Container, AppTestHost.OnMain(() => login.FindByName<Entry>("txtContainerID").Text));
            // A passcode other than Run.Passcode, which is "12345".
            Login(login, "54321");
            AppTestHost.Answer("Unable to Connect");
            // After the refusal, both indicator texts still show no connection.
            Assert.Equal("Disconnected Not Connected", Indicator());

            // The same login page is used again: a refused attempt must leave it usable.
            Login(login, Run.Passcode);
            AppTestHost.Answer(MessageResource.CP_Connected);
            AppTestHost.Shown<StatusPage>();
            // Success needs three things: Wi-Fi joined to the controller's SSID, the socket
            // connected, and the indicator updated, which lags and so is waited for.
            Assert.Equal(Run.Container, WiFi.Joined);
            Assert.True(ConnectionManager.GetConnection.DeviceConnected);
            AppTestHost.WaitUntil(() => Indicator() == "Connected " + Run.Container);
        }

        [Fact]
        public void TheIndicatorFollowsLosingAndRegainingTheNetwork()
        {
            Run.Start("phone");
            Login(OpenLogin(), Run.Passcode);
            AppTestHost.Answer(MessageResource.CP_Connected);
            AppTestHost.Shown<StatusPage>();

            // Drops the controller's network from the scan; Run.Wifi first sleeps 1.5 s so the
            // once-a-second check sees the change.
            Run.Wifi(controllerInRange: false);
            AppTestHost.WaitUntil(() => Indicator() == "Disconnected Not Connected");
            Run.Wifi(joined: true);
            // Waits for both the indicator and the flag, since the app must rejoin the network
            // marked joined and log in again.
            AppTestHost.WaitUntil(() => Indicator() == "Connected " + Run.Container && ApplicationOptions.IsConnectedToController);
        }

        /// <summary>Connects to the controller, then opens the Wi-Fi page on another platform than Android (as on an iPhone),
        /// where the page lists the controller's scan list, turns Wi-Fi off and on there and connects again.</summary>
        static ListView WifiOffAndOnElsewhere(out WifiSettingsPage page)
        {
            Run.Start("phone");
            Login(OpenLogin(), Run.Passcode);
            AppTestHost.Answer(MessageResource.CP_Connected);
            AppTestHost.Shown<StatusPage>();
            // Wraps the current services so that RuntimePlatform reads iOS; installed only after
            // login, so the login above ran as Android.
            Xamarin.Forms.Device.PlatformServices = new OtherPlatform(Xamarin.Forms.Device.PlatformServices);
            // The page goes through the local shown because a lambda cannot capture an out
            // parameter.
            var shown = page = Open<WifiSettingsPage>();
            var list = AppTestHost.OnMain(() => shown.FindByName<ListView>("listAccessPoints"));
            // Networks gives an empty list while the ListView is hidden, so this also waits for
            // the list to be visible.
            AppTestHost.WaitUntil(() => Networks(list).Contains(Run.Container));
            // There the switch starts off: the user turns Wi-Fi on, off and on again.
            AppTestHost.OnMain(() => shown.FindByName<Switch>("switchWiFi").IsToggled = true);
            AppTestHost.OnMain(() => shown.FindByName<Switch>("switchWiFi").IsToggled = false);
            AppTestHost.OnMain(() => shown.FindByName<Switch>("switchWiFi").IsToggled = true);
            // Turning Wi-Fi off left the controller's network; the phone joins it again.
            Run.Wifi(joined: true);
            // Waits for the app to see the controller again after the switch was turned off and
            // on.
            AppTestHost.WaitUntil(() => ApplicationOptions.IsConnectedToController);
            return list;
        }

        /// <summary>
        /// Empty when the list is hidden or its ItemsSource is not a WiFiModel sequence, so callers
        /// can simply test Contains.
        /// </summary>
        static List<string> Networks(ListView list) =>
            list.IsVisible ? (list.ItemsSource as IEnumerable<WiFiModel>)?.Select(n => n.Ssid).ToList() ?? new List<string>() : new List<string>();

        [Fact]
        public void OnAnotherPlatformTheWifiListIsRefreshedAfterWifiIsTurnedOffAndOn()
        {
            try
            {
                // Only the list is needed here, so the page is discarded.
                var list = WifiOffAndOnElsewhere(out _);
                // The page refreshes its list every 30 seconds while connected.
                AppTestHost.WaitUntil(() => Networks(list).Contains(Run.Container), 45);
            }
            finally
            {
                // Restores Android's services even when the test fails, since
                // Device.PlatformServices is static and later tests expect Android.
                OtherPlatform.Leave();
            }
        }

        [Fact]
        public void OnAnotherPlatformTheWifiListComesBackWhenThePageAppearsAgainAfterWifiIsTurnedOff()
        {
            try
            {
                var list = WifiOffAndOnElsewhere(out var page);
                // Another page covers the Wi-Fi page, and the user comes back to it.
                AppTestHost.OnMain(() => page.Navigation.PushAsync(new LoginPage(Run.Container)));
                AppTestHost.Shown<LoginPage>();
                Activities.Back();
                AppTestHost.Shown<WifiSettingsPage>();
                // A 10 wait rather than the 45 of the refresh test: the list must come back when
                // the page appears, not on the periodic refresh.
                AppTestHost.WaitUntil(() => Networks(list).Contains(Run.Container), 10);
            }
            finally
            {
                OtherPlatform.Leave();
            }
        }

        [Fact]
        public void LoginOffersTheNewApp()
        {
            // internet: true sets DRAVOVIO_INTERNET to "1" for this run.
            Run.Start("phone", internet: true);
            var model = OpenLogin().BindingContext;
            // The login view model's properties and commands are read by name, on the main thread.
            Assert.True((bool)AppTestHost.OnMain(() => AppTestHost.Get(model, "PopUpStatusVisible")));
            AppTestHost.OnMain(() => ((ICommand)AppTestHost.Get(model, "InstallNowCommand")).Execute(null));
            // Install Now shows up in HostOutbox.Items as a store details link.
            AppTestHost.WaitUntil(() => HostOutbox.Items.Any(i => i.Contains("https://play.google.com/store/apps/details")));
            AppTestHost.OnMain(() => ((ICommand)AppTestHost.Get(model, "NotNowCommand")).Execute(null));
            // Not Now hides the offer again.
            Assert.False((bool)AppTestHost.OnMain(() => AppTestHost.Get(model, "PopUpStatusVisible")));
        }

        [Fact]
        public void SettingsSaveTheUnitsAndDateFormatAndTurnOnDemoMode()
        {
            Run.Start("phone");
            var settings = Open<SettingsPage>();
            AppTestHost.OnMain(() =>
            {
                Run.ById<Switch>(settings, "FahrenheitSwitch").IsToggled = true;
                Run.ById<Switch>(settings, "DDMMYYYYSwitch").IsToggled = true;
            });
            // Each switch change must reach the settings file's XML as the new Temperature and
            // DateFormat values.
            AppTestHost.WaitUntil(() => Run.Settings.Contains("<Temperature>Fahrenheit<") && Run.Settings.Contains("<DateFormat>DD/MM/YY<"));
            AppTestHost.OnMain(() => Run.ById<Switch>(settings, "DemoModeSwitch").IsToggled = true);
            // With demo mode on, the indicator shows the demo unit without any controller.
            AppTestHost.WaitUntil(() => ApplicationOptions.IsDemoMode && Indicator() == "Connected DEMO123456Z");
        }

        [Fact]
        public void AboutShowsTheVersionAndTheLicenceAgain()
        {
            Run.Start("phone");
            var about = Open<AboutPage>();
            // The version service's own values are the expected texts, so the test holds for any
            // build.
            var version = DependencyService.Get<IAppVersion>();
            Assert.Equal(version.GetVersion(), AppTestHost.OnMain(() => Run.ById<Label>(about, "VersionText").Text));
            Assert.Equal(version.GetBuild(), AppTestHost.OnMain(() => Run.ById<Label>(about, "BuildText").Text));
            AppTestHost.OnMain(() => ((IButtonController)Run.ById<Button>(about, "LicenseAgreementButton")).SendClicked());
            // The licence button opens the EULA page again, even though Run.Start already accepted
            // the licence.
            AppTestHost.Shown<EULA>();
        }
    }

    /// <summary>The stand-in's platform services under another platform's name than Android's.</summary>
    sealed class OtherPlatform : Xamarin.Forms.Internals.IPlatformServices
    {
        /// <summary>
        /// The services that were wrapped; Leave puts them back.
        /// </summary>
        readonly Xamarin.Forms.Internals.IPlatformServices android;

        public OtherPlatform(Xamarin.Forms.Internals.IPlatformServices android) => this.android = android;

        /// <summary>Android's own services again.</summary>
        public static void Leave()
        {
            // Unwraps only when the current services are an OtherPlatform, so a second call to
            // Leave, or a call with no wrap in place, changes nothing.
            if (Xamarin.Forms.Device.PlatformServices is OtherPlatform other)
                Xamarin.Forms.Device.PlatformServices = other.android;
        }

        /// <summary>
        /// The only member that differs: it reports iOS, and every member below forwards to the
        /// wrapped services.
        /// </summary>
        public string RuntimePlatform => Xamarin.Forms.Device.iOS;
        public bool IsInvokeRequired => android.IsInvokeRequired;
        public OSAppTheme RequestedTheme => android.RequestedTheme;
        public void BeginInvokeOnMainThread(Action action) => android.BeginInvokeOnMainThread(action);
        public Xamarin.Forms.Internals.Ticker CreateTicker() => android.CreateTicker();
        public System.Reflection.Assembly[] GetAssemblies() => android.GetAssemblies();
        public string GetHash(string input) => android.GetHash(input);
        public string GetMD5Hash(string input) => android.GetMD5Hash(input);
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => android.GetNamedSize(size, targetElementType, useOldSizes);
        public Color GetNamedColor(string name) => android.GetNamedColor(name);
        public System.Threading.Tasks.Task<System.IO.Stream> GetStreamAsync(Uri uri, System.Threading.CancellationToken cancellationToken) => android.GetStreamAsync(uri, cancellationToken);
        public Xamarin.Forms.Internals.IIsolatedStorageFile GetUserStoreForApplication() => android.GetUserStoreForApplication();
        public void OpenUriAction(Uri uri) => android.OpenUriAction(uri);
        public void StartTimer(TimeSpan interval, Func<bool> callback) => android.StartTimer(interval, callback);
        public void QuitApplication() => android.QuitApplication();
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => android.GetNativeSize(view, widthConstraint, heightConstraint);
    }
}
