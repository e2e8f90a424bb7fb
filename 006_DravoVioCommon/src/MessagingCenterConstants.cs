/*
 * Message keys and Wi-Fi state values; the first three repeat the Wi-Fi constants in
 * ApplicationOptions with identical strings.
 */
namespace DravoVio.Common
{
    public class MessagingCenterConstants
    {
        public const string WIFI_STATECHANGED_MESSAGE = "WifiStateChanged";
        public const string WIFI_STATE_ENABLED = "Enabled";
        public const string WIFI_STATE_DISABLED = "Disabled";
        public const string LOCATION_PERMISSION_GRANTED_MESSAGE = "LocationPermissionGranted";
        public const string CONTAINER_STATE_MESSAGE = "ContainerState";

    }
}
