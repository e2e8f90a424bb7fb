namespace DravoVio.OnlineServices
{
    /// <summary>
    /// Ths is external representation of DataCoderSensor.SensorType - sensor can be digital or analog. 
    /// </summary>
    public enum SensorType
    {
        /// <summary>
        /// Values are fixed because DataCoderSensor.SensorType stores them as numbers.
        /// </summary>
        AI = 0,
        DI = 1,
        AO = 2,
        DO = 3,
        // Names the monitor screens use for the same four kinds.
        AnalogInput = AI, DiscreteInput = DI, AnalogOutput = AO, DiscreteOutput = DO,
    }

    // these are digital - on or off
    public enum DigitalSensorEnabled : byte
    {
        /// <summary>
        /// Stored as a byte; only 0 and 1 are defined.
        /// </summary>
        OFF = 0,
        ON = 1
    }

    public enum UnitType
    {
        Any = 0,
        Temperature = 1,
        Pressure = 2,
        Percent = 3,
        Flow = 4,
        // The monitor's override check names the temperature family by its base unit.
        Celsius = Temperature,
    }
}
