/*
 * Drives the launch pad screen. Tile taps arrive through ClickCommand, whose handler maps a tile
 * label to a new page and swaps that page into the main page's detail area. Alongside the tiles
 * sits a store-upgrade popup: Appearing decides whether it stays visible, and the Not Now and
 * Install Now commands act on it. EnableNavigation is shared state that blocks a second tap while
 * a navigation is in progress, and OnNavigate always clears it on exit. The popup logic relies on
 * the app-wide IsUpgradePopupShownFirst flag, which Appearing sets and InstallNowAction clears
 * when there is no internet.
 */
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using DravoVio.View;
using DravoVio.Reports.View;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using DravoVio.UserControls;

namespace DravoVio.ViewModel
{
    public class LaunchPadViewModel : ViewModelBase
    {
        ICommand clickCommand;
        bool enableNavigation;
        /// <summary>
        /// Stays empty on platforms other than Android and iOS, and InstallNowAction opens whatever
        /// value it holds.
        /// </summary>
        string appUrl = string.Empty;
        /// <summary>
        /// Starts true, so the upgrade popup shows until Appearing or the Not Now command hides it.
        /// </summary>
        bool _popUpStatusVisible = true;
        public LaunchPadViewModel()
        {
            if (Device.RuntimePlatform == "Android")
            {
                appUrl = "https://play.google.com/store/apps/details?id=com.example.containerlink";
            }
            if (Device.RuntimePlatform == "iOS")
            {
                appUrl = "https://apps.apple.com/us/app/containerlink/id0000000000";
            }
            // ClickCommand uses the app's DelegateCommand while the popup buttons use
            // Xamarin.Forms Command; both pass the command parameter to their handler.
            clickCommand = new DelegateCommand(OnNavigate);
            NotNowCommand = new Command(NotNowAction);
            InstallNowCommand = new Command(InstallNowAction);
        }

        public ICommand ClickCommand
        {
            get { return clickCommand; }
        }

        /// <summary>
        /// Acts as the navigation guard. Each tile branch returns early while it is true, so a
        /// double tap cannot build two pages, and OnNavigate clears it in its finally block.
        /// </summary>
        public bool EnableNavigation
        {
            set
            {
                enableNavigation = value;
                NotifyPropertyChanged("EnableNavigation");
            }
            get
            {
                return enableNavigation;
            }
        }


        public bool PopUpStatusVisible
        {
            set
            {
                _popUpStatusVisible = value;
                NotifyPropertyChanged("PopUpStatusVisible");
            }
            get
            {
                return _popUpStatusVisible;
            }
        }

        public ICommand NotNowCommand { get; }

        public ICommand InstallNowCommand { get; }


        /// <summary>
        /// The parameter is the tile label; an unknown label keeps the current detail.
        /// </summary>
        void OnNavigate(object obj)
        {
            // Label matching is exact and case-sensitive except for STATUS, which is compared
            // upper-cased, so 'Status' and 'status' both match.
            Page page = null;
            try
            {
                if (obj is null)
                {
                    return;
                }
                else if (obj.ToString() == "System Configuration")
                {
                    if (EnableNavigation)
                    {
                        return;
                    }
                    // The guard is set before the page is constructed, so a tap that re-enters
                    // during construction is ignored.
                    EnableNavigation = true;
                    page = new NavigationPage(new SystemTools());
                }
                else if (obj.ToString() == "System Values")
                {
                    if (EnableNavigation)
                    {
                        return;
                    }
                    EnableNavigation = true;
                    page = new NavigationPage(new Monitor());
                }
                else if (obj.ToString() == "Data Download")
                {
                    if (EnableNavigation)
                    {
                        return;
                    }
                    EnableNavigation = true;
                    page = new NavigationPage(new Interrogator());
                }
                else if (obj.ToString() == "Probe Calibration")
                {
                    if (EnableNavigation)
                    {
                        return;
                    }
                    EnableNavigation = true;
                    page = new NavigationPage(new ProbeCalibration());
                }
                else if (obj.ToString() == "About")
                {
                    if (EnableNavigation)
                    {
                        return;
                    }
                    EnableNavigation = true;
                    page = new NavigationPage(new AboutPage());
                }
                else if (obj.ToString() == "Data Manager")
                {
                    if (EnableNavigation)
                    {
                        return;
                    }
                    EnableNavigation = true;
                    // Data Manager reuses the instance returned by DCXManager.GetInstance instead
                    // of constructing a new page.
                    page = new NavigationPage(DCXManager.GetInstance(true));
                }
                else if (obj.ToString() == "Settings")
                {
                    if (EnableNavigation is true)
                    {
                        return;
                    }
                    EnableNavigation = true;
                    // On a platform other than Android or iOS, page stays null and the current
                    // detail is kept.
                    if (Device.RuntimePlatform == "Android")
                    {
                        page = new NavigationPage(new ProgramOptions());
                    }
                    else if (Device.RuntimePlatform == "iOS")
                        page = new NavigationPage(new ProgramOptions_IOS());


                }
                else if (obj.ToString().ToUpperInvariant() == "STATUS")
                {
                    if (EnableNavigation is true)
                    {
                        return;
                    }
                    EnableNavigation = true;
                    page = new NavigationPage(new StatusPage());
                }
                if (page == null)
                {
                    return;
                }
                // The busy page is shown at once and the target replaces it one second later. The
                // timer callback returns false, so it fires only once. The target page is already
                // built when the closure captures it.
                MainPage.MainPageview.Detail = new BusyPage();
                Device.StartTimer(TimeSpan.FromSeconds(1), () =>
                {
                    MainPage.MainPageview.Detail = page;
                    return false;
                });
                // Reset first so a label with no matching menu item leaves no stale selection.
                // Otherwise the first item whose Title contains the label wins; for example,
                // 'About' matches any title containing 'About'.
                MainPage.PreviouslySelectedPageType = null;
                if (MainPage.MasterPageview.ListView.ItemsSource is ObservableCollection<MasterPageMenuItem> list)
                {
                    foreach (var item in list)
                    {
                        if (item.Title.Contains(obj?.ToString()))
                        {
                            MainPage.PreviouslySelectedPageType = item.TargetType;
                            break;
                        }
                    }
                }
                EnableNavigation = false;
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and the finally block still releases the
                // guard.
                LogHelper.WriteLog(LogType.Error, ex.Message);
            }
            finally
            {
                EnableNavigation = false;
            }
        }

        /// <summary>
        /// With internet, the first call sets the app-wide flag and returns, leaving the popup as
        /// it is. Later calls, and any call without internet, hide the popup.
        /// </summary>
        public void Appearing()
        {
            if (Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                if (!App.IsUpgradePopupShownFirst)
                {
                    App.IsUpgradePopupShownFirst = true;
                    return;
                }

                PopUpStatusVisible = false;
            }
            else
            {
                PopUpStatusVisible = false;
            }
        }

        async void InstallNowAction(object obj)
        {
            if (Xamarin.Essentials.Connectivity.NetworkAccess == NetworkAccess.Internet)
            {
                await Launcher.TryOpenAsync(appUrl);
            }
            else
            {
                // Clearing the flag makes the next Appearing with internet return early again
                // instead of hiding the popup.
                App.IsUpgradePopupShownFirst = false;
                // The toast service is resolved through DependencyService on each call.
                DependencyService.Get<IToastMessage>().DisplayMessage("Please connect to internet");
            }
        }

        void NotNowAction(object obj)
        {
            PopUpStatusVisible = false;
        }
    }
}
