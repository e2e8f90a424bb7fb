using DravoVio.DomainObjects;

namespace DravoVio.OnlineServices
{
    /// <summary>
    /// Names the data-corder sensor configuration uses for the local probes and their resolution
    /// bytes (0 off, 1/3 low, 2/4 high; 3 and 4 with alarms, as ConfigurationData maps them).
    /// </summary>
    public static class DataCoderConstants
    {
        public enum Sensors
        {
            PROBE00 = LocalSensorIDs.SENSORID_SUPPLY,
            PROBE01 = LocalSensorIDs.SENSORID_RETURN,
            PROBE02 = LocalSensorIDs.SENSORID_USDA1,
            PROBE03 = LocalSensorIDs.SENSORID_USDA2,
            PROBE04 = LocalSensorIDs.SENSORID_USDA3,
            PROBE05 = LocalSensorIDs.SENSORID_CARGO,
        }

        public enum ResType
        {
            ENABLED_OFF = 0,
            ENABLED_HIRES = 2,
            ENABLED_ALARM_HIRES = 4,
        }
    }

    /// <summary>
    /// The local recorder inputs in the order of the configuration's resolution fields (supply,
    /// return, USDA 1-3, cargo).
    /// </summary>
    public enum DataCoderSensorIDs
    {
        AnalogInput1 = LocalSensorIDs.SENSORID_SUPPLY,
        PressureSwitchInput2 = LocalSensorIDs.SENSORID_RETURN,
        PressureSwitchInput3 = LocalSensorIDs.SENSORID_USDA1,
        DigitalInput = LocalSensorIDs.SENSORID_USDA2,
        PressureSwitchInput4 = LocalSensorIDs.SENSORID_USDA3,
        CargoPressureInput = LocalSensorIDs.SENSORID_CARGO,
    }

    /// <summary>
    /// Kind of a stored configuration, as the DCX configuration record numbers them: standard,
    /// customer (factory) custom, user custom.
    /// </summary>
    public enum CfgType
    {
        StandardCfg = DCXConfigTypes.CFGTYPE_STD,
        CustomCfg = DCXConfigTypes.CFGTYPE_USER_CUSTOM,
    }

    public enum DataCoderConfigType
    {
        Custom = CfgType.CustomCfg,
    }

    /// <summary>
    /// The custom-configuration file a list is saved to (see ConfigSource).
    /// </summary>
    public enum ConfigurationType
    {
        DataCoder = Common.ConfigSource.DC_CFG,
    }

    /// <summary>
    /// Controller models compare their byte CfgType with this: user-made models carry it, the
    /// catalogue's models are below it.
    /// </summary>
    public static class ControllerConfigurationType
    {
        public const byte Control_Configuration = (byte)CfgType.CustomCfg;
    }
}
