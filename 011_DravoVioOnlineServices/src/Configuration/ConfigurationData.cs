using System;
using System.Collections.Generic;
using System.Linq;

using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.DomainObjects;
using DravoVio.Utilities;
using DravoVio.DataPlugin;
using System.Threading.Tasks;
using Xamarin.Forms;
using DravoVio.Common.Resources;

namespace DravoVio.OnlineServices.Configuration
{
    public partial class ConfigurationData
    {
        #region instance-variables

        //Current selected/active controller configuration data model object
        private ControllerConfigurationModel model;
        private const int CUSTOM_MODEL = 0;
        private const string CUSTOM_CTRL_CONFIG_FOLDER = "CUSTOM_CONFIG\\_CTRL_CONFIG";
        private const string CUSTOM_DC_CONFIG_FOLDER = "CUSTOM_CONFIG\\_DC_CONFIG";
        private const string CUSTOM_CTRL_CONFIG_FILE = "Custom_CTRL_Config.xml";
        private const string CUSTOM_DC_CONFIG_FILE = "Custom_DC_Config.xml";
        private bool _readCustomConfigsDone = false;
        #endregion

        #region public-properties
        public ControllerConfigurationModel CurrentModel { get; set; }
        public int CurrentModelNo { get; set; }
        public string CurrentModelName { get; set; }
        internal List<ConfigOptionSetting> ConfigOptionSettings { get; set; } = new List<ConfigOptionSetting>();
        internal List<ConfigOptionSettingMask> ConfigOptionSettingsMask { get; set; } = new List<ConfigOptionSettingMask>();
        internal List<ConfigWordMap> ConfigOptionWordMap { get; set; } = new List<ConfigWordMap>();
        internal List<ConfigOption> ConfigOptions { get; set; } = new List<ConfigOption>();
        internal List<ConfigOptionDependency> OptionDependencies { get; set; } = new List<ConfigOptionDependency>();
        public DataCoderConfiguration DCConfig { get; set; }
        public static List<ControllerConfigurationModel> CTRLConfigModels { get; set; } //multimodel            
        #endregion

        public ConfigurationData()
        {
            // The private model is set up here, separately from the public CurrentModel, which
            // stays null until it is assigned.
            model = new ControllerConfigurationModel();
            DCConfig = new DataCoderConfiguration();
            DCConfig.InitializeSensorInfo();
            DCConfig.InitializeDCSensorConfig();
            model.InitializeDataCoderConfigs();
            //Initialize 'CTRLConfigModels' List with all models control settings
            CTRLConfigModels = new List<ControllerConfigurationModel>();
        }

        /// <summary>
        /// Maintained for backward compatibility 
        /// new model 'DomainObjects.ConfigOptions' works same as 'ConfigOption'
        /// </summary>
        /// <param name="options"></param>
        /// <returns></returns>
        private ushort[] GetWordsFromOptions(List<ConfigOption> options)
        {
            // The word number is byte-sized and is read straight from each word map entry.
            byte wordno = 0;
            int settingMask = 0;
            // The array starts zeroed, so any word that no option maps to is returned as 0.
            ushort[] words = new ushort[7]; //total 7 words available in the controller for configuration
            // With null options all seven words stay zero.
            if (options != null) //for custom configuration options will be null
            {
                foreach (ConfigOption option in options) //loop through each options
                {
                    foreach (ConfigWordMap map in option.WordMap) //for wordmap get the word number,
                    {
                        wordno = map.WordNumber;
                        // Find returns null when no mask matches both the selected code and this
                        // word, and reading SettingMask then throws a NullReferenceException.
                        settingMask = option.SettingsMask.Find(i => i.SettingCode == option.OptionValueCode
                                                                    && i.WordNumber == wordno).SettingMask; //and which SettingCode is assigned to that word
                        // Word numbers are 1-based, so word N lands at index N-1; a WordNumber of
                        // 0 or above 7 throws IndexOutOfRangeException. Masks are ORed, so options
                        // sharing a word accumulate bits, e.g. 0x0004 | 0x0010 gives 0x0014.
                        words[wordno - 1] = (ushort)(words[wordno - 1] | settingMask); //assign that mask to word index, use or, means if value sent from print engine then we need to require the SettingCodes               
                    }
                }
            }
            return words;
        }

        /// <summary>
        /// Sets the user-facing communication message from the save result and returns that result.
        /// </summary>
        private async Task<bool> SaveCustomControllerConfiguration(ConfigSource cfgSource, List<ControllerConfigurationModel> models)
        {
            bool isSaveSuccess = true;
            try
            {
                CustomConfiguration cc = new CustomConfiguration();               
                // The cfgSource parameter is not used; the save always goes to ConfigSource.FILE
                // with an empty first argument.
                isSaveSuccess = await cc.SaveCustomConfig("", models, ConfigSource.FILE);
                if (isSaveSuccess)
                    CommonData.CommunicationMessage = MessageResource.ST_CustomConfigSavedSuccessMessage;
                else
                    CommonData.CommunicationMessage = MessageResource.ST_FaildToSaveCustomConfig;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                isSaveSuccess = false;
                // The exception is logged and rethrown, so callers see the exception instead of a
                // false result, and CommunicationMessage keeps its earlier value.
                throw;
            }
            return isSaveSuccess;
        }

    }

}
