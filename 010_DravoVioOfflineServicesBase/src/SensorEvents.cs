namespace DravoVio.OfflineServicesBase
{
    /// <summary>
    /// Event IDs that carry a software release in a daily record: 11 "Controller Software Changed"
    /// and 38 "DC Software Changed" (their parsers in DravoVio.EventParser).
    /// </summary>
    public enum SensorEvents
    {
        CONTROLLER_REL = 11,
        CTRL_SBC_SW_REL = 38,
    }
}
