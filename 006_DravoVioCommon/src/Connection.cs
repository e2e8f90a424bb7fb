namespace DravoVio.Common
{
    /// <summary>
    /// NotConnected (0) is the default value and is kept separate from Disconnected (1).
    /// </summary>
    public enum ConnectionState
    {
        NotConnected = 0,
        Disconnected = 1,
        Connecting = 2,
        Connected = 3,
        // Names the online services test.
        Online = Connected, ONLINE = Connected, CP_OK = Connected, Offline = Disconnected,
        // Names the view models compare with; each "no connection" name they pair with
        // NotConnected is the unset state.
        CONNECTED = Connected, CONNECTING = Connecting, NOT_CONNECTED = NotConnected, NONE_SPECIFIED = NotConnected,
        NoPorts = NotConnected, Unknown = NotConnected,
        // Names the tablet pages compare with: Locked is a connected session, Listening and
        // CheckingInternet a connect in progress, Inactive and Error a lost link, Idle no link.
        Locked = Connected, Listening = Connecting, CheckingInternet = Connecting, Inactive = Disconnected,
        Error = Disconnected, Idle = NotConnected,
    }

    /// <summary>
    /// The values 0..2 do not line up with CommunicationType: USB is 2 in both, but Serial is 0
    /// here and 1 there.
    /// </summary>
    public enum ConnectionType
    {
        Serial = 0,
        WIFI = 1,
        USB = 2,
        // Name the online services set for the controller's Wi-Fi network.
        WiFiNetwork = WIFI,
        BLE,
        // Names the view models compare with: Bluetooth is BLE; MLPolar is a link of its own.
        Bluetooth = BLE, MLPolar,
        // Name the tablet connection page sets for the controller's Wi-Fi network.
        Wifi = WIFI,
    }
}
