/*
 * Maps controller models to their configuration words and option settings, and moves them between
 * the app and the controller. ReadCurrentModel reads the model attribute and the
 * configuration-words attribute. It resolves a catalogue model through the GetModelName overloads
 * and falls back to model number 0. When the controller's words differ from the catalogue entry,
 * it produces a "Custom" copy. GetModelOptions and the GetOptions overloads decode words into
 * selected settings by masking the words for each option, then hide options whose dependency
 * setting is selected. WriteConfiguration runs the reverse path, writing the words, the
 * configuration date, the model's AssociatedDCCfg and the model number in that order. All of them
 * share the CTRLConfigModels and ConfigOptions lists, and decoding mutates the ConfigOption
 * objects held in ConfigOptions, so selections persist between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.DataPlugin;
using DravoVio.DomainObjects;
using DravoVio.Utilities;
using Xamarin.Forms;

namespace DravoVio.OnlineServices.Configuration
{
    /// <summary>
    /// Controller Configuration Data
    /// </summary>
    public partial class ConfigurationData
    {
        /// <summary>
        /// Get Controller Model by Model No
        /// </summary>
        /// <param name="modelNo">Model No</param>
        /// <returns></returns>
        public ControllerConfigurationModel GetModelName(int modelNo)
        {
            // The first match on number alone is the result on non-ML5 systems.
            var model = CTRLConfigModels.Find(item => item.ModelNumber == modelNo);

            // On ML5 the search is repeated with an ML5 filter and its result replaces the first
            // one, so a non-ML5 entry with the same number is never returned there and the result
            // may become null.
            if (CommonData.SysType == SystemType.ML5)
            {
                model = CTRLConfigModels.Find(item => item.ModelNumber == modelNo && item.SysType == SystemType.ML5);
            }

            return model;
        }

        /// <summary>
        /// Get Contoller Model by Model Name
        /// </summary>
        /// <param name="modelName">Model Name</param>
        /// <returns></returns>
        public ControllerConfigurationModel GetModelName(string modelName)
        {
            ControllerConfigurationModel model = null;

            // The name is split on dashes and only the second and third parts are used. Any name
            // with fewer than three non-empty parts returns null. For example, "AB-12-3" gives
            // ["AB","12","3"], and a later part such as a fourth one is ignored.
            var modelNames = modelName.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
            if (modelNames.Length > 2)
            {
                // First attempt: the catalogue name must end with the second and third parts
                // joined by a dash, e.g. "12-3".
                var endindwith = string.Format("{0}-{1}", modelNames[1], modelNames[2]);
                model = CTRLConfigModels.Find(item => item.ModelName.EndsWith(endindwith));

                if (CommonData.SysType == SystemType.ML5)
                {
                    // Only this first ML5 lookup loads the catalogue when it is empty; the later
                    // ML5 lookups below rely on it having been loaded here.
                    if (CTRLConfigModels.Count == 0)
                    {
                        this.InitializeConfigurationForML5();
                    }
                    model = CTRLConfigModels.Find(item => item.ModelName.EndsWith(endindwith) && item.SysType == SystemType.ML5);
                }

                if (model == null)
                {
                    // Second attempt pads the third part with a leading zero, so "AB-12-3" now
                    // matches a catalogue name ending in "12-03".
                    endindwith = string.Format("{0}-0{1}", modelNames[1], modelNames[2]);
                    model = CTRLConfigModels.Find(item => item.ModelName.EndsWith(endindwith));
                    if (CommonData.SysType == SystemType.ML5)
                    {
                        model = CTRLConfigModels.Find(item => item.ModelName.EndsWith(endindwith) && item.SysType == SystemType.ML5);
                    }
                }

                if (model == null)
                {
                    // Third attempt drops the first character of a third part longer than two
                    // characters and keeps the next two, e.g. "AB-12-034" searches for an ending
                    // of "12-34"; shorter parts are used unchanged.
                    endindwith = string.Format("{0}-{1}", modelNames[1], modelNames[2].Length > 2 ? modelNames[2].Substring(1, 2) : modelNames[2]);
                    model = CTRLConfigModels.Find(item => item.ModelName.EndsWith(endindwith));
                    if (CommonData.SysType == SystemType.ML5)
                    {
                        model = CTRLConfigModels.Find(item => item.ModelName.EndsWith(endindwith) && item.SysType == SystemType.ML5);
                    }
                }

            }
            return model;
        }

        /// <summary>
        /// Get Controlleer model by Words
        /// </summary>
        /// <param name="words">Configuration words</param>
        /// <returns></returns>
        public ControllerConfigurationModel GetModelName(ushort[] words)
        {
            CTRLConfigModels.FindAll(item => (item.SupportedPlatform & (int)CommonData.SysType) == (int)CommonData.SysType && item.Words[0] == words[0] && item.Words[1] == words[1] && item.Words[2] == words[2] && item.Words[3] == words[3] && item.Words[4] == words[4] && item.Words[5] == words[5] && item.Words[6] == words[6]);
            return null;
        }

        /// <summary>
        /// Read Controller Configured Model
        /// </summary>
        /// <returns></returns>
        public async Task<ReadCurrentModelResponse> ReadCurrentModel(ControllerConfigurationModel retModel)
        {
            // Status starts as a failure code, so a missing model-name attribute skips the read
            // and the Good check below fails without touching the null attribute.
            var status = StatusCodes.BadExceptionOccurred;
            List<ConfigOption> configOptions = null;
            ControllerConfigurationModel curControllerModel = null;
            ControllerConfigurationModel customModel = null;
            bool areWordsSame = true;
            ReadCurrentModelResponse response = new ReadCurrentModelResponse();
            try
            {


                // The catalogue is loaded only when the list is null. Android and iOS use the ML5
                // loader; other runtimes use the general one.
                if (ConfigurationData.CTRLConfigModels == null)
                {
                    if (Device.RuntimePlatform == Device.Android || Device.RuntimePlatform == Device.iOS)
                    {
                        this.InitializeConfigurationForML5();
                    }
                    else
                    {
                        this.InitializeConfiguration();
                    }
                }

                // Attribute 14 holds the model identity, which is a name on ML3-family platforms
                // and a numeric value elsewhere (see WriteModelNumber for the matching writes).
                var modelNameAttr = MLControllerInfo.GetAttribute(14, CommonData.DatacorderSoftwareRev, CommonData.SysType);
                if (modelNameAttr != null)
                {
                    status = await modelNameAttr.Read();
                }

                if (status == StatusCodes.Good && modelNameAttr.AttributeValue != null)
                {
                    if (CommonData.IsML3Platform)
                    {
                        // On ML3 the value is first matched as a dash-separated name. If that
                        // fails, it is parsed as a number; a non-numeric value leaves the number
                        // at 0, since TryParse zeroes its output on failure.
                        curControllerModel = GetModelName(modelNameAttr.AttributeValue.ToString());

                        if (curControllerModel == null)
                        {
                            int modelNumber = -1;
                            int.TryParse(modelNameAttr.AttributeValue.ToString(), out modelNumber);
                            curControllerModel = GetModelName(modelNumber);
                        }
                    }
                    else
                    {
                        // Off ML3 the attribute value is unboxed directly as ushort and looked up
                        // by model number.
                        curControllerModel = GetModelName(((ushort)modelNameAttr.AttributeValue));
                    }
                }

                // Attribute 8 holds the configuration words as a byte array. Its read result
                // overwrites status, so the check below reflects only this read.
                var modelWordsAttr = MLControllerInfo.GetAttribute(8, CommonData.DatacorderSoftwareRev, CommonData.SysType);
                if (modelWordsAttr != null)
                {
                    status = await modelWordsAttr.Read();
                }

                // When no model was resolved from attribute 14, the catalogue entry with model
                // number 0 is used as the base model.
                if (curControllerModel == null)
                {// Invalid modelnumber
                 //get model no 0
                    curControllerModel = CTRLConfigModels.Find(item => item.ModelNumber == 0);

                }

                if (modelWordsAttr != null && status == StatusCodes.Good && modelWordsAttr.AttributeValue != null)
                {
                    var words = DataConversion.GetWordsFromBytes((byte[])modelWordsAttr.AttributeValue);

                    this.GetModelName(words);

                    // Options are decoded from the words actually read from the controller, at the
                    // controller's current software revision, rather than from the catalogue
                    // model's words.
                    configOptions = this.GetOptions(CommonData.DatacorderSoftwareRev, words);
                    //check if words are same

                    for (int index = 0; index < words.Length; index++)
                    {
                        // Words are compared one at a time against the catalogue model. On the
                        // first difference, the model is cloned, renamed "Custom", given the
                        // controller's words, and the loop stops. areWordsSame then stays false.
                        areWordsSame = curControllerModel.Words[index] == words[index];
                        if (areWordsSame == false)
                        {
                            customModel = curControllerModel.Clone(curControllerModel);

                            customModel.ModelName = "Custom";
                            customModel.Words = words;
                            break;
                        }
                    }
                }
                else
                {
                    // Without readable words the options are decoded from the catalogue model's
                    // own words at fixed revision 5155, the same value GetOptions uses as its
                    // ML1/ML3 fallback.
                    configOptions = GetOptions(5155, curControllerModel.Words);
                }

                // CurrentModelName always keeps the catalogue name, even when CurrentModel becomes
                // the "Custom" clone.
                CurrentModelName = curControllerModel.ModelName;
                if (areWordsSame == true)
                {
                    CurrentModel = curControllerModel;
                }
                else
                {
                    CurrentModel = customModel;
                }
                // retModel is a by-value parameter, so this assignment reaches the caller only
                // through response.Model.
                retModel = CurrentModel;

            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                // The exception is logged and rethrown, so callers see the failure and receive no
                // response object.
                throw;
            }
            response.ConfigOptions = configOptions;
            response.Model = retModel;
            return response;
        }

        /// <summary>
        /// Get Controller Models by Type
        /// </summary>
        /// <param name="sysType"></param>
        /// <returns></returns>
        public List<ControllerConfigurationModel> GetModelsbyType(SystemType sysType)
        {

            // SupportedPlatform is a bit set; a model qualifies when every bit of sysType is
            // present in it.
            return CTRLConfigModels.FindAll(item => (item.SupportedPlatform & (int)sysType) == (int)sysType);

        }

        /// <summary>
        /// Get COnfiguration options for a controller(Based on configured words)
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public List<ConfigOption> GetModelOptions(ControllerConfigurationModel model)
        {
            List<ConfigOption> options = null;
            List<ConfigOption> selectedOptions = new List<ConfigOption>();
            try
            {

                MessageLogger.LogMessage(String.Format("GetModelOptions for model : {0}", model != null ? model.ModelName : "Custom"));

                //check if model no 1.
                if (model != null && model.ModelName.ToLower().StartsWith("69nt40-489"))
                {
                    options = ConfigOptions.FindAll(item => item.SysType == model.SysType);
                }
                else if (CommonData.ConnState != ConnectionState.ONLINE)
                {
                    // check if demomode has saved configoptions for from ML
                    if (ApplicationOptions.IsDemoMode == true)
                    {
                        // In demo mode an empty option list is filled by the ML5 loader before
                        // filtering. Offline outside demo mode, the list is used as already
                        // loaded.
                        if (ConfigOptions.Count == 0)
                        {
                            // populate configoptions from attributes.
                            this.InitializeConfigurationForML5();

                        }
                        options = ConfigOptions.FindAll(item => item.SysType == model.SysType);

                    }
                    else
                    {
                        //populate congifoptions from raw(sqlite) options 
                        options = ConfigOptions.FindAll(item => item.SysType == model.SysType);
                    }
                }
                else
                {
                    // Online, only options whose release range includes the controller's software
                    // revision are kept, with both ends inclusive.
                    options = ConfigOptions.FindAll(item => item.SysType == model.SysType && item.FirstRelease <= CommonData.DatacorderSoftwareRev && item.LastRelease >= CommonData.DatacorderSoftwareRev);
                }

                if (options != null && model != null)
                {
                    long Optionvalue = 0;
                    // List.FindAll returns a new list holding the same ConfigOption references, so
                    // the selections written below change the shared entries in ConfigOptions.
                    foreach (ConfigOption option in options)
                    {
                        ushort wordvalue = 0;
                        Optionvalue = 0;

                        // WordNumber is 1-based. The masked bits of every mapped word are added
                        // together; e.g. word value 0x0034 with mask 0x0030 contributes 0x0030.
                        foreach (ConfigWordMap map in option.WordMap)
                        {
                            ushort masktVlaue = 0;
                            //get the word from model
                            wordvalue = model.Words[map.WordNumber - 1];
                            //get the word value,
                            masktVlaue = map.WordMask;
                            //based on mask we shuld have
                            Optionvalue += (wordvalue & masktVlaue);

                        }
                        ConfigOptionSettingMask settingMask = null;
                        ConfigOptionSetting setting = null;

                        // The summed masked value must equal a SettingMask exactly. The setting is
                        // then found through that entry's SettingCode.
                        settingMask = option.SettingsMask.Find(item => item.SettingMask == Optionvalue);

                        if (settingMask != null)
                        {
                            var SetCode = settingMask.SettingCode;
                            setting = option.Settings.ToList().Find(item => item.SettingCode == SetCode);
                        }

                        // Only options with a resolved setting go into the returned list.
                        // Unresolved ones are marked with code -1 and "<NOTFOUND>" but stay in the
                        // list used for the visibility pass.
                        if (setting != null)
                        {
                            option.SelectedSetting = setting;
                            option.OptionValueCode = setting.SettingCode;
                            option.DisplayText = setting.SettingDesc;
                            selectedOptions.Add(option);

                        }
                        else
                        {
                            option.OptionValueCode = -1;
                            option.DisplayText = "<NOTFOUND>";
                        }

                    }
                    // Visibility pass: every option starts visible and is hidden when one of its
                    // own dependencies names another option whose current selection equals the
                    // dependency's setting code. One such match is enough.
                    foreach (ConfigOption evaluateOption in options)
                    {
                        evaluateOption.IsVisible = true;
                        if (evaluateOption.OptionDependencies != null && evaluateOption.OptionDependencies.Count > 0)
                        {
                            foreach (ConfigOptionDependency hidingDependency in evaluateOption.OptionDependencies)
                            {
                                // Dependencies whose OptionID is not this option's own ID are
                                // skipped.
                                if (evaluateOption.OptionID == hidingDependency.OptionID)
                                {
                                    var evaluatingOption = options.Find(item => item.OptionID == hidingDependency.DependentOptionID);

                                    if (evaluatingOption != null && evaluatingOption.SelectedSetting != null && evaluatingOption.SelectedSetting.SettingCode == hidingDependency.DependentSettingCode)
                                    {
                                        evaluateOption.IsVisible = false;
                                        break;
                                    }
                                }
                            }
                        }
                        evaluateOption.ToString();

                    }

                }
                else
                {
                    MessageLogger.LogMessage(String.Format("Options not found Model : {0}", model.ModelName));
                }
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                // On any exception the caller gets null rather than a partial list.
                selectedOptions = null;
            }
            return selectedOptions;
        }

        /// <summary>
        /// Get configuration options(based on modelnumber)
        /// </summary>
        /// <param name="modelNo"></param>
        /// <returns></returns>
        public List<ConfigOption> GetOptions(int modelNo)
        {
            List<ConfigOption> options = null;
            try
            {
                // Model lookup follows the same rule as GetModelName(int): on ML5 only an entry of
                // the current system type qualifies.
                var curModel = CTRLConfigModels.Find(item => item.ModelNumber == modelNo);

                if (CommonData.SysType == SystemType.ML5)
                {
                    curModel = CTRLConfigModels.Find(item => item.ModelNumber == modelNo && item.SysType == CommonData.SysType);
                }

                // A null model is passed through unchanged; GetModelOptions then logs it as
                // "Custom".
                options = GetModelOptions(curModel);
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                // Failures return null, while the string overload below starts from an empty list.
                options = null;
            }
            return options;
        }

        /// <summary>
        /// Get Covonif Options (based on modelname)
        /// </summary>
        /// <param name="modelName"></param>
        /// <returns></returns>
        public List<ConfigOption> GetOptions(string modelName)
        {
            List<ConfigOption> options = new List<ConfigOption>();
            try
            {

                // The name must match exactly and case-sensitively; unlike GetModelName(string),
                // no partial or padded match is tried.
                var curModel = CTRLConfigModels.Find(item => item.ModelName == modelName);

                if (CommonData.SysType == SystemType.ML5)
                {
                    curModel = CTRLConfigModels.Find(item => item.ModelName == modelName && item.SysType == CommonData.SysType);
                }

                options = GetModelOptions(curModel);
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                options = null;
            }
            return options;
        }

        /// <summary>
        /// Get Configuration option (based on words)
        /// </summary>
        /// <param name="words"></param>
        /// <returns></returns>
        public List<ConfigOption> GetOptions(int softwareRev, ushort[] words, SystemType sysType = SystemType.NotSpecified)
        {
            List<ConfigOption> options = new List<ConfigOption>();
            List<ConfigOption> availableOptions = null;
            int setCode = 0;
            try
            {
                // The option list is loaded on first use. Android and iOS use the ML5 loader;
                // other runtimes use the general one.
                if (ConfigOptions == null || ConfigOptions.Count == 0)
                {
                    if (Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android)
                    {
                        this.InitializeConfigurationForML5();
                    }
                    else
                    {
                        this.InitializeConfiguration();
                    }
                }

                // NotSpecified means "use the system type currently connected".
                if (sysType == SystemType.NotSpecified)
                {
                    sysType = CommonData.SysType;
                }
                availableOptions = ConfigOptions.FindAll(item => item.SysType == sysType && item.FirstRelease <= softwareRev && item.LastRelease >= softwareRev);
                // When no option covers the requested revision, a fixed revision per system type
                // is used instead. Types not listed in the switch keep 5155.
                if (availableOptions.Count == 0)
                {
                    var tempRev = 5155;
                    switch (sysType)
                    {
                        case SystemType.ML1:
                        case SystemType.ML3:
                            tempRev = 5155;
                            break;
                        case SystemType.Push_Button:
                        case SystemType.Fire_Rated:
                            tempRev = 5355;
                            break;
                        case SystemType.ML1N:
                            tempRev = 5702;
                            break;
                        case SystemType.ML5:
                            tempRev = 6301;
                            break;

                    }
                    availableOptions = ConfigOptions.FindAll(item => item.SysType == sysType && item.FirstRelease <= tempRev && item.LastRelease >= tempRev);
                }
                if (availableOptions != null && words.Length > 0)
                {
                    long Optionvalue = 0;
                    foreach (ConfigOption option in availableOptions)
                    {
                        ushort wordvalue = 0;
                        Optionvalue = 0;
                        ConfigOptionSettingMask settingMask = null;
                        ConfigOptionSetting setting = null;

                        // Options mapped to several words are decoded as a bit pattern: map entry
                        // i contributes bit i when any of its masked bits are set. For example,
                        // with two entries where only the first hits, the value is 1; if both hit,
                        // it is 3. That value is matched directly against SettingCode.
                        if (option.WordMap.Count > 1)
                        {
                            int i = 0;
                            foreach (ConfigWordMap map in option.WordMap)
                            {
                                ushort masktVlaue = 0;
                                //get the word from model
                                wordvalue = words[map.WordNumber - 1];
                                //get the word value,
                                masktVlaue = map.WordMask;

                                var temp = wordvalue & masktVlaue;

                                if (temp > 0)
                                {
                                    temp = (ushort)(1 << i);
                                }

                                i++;
                                Optionvalue += temp;
                            }
                            var tempSetting = option.Settings.ToList().Find(item => item.SettingCode == Optionvalue);

                            if (tempSetting != null)
                            {
                                // The mask entry is looked up by code so that the both-found check
                                // below treats this path like the single-word path.
                                settingMask = option.SettingsMask.Find(item => item.SettingCode == tempSetting.SettingCode);
                                setCode = tempSetting.SettingCode;
                            }



                        }
                        else
                        {
                            // Single-word options add the raw masked value, e.g. 0x0034 & 0x0030 =
                            // 0x0030, which must equal a SettingMask exactly.
                            foreach (ConfigWordMap map in option.WordMap)
                            {
                                ushort masktVlaue = 0;
                                //get the word from model
                                wordvalue = words[map.WordNumber - 1];
                                //get the word value,
                                masktVlaue = map.WordMask;
                                //based on mask we shuld have
                                Optionvalue += (wordvalue & masktVlaue);

                            }
                            settingMask = option.SettingsMask.Find(item => item.SettingMask == Optionvalue);

                            if (settingMask != null)
                            {
                                setCode = settingMask.SettingCode;
                            }


                        }

                        // setCode is declared outside the loop and may hold a code from an earlier
                        // option.
                        setting = option.Settings.ToList().Find(item => item.SettingCode == setCode);

                        // Both the setting and its mask entry must be found. A stale setCode from
                        // an earlier option therefore cannot select a setting when this option's
                        // mask entry was not found.
                        if (setting != null && settingMask != null)
                        {
                            option.SelectedSetting = setting;
                            option.OptionValueCode = setting.SettingCode;
                            option.DisplayText = setting.SettingDesc;
                            // Only decoded options are returned, but the visibility pass below
                            // runs over all available options, including the unresolved ones.
                            options.Add(option);
                            option.ToString();
                        }
                        else
                        {
                            option.OptionValueCode = -1;
                            option.DisplayText = "<NOTFOUND>";
                            option.ToString();
                        }

                    }

                    // Same hiding rule as in GetModelOptions: an option is hidden when the option
                    // it depends on currently has the dependency's setting selected.
                    foreach (ConfigOption evaluateOption in availableOptions)
                    {
                        evaluateOption.IsVisible = true;
                        if (evaluateOption.OptionDependencies != null && evaluateOption.OptionDependencies.Count > 0)
                        {
                            foreach (ConfigOptionDependency hidingDependency in evaluateOption.OptionDependencies)
                            {
                                if (evaluateOption.OptionID == hidingDependency.OptionID)
                                {
                                    var evaluatingOption = availableOptions.Find(item => item.OptionID == hidingDependency.DependentOptionID);

                                    if (evaluatingOption != null && evaluatingOption.SelectedSetting != null && evaluatingOption.SelectedSetting.SettingCode == hidingDependency.DependentSettingCode)
                                    {
                                        evaluateOption.IsVisible = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                }
                else
                {
                    MessageLogger.LogMessage(String.Format("Options not found SoftwareRev : {0}", softwareRev));
                    throw new Exception("Test");
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown. The caller receives whatever options
                // were collected before the failure, which may be an empty list.
                MessageLogger.HandleException(ex);
            }
            return options;
        }

        /// <summary>
        /// Write configuration options
        /// </summary>
        /// <param name="options">Config Options</param>
        /// <param name="selectedModel">Controller Selected Model</param>
        /// <param name="modelNumber">Controller Model No</param>
        /// <returns></returns>
        public async Task<StatusCodes> WriteConfiguration(List<ConfigOption> options, ControllerConfigurationModel selectedModel, int modelNumber = 0)
        {
            MessageLogger.LogMessage(string.Format("Writing Configuration ModelNo:{0}", modelNumber));
            StatusCodes status = StatusCodes.Good;
            ControllerConfigurationModel model = null;
            int byteCount = 0;
            // Seven zeroed words are the default buffer; they are replaced by catalogue words or
            // by words built from the options.
            ushort[] words = new ushort[7];
            bool customModel = false;

            MLAttribute configWords;
            try
            {
                // A non-zero model number selects a catalogue model, using the same ML5 filtering
                // as GetModelName(int). Model number 0 with options builds a custom configuration
                // instead.
                if (modelNumber != 0)
                {
                    model = CTRLConfigModels.Find(item => item.ModelNumber == modelNumber);

                    if (CommonData.SysType == SystemType.ML5)
                    {
                        model = CTRLConfigModels.Find(item => item.ModelNumber == modelNumber && item.SysType == CommonData.SysType);
                    }

                    // If no catalogue model matches, nothing is written and the write fails.
                    if (model != null)
                    {
                        words = model.Words;
                    }

                }
                else if (options != null)
                {
                    // Custom configurations skip the model-number write below.
                    customModel = true;
                    model = new ControllerConfigurationModel();
                    words = this.GetWordsFromOptions(options);
                }

                if (model == null)
                {
                    // This exception is caught below, which sets the failure message and returns
                    // BadExceptionOccurred.
                    throw new InvalidOperationException("Controller model not found");
                }

                CommonData.CommunicationMessage = MessageResource.ST_SendingConfigToControllerMessage;

                // Attribute 8 is the same configuration-words attribute that ReadCurrentModel
                // reads.
                configWords = MLControllerInfo.GetAttribute(8, CommonData.DatacorderSoftwareRev);
                if (configWords != null)
                {
                    // The system type is refreshed before the write; its result is not inspected
                    // here.
                    await MLControllerInfo.RefreshSystemType();
                    // The attribute's ByteLength decides how many bytes are sent. Bytes beyond it
                    // are dropped, and a shorter word buffer makes Buffer.BlockCopy throw, which
                    // ends in the catch.
                    byteCount = configWords.ByteLength;
                    byte[] wordsInBytes = DataConversion.GetBytesFromWords(words);
                    byte[] byteValues = new byte[byteCount];
                    Buffer.BlockCopy(wordsInBytes, 0, byteValues, 0, byteCount);
                    configWords.AttributeValue = byteValues;

                    MessageLogger.LogMessage("###WriteConfigWords...");
                    status = await configWords.Write(true);

                    // Each later step runs only while status is Good or Bad_AttributeWriteFailed.
                    // A write-failed status therefore lets the chain continue and still counts as
                    // success in the final message.
                    if (status == StatusCodes.Good || status == StatusCodes.Bad_AttributeWriteFailed)
                    {
                        status = await this.WriteConfigDate();
                    }
                    if (status == StatusCodes.Good || status == StatusCodes.Bad_AttributeWriteFailed)
                    {
                        // Models without an associated DC configuration skip this step and keep
                        // the previous status.
                        if (model.AssociatedDCCfg != null)
                        {
                            MessageLogger.LogMessage("###WriteDCConfig...");
                            status = await model.AssociatedDCCfg.Write();
                        }
                    }
                    if (!customModel)
                    {

                        if (status == StatusCodes.Good || status == StatusCodes.Bad_AttributeWriteFailed)
                        {
                            MessageLogger.LogMessage("###WriteModelNumber...");
                            status = await this.WriteModelNumber(model);
                        }
                    }
                    if (status == StatusCodes.Good || status == StatusCodes.Bad_AttributeWriteFailed)
                    {
                        // The user-facing message reflects only the status of the last step that
                        // ran.
                        CommonData.CommunicationMessage = MessageResource.ST_CTRLCfgSuccessMsg;
                    }
                    else
                    {
                        CommonData.CommunicationMessage = MessageResource.ST_CTRLCfgFailedMsg;
                    }


                }

            }
            catch (Exception ex)
            {
                CommonData.CommunicationMessage = MessageResource.ST_CTRLCfgFailedMsg;
                MessageLogger.HandleException(ex);
                status = StatusCodes.BadExceptionOccurred;
            }
            // The returned status comes from the last step that ran, or BadExceptionOccurred if
            // any step threw.
            MessageLogger.LogMessage(string.Format("Writing Configuration StatusCode:{0}", status));
            return status;
        }

        /// <summary>
        /// Write Controller Model name
        /// </summary>
        /// <param name="model">Controller Model</param>
        /// <returns></returns>
        public async Task<StatusCodes> WriteModelNumber(ControllerConfigurationModel model)
        {
            StatusCodes status = StatusCodes.Good;
            ushort modelNumber = 0;
            try
            {

                // ML3-family controllers store the model name as text in attribute 14.
                if (CommonData.IsML3Platform)
                {
                    MLAttribute configAttribute = MLControllerInfo.GetAttribute(14, CommonData.DatacorderSoftwareRev, CommonData.SysType);
                    configAttribute.AttributeValue = model.ModelName;
                    status = await configAttribute.Write(true);

                }
                else
                {
                    MLAttribute configAttribute = MLControllerInfo.GetAttribute(14, CommonData.DatacorderSoftwareRev, CommonData.SysType);
                    if (configAttribute != null)
                    {
                        if (!CommonData.IsML3Platform)
                        {
                            // Other platforms store the model number with the top bit set; e.g.
                            // model 5 is written as 0x8005.
                            modelNumber = (ushort)(model.ModelNumber | 0x8000);
                        }
                        else
                        {
                            modelNumber = (ushort)(model.ModelNumber);
                        }

                        configAttribute.AttributeValue = modelNumber;
                        status = await configAttribute.Write(true);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                // Failures are logged and reported as BadExceptionOccurred rather than thrown,
                // which ends WriteConfiguration's chain.
                status = StatusCodes.BadExceptionOccurred;
            }
            return status;
        }

        /// <summary>
        /// Write Configuraiton Date
        /// </summary>
        /// <returns></returns>
        public async Task<StatusCodes> WriteConfigDate()
        {
            StatusCodes status = StatusCodes.Good;
            try
            {
                var attr = MLControllerInfo.GetAttribute(857, CommonData.DatacorderSoftwareRev);
                if (attr != null)
                {
                    MessageLogger.LogMessage("###WriteConfigDate...");
                    // The value written is the CONFIG_DB_DATE resource string, not the current
                    // time.
                    attr.AttributeValue = MessageResource.CONFIG_DB_DATE;
                    status = await attr.Write(true);
                }
                else
                {
                    // A missing attribute is logged only, and status stays Good, so
                    // WriteConfiguration's chain continues.
                    MessageLogger.LogMessage("###WriteConfigDate Attr Not found...");
                }
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                status = StatusCodes.BadExceptionOccurred;
            }
            return status;
        }

        /// <summary>
        /// Check if Model Configuration name exists
        /// </summary>
        /// <param name="customModelName"></param>
        /// <returns></returns>
        public bool IsCustomCTRLConfigNameDuplicate(string customModelName)
        {
            bool isDuplicate = false;

            // string.Compare is case-sensitive here, so names that differ only in case do not
            // count as duplicates. Only entries of type Control_Configuration are checked.
            if (CTRLConfigModels.FindAll(item => string.Compare(item.ModelName, customModelName) == 0 && item.CfgType == ControllerConfigurationType.Control_Configuration).Count > 0)
            {
                isDuplicate = true;
            }

            return isDuplicate;

        }


        /// <summary>
        /// Check if Controlelr Configuration name exists
        /// </summary>
        /// <param name="customModelName"></param>
        /// <returns></returns>
        public bool IsControllerConfigNameDuplicate(string customModelName)
        {
            bool isDuplicate = false;

            // Same exact-name test, but only against entries whose configuration type is below
            // Control_Configuration in the enum's numeric order.
            if (CTRLConfigModels.FindAll(item => string.Compare(item.ModelName, customModelName) == 0 && item.CfgType < ControllerConfigurationType.Control_Configuration).Count > 0)
            {
                isDuplicate = true;
            }

            return isDuplicate;
        }

    }


}
