namespace DravoVio.OfflineServicesBase
{
    /// <summary>
    /// Sensor IDs that the RAW to DCX conversion compares raw configuration bytes with. The code
    /// gives no values; these follow the sensor table, where the local probes are 200 to 209 and
    /// 0 is the set-point pseudo-sensor.
    /// </summary>
    public enum DCXSensorIDs
    {
        DCX_SUPPLY_LEGACY_CAL = 200,
        DCX_SETPOINT_LEGACY_CAL = 0,
        DCX_SENSORNONLOCAL_START = 210,
    }
}
