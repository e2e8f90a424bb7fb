namespace Telvovel.DataLinePhone.Utilities
{
    /// <summary>
    /// Class containing all application constants.
    /// </summary>
    public class ApplicationConstants
    {
        #region CONSTANT

        /// <summary>
        /// Constant for listening wifi state change.
        /// </summary>
        public const string WIFI_STATECHANGED_MESSAGE = "WifiStateChanged";

        /// <summary>
        /// Constant for wifestate enabled.
        /// </summary>
        public const string WIFI_STATE_ENABLED = "Enabled";

        /// <summary>
        /// Constant for wifestate disabled.
        /// </summary>
        public const string WIFI_STATE_DISABLED = "Disabled";

        /// <summary>
        /// Constant for location permission granted message.
        /// </summary>
        public const string LOCATION_PERMISSION_GRANTED_MESSAGE = "LocationPermissionGranted";

        /// <summary>
        /// Constant for container state message.
        /// </summary>
        public const string CONTAINER_STATE_MESSAGE = "ContainerState";

        /// <summary>
        /// Constant for wifi settings page menu id.
        /// </summary>
        public const int WIFI_SETTINGS_PAGE_MENUID = 0;

        /// <summary>
        /// Constant for login page menu id.
        /// </summary>
        public const int LOGIN_PAGE_MENUID = 1;

        /// <summary>
        /// Constant for status page menu id.
        /// </summary>
        public const int STATUS_PAGE_MENUID = 2;
        /// <summary>
        /// Constant for system config page menu id.
        /// </summary>
        public const int SYSTEM_CONFIG_PAGE_MENUID = 3;

        /// <summary>
        /// Constant for settings page menu id.
        /// </summary>
        public const int SETTINGS_PAGE_MENUID = 4;

        /// <summary>
        /// Constant for about page menu id.
        /// </summary>
        public const int ABOUT_PAGE_MENUID = 5;

        /// <summary>
        /// Constant for data download menu id.
        /// </summary>
        public const int DATA_DOWNLOAD_MENUID = 6;

        /// <summary>
        /// Constant for data manager page menu id.
        /// </summary>
        public const int DATA_MANAGER_MENUID = 7;

        /// <summary>
        /// Constant for system tools page menu id.
        /// </summary>
        public const int SYSTEM_TOOLS_PAGE_MENUID = 8;


        #endregion

        /// <summary>
        /// Store listing opened on Android devices; the package id in the query string must match
        /// the published app.
        /// </summary>
        public const string AndroidAppUrl = "https://play.google.com/store/apps/details?id=com.example.containerlink";


        /// <summary>
        /// Store listing opened on iOS devices; the trailing numeric id selects the app in the App
        /// Store.
        /// </summary>
        public const string iOSAppUrl = "https://apps.apple.com/us/app/containerlink/id0000000000";
    }
}
