/*
 * Builds the side menu entries once, in the constructor, choosing the list by platform. Each entry
 * pairs an Id cast from MenuItemsIndex with a localized title from DataLineResources, the page
 * type to open, an icon file and EnableItem set to true. iOS gets nine entries starting with
 * LoginPage; Android gets the same entries in the same order without LoginPage. On any other
 * platform MenuItems stays null. Because Ids come from the enum, an entry's Id need not match its
 * position in the list.
 */
namespace Telvovel.DataLinePhone.ViewModels
{
    using System.Collections.ObjectModel;
    using DravoVio.Reports.View.Phone;
    using Telvovel.DataLinePhone.Resources;
    using Telvovel.DataLinePhone.Models;
    using Telvovel.DataLinePhone.Views;
    using Xamarin.Forms;

    /// <summary>
    /// Master Page View Model Class
    /// </summary>
    internal class MasterPageViewModel : BaseViewModel
    {
        /// <summary>
        /// Gets or sets menu items object container
        /// </summary>
        public ObservableCollection<MasterPageMenuItem> MenuItems { get; set; }

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MasterPageViewModel"/> class
        /// </summary>
        public MasterPageViewModel()
        {
            // Only iOS lists the login page. Its entries are appended one by one, so the
            // collection order is the order of the Add calls.
            if (Device.RuntimePlatform == "iOS")
            {
                this.MenuItems = new ObservableCollection<MasterPageMenuItem>();
                // The login entry comes first and shares icon_wifi.png with the Wi-Fi settings
                // entry after it.
                this.MenuItems.Add(new MasterPageMenuItem()
                {
                    Id = (int)MenuItemsIndex.LoginPage,
                    Title = DataLineResources.LoginPageTitle,
                    TargetType = typeof(LoginPage),
                    IconSource = "icon_wifi.png",
                    EnableItem = true
                });
                this.MenuItems.Add(new MasterPageMenuItem()
                {
                    Id = (int)MenuItemsIndex.WiFiSettings,
                    Title = DataLineResources.WiFiSettingsTitle,
                    TargetType = typeof(WifiSettingsPage),
                    IconSource = "icon_wifi.png",
                    EnableItem= true
                });
                // Status, SysConfig, Monitor, DataDownload, DataManager, Settings and About follow
                // in this same order on both platforms.
                this.MenuItems.Add(new MasterPageMenuItem() {
                    Id = (int)MenuItemsIndex.Status,
                    Title = DataLineResources.StatusTitle,
                    TargetType = typeof(StatusPage),
                    IconSource = "icon_status.png",
                    EnableItem = true
                });
                this.MenuItems.Add(new MasterPageMenuItem()
                {
                    Id = (int)MenuItemsIndex.SysConfig,
                    Title = DataLineResources.SysConfigTitle,
                    TargetType = typeof(SystemConfigPage),
                    IconSource = "icon_settings.png",
                    EnableItem = true
                });
                this.MenuItems.Add(new MasterPageMenuItem()
                {
                    Id = (int)MenuItemsIndex.Monitor,
                    Title = DataLineResources.MonitorPageTitle,
                    TargetType = typeof(Monitor),
                    IconSource = "icon_monitor.png",
                    EnableItem = true
                });
                this.MenuItems.Add(new MasterPageMenuItem()
                {
                    Id = (int)MenuItemsIndex.DataDownload,
                    Title = DataLineResources.DataDownloadTitle,
                    TargetType = typeof(DataDownloadPage),
                    IconSource = "icon_datadownload.png",
                    EnableItem = true
                });
                this.MenuItems.Add(new MasterPageMenuItem()
                {
                    Id = (int)MenuItemsIndex.DataManager,
                    Title = DataLineResources.DataManagerTitle,
                    TargetType = typeof(Phone_DCXManager),
                    IconSource = "icon_datamanager.png",
                    EnableItem = true
                });
                this.MenuItems.Add(new MasterPageMenuItem()
                {
                    Id = (int)MenuItemsIndex.Settings,
                    Title = DataLineResources.SettingsTitle,
                    TargetType = typeof(SettingsPage),
                    IconSource = "icon_sysconfig.png",
                    EnableItem = true
                });
                // About is the last entry on both platforms; every entry starts enabled, and
                // nothing here changes EnableItem later.
                this.MenuItems.Add(new MasterPageMenuItem()
                {
                    Id = (int)MenuItemsIndex.About,
                    Title = DataLineResources.AboutTitle,
                    TargetType = typeof(AboutPage),
                    IconSource = "icon_about.png",
                    EnableItem = true
                });
            }
            else if (Device.RuntimePlatform == "Android")
            {
                // Android builds the collection from an array in one step; the order matches the
                // array, the same as iOS without the login entry.
                this.MenuItems = new ObservableCollection<MasterPageMenuItem>(new[]
                {
                    new MasterPageMenuItem()
                    {
                        // Here the first entry carries the WiFiSettings Id, so the same list
                        // position holds different Ids on the two platforms: position 0 is
                        // LoginPage on iOS and WiFiSettings on Android.
                        Id = (int)MenuItemsIndex.WiFiSettings,
                        Title = DataLineResources.WiFiSettingsTitle,
                        TargetType = typeof(WifiSettingsPage),
                        IconSource = "icon_wifi.png",
                        EnableItem = true
                    },
                    new MasterPageMenuItem() {
                        Id = (int)MenuItemsIndex.Status,
                        Title = DataLineResources.StatusTitle,
                        TargetType = typeof(StatusPage),
                        IconSource = "icon_status.png",
                        EnableItem = true
                    },
                    new MasterPageMenuItem()
                    {
                        Id = (int)MenuItemsIndex.SysConfig,
                        Title = DataLineResources.SysConfigTitle,
                        TargetType = typeof(SystemConfigPage),
                        IconSource = "icon_settings.png",
                        EnableItem = true
                    },
                    new MasterPageMenuItem()
                    {
                        Id = (int)MenuItemsIndex.Monitor,
                        Title = DataLineResources.MonitorPageTitle,
                        TargetType = typeof(Monitor),
                        IconSource = "icon_monitor.png",
                        EnableItem = true
                    },
                    new MasterPageMenuItem()
                    {
                        Id = (int)MenuItemsIndex.DataDownload,
                        Title = DataLineResources.DataDownloadTitle,
                        TargetType = typeof(DataDownloadPage),
                        IconSource = "icon_datadownload.png",
                        EnableItem = true
                    },
                    new MasterPageMenuItem()
                    {
                        Id = (int)MenuItemsIndex.DataManager,
                        Title = DataLineResources.DataManagerTitle,
                        TargetType = typeof(Phone_DCXManager),
                        IconSource = "icon_datamanager.png",
                        EnableItem = true
                    },
                    new MasterPageMenuItem()
                    {
                        Id = (int)MenuItemsIndex.Settings,
                        Title = DataLineResources.SettingsTitle,
                        TargetType = typeof(SettingsPage),
                        IconSource = "icon_sysconfig.png",
                        EnableItem = true
                    },
                    new MasterPageMenuItem()
                    {
                        Id = (int)MenuItemsIndex.About,
                        Title = DataLineResources.AboutTitle,
                        TargetType = typeof(AboutPage),
                        IconSource = "icon_about.png",
                        EnableItem = true
                    }
                });
            }
        }
        #endregion
    }
}
