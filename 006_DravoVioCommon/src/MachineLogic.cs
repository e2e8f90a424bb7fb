namespace DravoVio.Common
{
    /// <summary>
    /// Values run from 0 in order: DC is 0, CONT is 1 and CA is 2.
    /// </summary>
    public enum MLComponents
    {
        COMP_DC = 0, COMP_CONT, COMP_CA
    }

    public enum IconType
    {
        Error = 0,
        Warning = 1,
        Info = 2,
        Question = 3,
    }

    public enum MessageBoxButtons
    {
        OK = 0,
        OKCancel = 1,
        AbortRetryIgnore = 2,
        YesNoCancel = 3,
        YesNo = 4,
        RetryCancel = 5,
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
        IP = 3                  // DCX 2i controllers will use IP connection
    }

    /// <summary>
    /// The values start at 1, so 0 is not a valid source.
    /// </summary>
    public enum ConfigSource
    {
        CTRL_CFG = 1,           // Controller Configuration
        DC_CFG = 2,             // DCX Configuration
        RPT_TMPL = 3,           // Report Template Configuration
        DMGR_FILE = 4           // DMGR File configuration 
    }
    #endregion
}
