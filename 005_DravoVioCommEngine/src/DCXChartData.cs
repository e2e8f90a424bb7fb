namespace DravoVio.CommEngine.DCXChartData
{
    /// <summary>
    /// The system-type codes that the DCX tables carry as numbers (sensor rows, event and alarm
    /// rows, config options): the same codes CommonData.GetSystemType maps, 5 to 7 and 10 to 13.
    /// </summary>
    public enum SystemType
    {
        LPD = 5, NPD = 6, DISTS = 7, EVOX = 10, TRUCK = 11, RAIL = 12, CORE_V = 13
    }
}
