using System.Collections.Generic;

namespace DravoVio.DataPlugin
{
    /// <summary>
    /// The shared store of the controller configuration-option catalogue: the options, their
    /// settings, setting masks, word map and dependencies that ConfigOption and
    /// ConfigurationData read. The first commit ships no catalogue rows, so the lists hold what
    /// is added to them.
    /// </summary>
    public class ConfigData
    {
        private static ConfigData _instance;

        public static ConfigData Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new ConfigData();
                    _instance.InitializeConfiguration();
                }
                return _instance;
            }
        }

        public List<ConfigOption> ConfigOptions { get; private set; }
        public List<ConfigOptionSetting> ConfigOptionSettings { get; private set; }
        public List<ConfigOptionSettingMask> ConfigOptionSettingsMask { get; private set; }
        public List<ConfigWordMap> ConfigOptionWordMap { get; private set; }
        public List<ConfigOptionDependency> OptionDependencies { get; private set; }

        /// <summary>
        /// Creates each list once; a later call keeps what the lists already hold.
        /// </summary>
        public void InitializeConfiguration()
        {
            ConfigOptions = ConfigOptions ?? new List<ConfigOption>();
            ConfigOptionSettings = ConfigOptionSettings ?? new List<ConfigOptionSetting>();
            ConfigOptionSettingsMask = ConfigOptionSettingsMask ?? new List<ConfigOptionSettingMask>();
            ConfigOptionWordMap = ConfigOptionWordMap ?? new List<ConfigWordMap>();
            OptionDependencies = OptionDependencies ?? new List<ConfigOptionDependency>();
        }
    }
}
