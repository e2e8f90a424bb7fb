namespace DravoVio.Common
{
    /// <summary>
    /// Values run from 0 in order: DC is 0, CONT is 1 and CA is 2.
    /// </summary>
    public enum MLComponents
    {
        COMP_DC = 0, COMP_CONT, COMP_CA,
        // Names of the same three sources in the sensor and alarm tables.
        LOCAL = COMP_DC, CONTROLLER = COMP_CONT, CA = COMP_CA,
        MachineryAlarm = COMP_DC, ParameterAlarm = COMP_CONT, Sensor = COMP_CA,
        // The component whose release the DCX parser looks up.
        DC_RELEASE = COMP_DC, CONTROLLER_RELEASE = COMP_CONT,
        // CommonStrategy's command frames: the CA licence block checks the CA release; the test-release
        // query asks the recorder.
        CADestBlock = COMP_CA, GeneralMaxrelBlock = COMP_DC,
    }

    public enum IconType
    {
        Error = 0,
        Warning = 1,
        Info = 2,
        Question = 3,
        // Names the callers use; the message boxes show no icon, so each only names its kind.
        ERROR = Error, WARNING = Warning, Exclamationsign = Warning, Alert = Warning,
        Information = Info, INFO = Info, Message = Info, Success = Info, SUCCESS = Info, OK = Info, Accept = Info,
        Confirmation = Info, MaterialIcon = Info, None = Info, NONE = Info, Questionmark = Question,
    }

    public enum MessageBoxButtons
    {
        OK = 0,
        OKCancel = 1,
        AbortRetryIgnore = 2,
        YesNoCancel = 3,
        YesNo = 4,
        RetryCancel = 5,
        YesCancel = 6,
        // Names the callers and the message box services use for the same button sets.
        Ok = OK, OkOnly = OK, OkCancel = OKCancel, Ok_Cancel = OKCancel, YESNO = YesNo,
    }
    #region Connection Constants
    /// <summary>
    /// This enum starts at 1, while ConnectionType starts at 0, so the two are not interchangeable
    /// by value even where the names match.
    /// </summary>
    public enum CommunicationType
    {
        Serial = 1,             // ML2 & early modification ml2i controller will use serial connection.
        USB = 2,                // ML3i and ML5i controllers will use USB connection with controller
        IP = 3,                 // DCX 2i controllers will use IP connection
        // Names the connection managers switch on.
        SERIAL = Serial, INTERNET = IP, BT = 4,
        // Name the tablet connection page sets: the controller's Wi-Fi network is an IP link.
        Wifi = IP,
    }

    /// <summary>
    /// The values start at 1, so 0 is not a valid source.
    /// </summary>
    public enum ConfigSource
    {
        CTRL_CFG = 1,           // Controller Configuration
        DC_CFG = 2,             // DCX Configuration
        RPT_TMPL = 3,           // Report Template Configuration
        DMGR_FILE = 4,          // DMGR File configuration 
        // Names the custom-configuration files use: the controller models are read and saved
        // under File/FILE/Software, the data-corder ones under NETComm.
        CTRL = CTRL_CFG, DC = DC_CFG, RPT = RPT_TMPL, DMGR = DMGR_FILE, File = CTRL_CFG, FILE = CTRL_CFG, Software = CTRL_CFG,
        NETComm = DC_CFG,
    }
    #endregion
}
