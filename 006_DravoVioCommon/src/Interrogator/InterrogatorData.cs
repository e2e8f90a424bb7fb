namespace DravoVio.Common.Interrogator
{
    /// <summary>
    /// A download choice: the text shown and the code the controller's REST API takes ("all", "30", "date", "trip").
    /// </summary>
    public class InterrogationType
    {
        public string DisplayText { get; set; }
        public string Code { get; set; }
    }

    /// <summary>
    /// The controller's answer to api/interrogator/recorder (JSON).
    /// </summary>
    public class RecorderInformation
    {
        public string ContainerID { get; set; }
        public string FirstRecord { get; set; }
        public string NumberOfRecords { get; set; }
        public string SN { get; set; }
        public string Sensors { get; set; }
        public string TripStart { get; set; }
        public string RecordingInterval { get; set; }
        public string SWRev { get; set; }
    }

    /// <summary>
    /// The controller's answer to api/interrogator/controller (JSON); Setpoint is in hundredths of a degree.
    /// </summary>
    public class ControllerInformation
    {
        public string SN { get; set; }
        public string Setpoint { get; set; }
    }

    /// <summary>
    /// One access point of the controller's Wi-Fi scan list.
    /// </summary>
    public class WifiAccessInformation
    {
        public string MACAddress { get; set; }
        public int SingalStrength { get; set; }
        public string Ssid { get; set; }
        public string Flag { get; set; }
    }
}
