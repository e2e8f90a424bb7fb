/*
 * Drives a controller configuration page. LoadInitialData reads the current model and its options
 * through ConfigurationData (or loads demo data in demo mode) and fills the model list. It also
 * splits one option list into fixed options (IsSelectable false) and selectable options
 * (IsSelectable true) in two observable collections. A double tap on a model loads that model's
 * options. The send command writes the combined options to the controller, and the save command
 * stores them as a named custom model. The flags VairableUpdated and
 * SelectableVariableDropDwonOpen, together with the save and send button states, are shared across
 * these paths; each load or populate step resets them so that only user edits count as changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using DravoVio.DataPlugin;
using DravoVio.OnlineServices.Configuration;
using Xamarin.Forms;


namespace DravoVio.BaseViewModelCode
{
    /// <summary>
    /// Defines ControllerConfigurationViewModelBase view model
    /// </summary>
    public class ControllerConfigurationViewModelBase : ViewModelBase
    {
        #region "PrivateVariables"

        /// <summary>
        /// Data model for current controller confiuration
        /// </summary>
        private ConfigurationData _controllerConfigData;

        /// <summary>
        /// List of controller configuration models
        /// </summary>
        private ObservableCollection<ControllerConfigurationModel> _controllerConfigurationModels;

        /// <summary>
        /// Variable to hold controller fixed configuration options
        /// </summary>
        private ObservableCollection<ConfigOption> _controllerFixedConfigOptions;

        /// <summary>
        /// Variable to hold controller selectable configuration options
        /// </summary>
        private ObservableCollection<ConfigOption> _controllerSelectableConfigOptions;
        private bool _saveButtonEnable;
        private bool _enableSendButton;
        /// <summary>
        /// Marks that the user changed a selectable option. It is set only in
        /// OnSelectableVariableChanged and cleared by loads, sends and successful saves. While it
        /// is true, a double tap first asks before discarding changes, and a send writes the
        /// options as a custom configuration.
        /// </summary>
        public bool VairableUpdated;
        private ControllerConfigurationModel _selectedModel;
        /// <summary>
        /// The system type seen at the last model-list population; after a send, a different
        /// CommonData.SysType triggers a repopulate.
        /// </summary>
        private SystemType _oldSysType;
        private string _modelNumber, _customConfigName;
        private IMessageBoxService _messageBoxService;

        /// <summary>
        /// OnSelectableVariableChanged acts only while this is true and consumes it by setting it
        /// back to false; OnSelectableVariablesLoaded also clears it.
        /// </summary>
        public bool SelectableVariableDropDwonOpen;
        /// <summary>
        /// The last non-null SelectedModel seen by the save command, restored into _selectedModel
        /// when the selection is null at save time.
        /// </summary>
        private ControllerConfigurationModel _tempModel;
        /// <summary>
        /// The model read from the controller by LoadInitialData; a send uses it when options were
        /// edited but no model is selected.
        /// </summary>
        private ControllerConfigurationModel customModel;
        #endregion

        /// <summary>
        /// The three collections are created once here. The populate methods clear and refill these
        /// same instances; only the ControllerSelectableConfigOptions setter can replace one.
        /// </summary>
        public ControllerConfigurationViewModelBase(IMessageBoxService messageBoxService)
        {
            _messageBoxService = messageBoxService;
            _controllerConfigData = new ConfigurationData();
            _controllerFixedConfigOptions = new ObservableCollection<ConfigOption>();
            _controllerSelectableConfigOptions = new ObservableCollection<ConfigOption>();
            _controllerConfigurationModels = new ObservableCollection<ControllerConfigurationModel>();
        }

        /// <summary>
        /// Method to populate models by system type
        /// </summary>
        private void PopulateControllerConfigurationModels()
        {
            // Any exception is caught and ignored, which can leave the list holding only the
            // models added before the failure.
            try
            {
                _oldSysType = CommonData.SysType;

                _controllerConfigurationModels.Clear();
                // On Android and iOS, the list always holds the models of SystemType.Controller,
                // whatever CommonData.SysType is; on other platforms it follows the current system
                // type.
                if (Device.RuntimePlatform == Device.Android || Device.RuntimePlatform == Device.iOS)
                {
                    foreach (ControllerConfigurationModel model in _controllerConfigData.GetModelsbyType(SystemType.Controller))
                    {
                        _controllerConfigurationModels.Add(model);
                    }
                }
                else
                {
                    foreach (ControllerConfigurationModel model in _controllerConfigData.GetModelsbyType(CommonData.SysType))
                    {
                        _controllerConfigurationModels.Add(model);
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Method to populate demo models by system type
        /// </summary>
        private void PopulateControllerDemoConfigurationModels()
        {
            try
            {
                _oldSysType = CommonData.SysType;
                // The demo variant leaves an already filled list untouched. _oldSysType is still
                // updated before returning.
                if (_controllerConfigurationModels.Count > 0)
                {
                    return;
                }
                _controllerConfigurationModels.Clear();
                if (Device.RuntimePlatform == Device.Android || Device.RuntimePlatform == Device.iOS)
                {

                    foreach (ControllerConfigurationModel model in _controllerConfigData.GetModelsbyType(SystemType.Controller))
                    {
                        _controllerConfigurationModels.Add(model);
                    }

                }
                else
                {
                    foreach (ControllerConfigurationModel model in _controllerConfigData.GetModelsbyType(CommonData.SysType))
                    {
                        _controllerConfigurationModels.Add(model);
                    }

                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Method to populate controller fixed configuration options
        /// </summary>
        private void PopulateControllerFixedConfigOptions(List<ConfigOption> fixedConfigOptions)
        {
            _controllerFixedConfigOptions.Clear();
            // Receives the same full option list as the selectable populate method and keeps only
            // the non-selectable entries.
            foreach (var fixedVariable in fixedConfigOptions.FindAll(x => x.IsSelectable == false))
            {
                _controllerFixedConfigOptions.Add(fixedVariable);
            }
        }

        /// <summary>
        /// Method to populate controller selectable configuration options
        /// </summary>
        private void PopulateControllerSelectableConfigOptions(List<ConfigOption> selectableConfigOptions)
        {
            try
            {
                ControllerSelectableConfigOptions.Clear();
                // Keeps only options with IsSelectable true, so the fixed and selectable
                // collections never share an entry from the same list.
                foreach (var selectableOption in selectableConfigOptions.FindAll(x => x.IsSelectable == true))
                {
                    // Each option has its own try, so an option that throws is skipped and the
                    // remaining ones are still added.
                    try
                    {
                        // An option without a chosen setting gets the one whose SettingCode equals
                        // its OptionValueCode. Find yields null when nothing matches, so
                        // SelectedSetting can stay null.
                        if (selectableOption.SelectedSetting == null)
                        {
                            selectableOption.SelectedSetting = selectableOption.Settings.ToList().Find(item => item.SettingCode == selectableOption.OptionValueCode);
                        }

                        ControllerSelectableConfigOptions.Add(selectableOption);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                // Filling the options resets the change flag and both buttons, so the freshly
                // loaded options count as unchanged.
                OnSelectableVariablesLoaded();
            }
            catch (Exception ex)
            {
            }
        }
    

        /// <summary>
        /// Method to read the essential user config options 
        /// </summary>
        /// <returns>Configuration list</returns>
        private List<ConfigOption> GetUserConfigOptions()
        {
            //concatenate fixed and selectable configuration lines to send to controller
            return _controllerFixedConfigOptions.Select(fixedVariable => fixedVariable)
                .Union(ControllerSelectableConfigOptions.Select(selectableVariable => selectableVariable)).ToList();
        }

        #region "Public Properties

        /// <summary>
        /// List of controller models from which user can select
        /// </summary>
        public ObservableCollection<ControllerConfigurationModel> ControllerConfigurationModels
        {
            get => _controllerConfigurationModels;
        }

        /// <summary>
        /// Controller fixed configuration options from which user can select
        /// </summary>
        public ObservableCollection<ConfigOption> ControllerFixedConfigOptions
        {
            get => _controllerFixedConfigOptions;
        }

        /// <summary>
        /// Controller selectable configuration options from which user can select
        /// </summary>
        public ObservableCollection<ConfigOption> ControllerSelectableConfigOptions
        {
            get => _controllerSelectableConfigOptions;
            set
            {
                _controllerSelectableConfigOptions = value;
                NotifyPropertyChanged("ControllerSelectableConfigOptions");
            }
        }

        /// <summary>
        /// State of save button
        /// </summary>
        public bool SaveButtonEnable
        {
            get
            {
                return _saveButtonEnable;
            }
            set
            {
                _saveButtonEnable = value;
                NotifyPropertyChanged("SaveButtonEnable");
            }
        }

        /// <summary>
        /// State of send button
        /// </summary>
        public bool SendButtonEnable
        {
            // The send button can be on only while connected and not read-only. For example,
            // setting true while disconnected stores false; setting true while connected and
            // writable stores true.
            get =>_enableSendButton;
            set
            {
                if (value && CommonData.ConnState == ConnectionState.Connected && !ApplicationOptions.IsReadOnly)
                {
                    _enableSendButton = value;
                }
                else
                {
                    _enableSendButton = false;
                }
                NotifyPropertyChanged("SendButtonEnable");
            }
        }

        /// <summary>
        /// selected controller model
        /// </summary>
        public ControllerConfigurationModel SelectedModel
        {
            get => _selectedModel;
            set
            {
                _selectedModel = value;
                NotifyPropertyChanged("SelectedModel");
            }
        }

        /// <summary>
        /// Controller saved model
        /// </summary>
        public string ModelNumber
        {
            get
            {
                return _modelNumber;
            }
            set
            {
                _modelNumber = value;
                NotifyPropertyChanged("ModelNumber");
            }
        }
        
        /// <summary>
        /// Custom configuration name
        /// </summary>
        public string  CustomConfigName
        {
            get
            {
                return _customConfigName;
            }
            set
            {
                _customConfigName = value;
                // Any assignment enables save, including the programmatic ones in LoadInitialData
                // and ConfigModelDoubleTapped; those callers turn save off again afterwards.
                SaveButtonEnable = true;
                NotifyPropertyChanged("CustomConfigName");
            }
        }

        #endregion "Public Properties

        #region "Commands"

        /// <summary>
        /// Command to handle selected variable change
        /// </summary>
        public ICommand SelectableVariableChangedCommand
        {
            // Each read builds a new DelegateCommand around the same handler; the same holds for
            // the two commands below.
            get { return new DelegateCommand(OnSelectableVariableChanged, null); }
        }

        /// <summary>
        /// Command to send configuration to controller
        /// </summary>
        public ICommand SendControllerConfigurationCommand
        {
            get { return new DelegateCommand(OnSendControllerConfiguration, null); }
        }


        /// <summary>
        /// Command to save controller configuration
        /// </summary>
        public ICommand SaveCustomControllerConfigurationCommand
        {
            get { return new DelegateCommand(OnSaveCustomControllerConfiguration, null); }
        }

        /// <summary>
        /// Method to handle selected variable change
        /// </summary>
        public void OnSelectableVariableChanged(object context)
        {
            // Only a change raised while the drop-down is flagged open counts as a user edit: it
            // marks the options changed, enables save and send (send still subject to connection
            // and read-only), and clears the flag.
            if (SelectableVariableDropDwonOpen)
            {
                VairableUpdated = true;
                SaveButtonEnable = true;
                SendButtonEnable = true;
                SelectableVariableDropDwonOpen = false;
            }
        }
        
        /// <summary>
        ///  Method to handle double tapped
        /// </summary>
        public async Task<bool> ConfigModelDoubleTapped(object context)
        {
            // Every path returns false. Exceptions, including a failed cast of context or a null
            // ModelNumber, are caught and ignored.
            try
            {
                //ask user to overwrite changes if any
                if (VairableUpdated)
                {
                    // When the prompt returns 0, the selection goes back to the model named by
                    // ModelNumber and the tapped model is not loaded. ModelNumber "custom"
                    // (compared in lower case) selects nothing instead.
                    var doAction = await _messageBoxService.Show(Common.Resources.MessageResource.MessageBoxTitle,
                    MessageResource.ChangesValidationMessage, IconType.Warning, MessageBoxButtons.YesNo);
                    //user accept and update the model in GUI directly
                    if (doAction == 0)
                    {
                        if (ModelNumber.ToLower() == "custom")
                        {
                            SelectedModel = null;
                        }
                        else
                        {
                            SelectedModel = _controllerConfigurationModels.ToList().Find(x => x.ModelName == this.ModelNumber);
                        }


                        return false;
                    }
                }

                // The tapped item becomes the selection, and its options are looked up by
                // ModelName through _selectedModel, which the setter has just assigned.
                SelectedModel = (ControllerConfigurationModel)context;
                //retrieves selectable and fixed configurations as per selected model
                var result = _controllerConfigData.GetOptions(_selectedModel.ModelName);
                //populate both selectable and fixed in gui 
                Device.BeginInvokeOnMainThread(() =>
                {
                    PopulateControllerSelectableConfigOptions(result);
                    PopulateControllerFixedConfigOptions(result);
                });
                // Setting the name turns save on through the property setter; after the 100 ms
                // delay below it is turned off again, and send is requested on.
                CustomConfigName = _selectedModel.ModelName;
                VairableUpdated = false;
                //hack to diasble save button after loading data
                await Task.Delay(100);
                SaveButtonEnable = false;
                SendButtonEnable = true;
            }
            catch (Exception ex)
            {
            }

            return false;
        }

        /// <summary>
        /// Method to send configuration to controller
        /// </summary>
        private async void OnSendControllerConfiguration(object context)
        {
            // Save is disabled during the send, and its prior state is restored once the write
            // finishes.
            bool tempSaveButtonEnableState = SaveButtonEnable;
            SaveButtonEnable = false;

            ControllerConfigurationModel tempModel = SelectedModel;
            List<ConfigOption> configOptions = this.GetUserConfigOptions();

            // With edits but no selection, the model last read from the controller stands in.
            if (VairableUpdated && tempModel == null)
            {
                tempModel = customModel;
            }

            // The third argument is 0 when options were edited or the model's CfgType is RCO;
            // otherwise it is the model's ModelNumber. For example, an unedited non-RCO model with
            // ModelNumber 101 passes 101.
            var status = await _controllerConfigData.WriteConfiguration(configOptions, tempModel, VairableUpdated ||tempModel.CfgType == (int)ConfigModelType.RCO ? 0 : tempModel.ModelNumber);

            //save config version input
            if (status == StatusCodes.OK || status == StatusCodes.AbortMode)
            {
                if (VairableUpdated || tempModel.CfgType == (int)ConfigModelType.RCO)
                {
                    ModelNumber = "Custom";
                }
                else
                {
                    ModelNumber = tempModel.ModelName;
                }
                // The message joins the success status, the controller success text and, only for
                // non-custom writes, the extra success text, with a newline before each of the
                // last two.
                await _messageBoxService.Show(string.Empty, string.Format("{0}{1}{2}{1}{3}", MessageResource.Status_CTRLConfigSuccess, System.Environment.NewLine, MessageResource.ST_CTRLCfgSuccessMsg, VairableUpdated || tempModel.CfgType == (int)ConfigModelType.RCO ? string.Empty : MessageResource.ST_DCCfgSuccessMsg), IconType.Info, MessageBoxButtons.Ok);
            }
            else
            {
                // On failure, the failure text also goes to the shared communication status.
                CommonData.CommunicationMessage = MessageResource.ST_CTRLCfgFailedMsg;
                await _messageBoxService.Show(string.Empty, MessageResource.ST_CTRLCfgFailedMsg, IconType.Error, MessageBoxButtons.Ok);
            }
            // After a send, whatever the outcome, edits are cleared, send is disabled and the
            // model list is rebuilt only if the system type changed since it was last filled.
            VairableUpdated = false;
            SaveButtonEnable = tempSaveButtonEnableState;
            SendButtonEnable = false;
            if (_oldSysType != CommonData.SysType)
            {
                PopulateControllerConfigurationModels();
            }
        }

        /// <summary>
        /// Called after the selectable options are filled; puts the page into its unchanged state,
        /// with both buttons off and the drop-down flag cleared.
        /// </summary>
        public void OnSelectableVariablesLoaded()
        {
            VairableUpdated = false;
            SaveButtonEnable = false;
            SendButtonEnable = false;
            SelectableVariableDropDwonOpen = false;
        }

        /// <summary>
        /// Method to save controller configuration
        /// </summary>
        private async void OnSaveCustomControllerConfiguration(object context)
        {
            // Remembers the last non-null selection so that a save with nothing selected reuses
            // it.
            if (_selectedModel != null)
            {
                _tempModel = _selectedModel;
            }
            else
            {
                _selectedModel = _tempModel;//error handling

            }
            bool _isRenamed = false;

            // A name already used by a controller configuration stops the save after an error
            // message.
            if (_controllerConfigData.IsControllerConfigNameDuplicate(CustomConfigName))
            {
                await _messageBoxService.Show(string.Empty, MessageResource.ST_CRO_OEM_CFGNameDuplicateMsg, IconType.Error, MessageBoxButtons.Ok);
                return;
            }

            // For a name used by an existing custom configuration, a prompt result of 0 cancels.
            // Any other result saves with the rename flag set.
            if (_controllerConfigData.IsCustomCTRLConfigNameDuplicate(CustomConfigName))
            {
                if (await _messageBoxService.Show(string.Empty, MessageResource.ST_CustomNameDuplicateMsg, IconType.Error, MessageBoxButtons.YesNo) == 0)
                {
                    return;
                }

                _isRenamed = true;

            }

            // The saved options are the fixed and selectable collections combined.
            List<ConfigOption> configOptions = this.GetUserConfigOptions();
            if (await _controllerConfigData.SaveCustomCTRLModel(_selectedModel, configOptions, CustomConfigName, _isRenamed))
            {
                SaveButtonEnable = false;
                VairableUpdated = false;
                await _messageBoxService.Show(string.Empty, MessageResource.ST_CustomConfigSavedSuccessMessage, IconType.Info, MessageBoxButtons.Ok);
            }
            else
            {
                await _messageBoxService.Show(string.Empty, MessageResource.ST_FaildToSaveCustomConfig, IconType.Error, MessageBoxButtons.Ok);
            }

            // The model list is rebuilt after a save attempt, whether it succeeded or failed, but
            // not after the early returns above.
            PopulateControllerConfigurationModels();
        }

        #endregion

        #region "Private methods

        /// <summary>
        /// Method to simulate initial data 
        /// </summary>
        /// <returns>status</returns>
        private async Task<bool> LoadDemoData()
        {

            // Demo mode selects the first listed model, or builds a fixed demo model when the list
            // is empty.
            if (_controllerConfigurationModels?.Count > 0)
            {
                SelectedModel = _controllerConfigurationModels[0];
            }
            else
            {
                SelectedModel = new ControllerConfigurationModel(117,13, 61955, "69NT40-561-955", 34086, 5678, 576, 1056 ,1996, 529, 0, 0, (int)SystemType.Controller);
            }
            // Options come from the selected model's own data rather than from a controller read.
            // The model list is filled afterwards and is skipped if it already has entries.
            var values = _controllerConfigData.GetModelOptions(_selectedModel);
            PopulateControllerSelectableConfigOptions(values);
            PopulateControllerFixedConfigOptions(values);
            PopulateControllerDemoConfigurationModels();
            ModelNumber = "69NT40-571-101";
            return true;
        }

        #endregion "Private methods

        #region "Public methods

        /// <summary>
        /// Method to load controller configuration data
        /// </summary>
        /// <param name="checkPortConnected">Indicates port connected or not</param>
        /// <param name="canShowBusyIndicator">Indicates state of busy indicator</param>
        public async Task<bool> LoadInitialData(bool checkPortConnected = false, bool canShowBusyIndicator = true)
        {
            // Demo mode skips all controller access and returns false.
            if (ApplicationOptions.IsDemoMode)
            {
                await LoadDemoData();
                return false;
            }

            try
            {
                ShowBusyIndicator = canShowBusyIndicator;
                SaveButtonEnable = false;
                // The page-gone check runs before the model list is populated and again after the
                // controller read, so a load that outlives its page stops without changing the
                // options.
                if (IsPageDisappeared)
                {
                    return false;
                }
                PopulateControllerConfigurationModels();
                CommonData.CommunicationMessage = MessageResource.Status_LoadingApplicationData;
                ControllerConfigurationModel model = null;
                CommonData.CommunicationMessage = MessageResource.Status_RetrievingData;
                // The read is started with a null model, and both the current model and its
                // options come from the response.
                ReadCurrentModelResponse response = await _controllerConfigData.ReadCurrentModel(model);
                if (IsPageDisappeared)
                    return false;

                List<ConfigOption> retriveResponse = response.ConfigOptions;
                model = response.Model;

                // A null model in the response throws here. The catch below hides the busy
                // indicator and shows the exception message.
                ModelNumber = model.ModelName;
                // Both the saved model number and the editable name start as the controller's
                // model name; the name's setter enables save, so it is switched off again right
                // after.
                CustomConfigName = model.ModelName;
                SaveButtonEnable = false;
                customModel = model;
                // Assigns SelectedModel, and so raises its change notification, only when the read
                // model is a different instance.
                if (model != SelectedModel)
                {
                    SelectedModel = model;

                }


                // Options read from the controller are always loaded.
                PopulateControllerSelectableConfigOptions(retriveResponse);
                PopulateControllerFixedConfigOptions(retriveResponse);

                if (canShowBusyIndicator)
                {
                    bool displayNotConnectedMessage = false;
                    if (checkPortConnected)
                    {
                        // With checkPortConnected set, the status bar and a message box report
                        // that the selected port is unavailable.
                        CommonData.CommunicationMessage = MessageResource.PO_SelectedComportNotAvailableStatusbarMessage;
                        await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.PO_SelectedComportNotAvailableMessage, IconType.Info, MessageBoxButtons.Ok);
                        if (displayNotConnectedMessage)
                        {
                            displayNotConnectedMessage = false;
                        }
                    }

                    //if connection is not successful display the message
                    if (displayNotConnectedMessage)
                    {
                        if (CommonData.ConnState == ConnectionState.Disconnected || CommonData.ConnState == ConnectionState.Connecting)
                        {
                            await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.Status_UnableToConnected, IconType.None, MessageBoxButtons.Ok);
                            //set the status message
                            CommonData.CommunicationMessage = MessageResource.Status_UnableToConnected;
                        }
                        else
                        {
                            CommonData.CommunicationMessage = MessageResource.Status_SuccessfullyConnected;
                        }
                    }
                }
                // Loaded data starts unchanged with send off. Save is switched off again after a
                // 100 ms delay because the name setter above enabled it.
                VairableUpdated = false;
                SendButtonEnable = false;

                //hack to diasble save button after loading data
                await Task.Delay(100);

                SaveButtonEnable = false;
                ShowBusyIndicator = false;
            }
            catch (Exception ex)
            {
                // The busy indicator is always cleared on failure, but the error is shown only
                // when the caller allowed the busy indicator.
                ShowBusyIndicator = false;
                if (canShowBusyIndicator)
                    await _messageBoxService.Show(MessageResource.MessageBoxTitle, ex.Message, IconType.Error, MessageBoxButtons.Ok);
            }
            // Every path through this method returns false.
            return false;
        }

        /// <summary>
        /// Method to refresh the controller configuration data
        /// </summary>
        public async Task<bool> RefreshData()
        {
            // Reloads with the busy indicator and without the port message, and reports true
            // whatever the load did.
            await LoadInitialData(false, true);
            return true;
        }

        #endregion        
    }


}
