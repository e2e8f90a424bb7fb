/*
 * Holds the conditions under which a parameter or one of its values is enabled. Each object pairs
 * an attribute ID with a configuration option and the setting of that option that enables it.
 * ParamValue's constructor filters the shared lists of both kinds by attribute ID.
 */
namespace DravoVio.OnlineServices.ControllerParams
{
    public class ParamDependency
    {
        public int AttributeId { get; set; }

        public int EnablingConfigOption { get; set; }

        public int EnablingConfigOptionSetting { get; set; }

        public ParamDependency(int attributeId, int enablingConfigOption,  int enablingConfigOptionSetting)
        {
            AttributeId = attributeId;
            EnablingConfigOption = enablingConfigOption;
            EnablingConfigOptionSetting = enablingConfigOptionSetting;
        }
    }

    public class ParamValueDependency
    {
        public int AttributeId { get; set; }

        /// <summary>
        /// Narrows the dependency to the single value of the attribute that has this send code.
        /// </summary>
        public int SendValue { get; set; }

        public int EnablingConfigOption { get; set; }

        public int EnablingConfigOptionSetting { get; set; }

        public ParamValueDependency(int attributeId, int sendValue, int enablingConfigOption, int enablingConfigOptionSetting)
        {
            AttributeId = attributeId;
            SendValue = sendValue;
            EnablingConfigOption = enablingConfigOption;
            EnablingConfigOptionSetting = enablingConfigOptionSetting;
        }
    }
}
