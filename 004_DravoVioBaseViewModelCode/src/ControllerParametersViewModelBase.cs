/*
 * Loads controller parameters, shows the visible ones in a bound collection, tracks when the user
 * edits one, and writes the set back to the device. LoadIntialData is the entry point. On the
 * first load it creates a ControllerParams instance and initializes its static data. In demo mode
 * it fills the list from demo data, using Values and Units from
 * ControllerParams.ControlerParameters. When connected, it reads from the device and repopulates.
 * An edit enables the send button only while ContrlParamsDropDownOpen is set. Sending writes
 * through the same ControllerParams instance, so a load must have run first. Progress and errors
 * are reported through the shared CommonData.CommunicationMessage status text.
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
using DravoVio.OnlineServices;
using DravoVio.OnlineServices.ControllerParams;
using DravoVio.Utilities;
using Xamarin.Forms;

namespace DravoVio.BaseViewModelCode
{
    public class ControllerParametersViewModelBase : ViewModelBase
    {


        #region Constructor

        /// <summary>
        /// Both commands are bound to private handlers here. _initialLoad is forced to true so that
        /// the first LoadIntialData call creates _objControllerParams.
        /// </summary>
        public ControllerParametersViewModelBase(IMessageBoxService messageBoxService)
        {
            _messageBoxService = messageBoxService;
            _controllerParameters = new ObservableCollection<ControllerParameter>();
            sendCommand = new DelegateCommand(SendControllerParametersInformation);
            parametersChangedCommand = new DelegateCommand(OnControllerParamVariableChanged);
            _initialLoad = true;
        }



        #endregion

        /// <summary>
        /// Shows every prompt in this class: success, error, not-connected and unsaved-changes
        /// dialogs.
        /// </summary>
        IMessageBoxService _messageBoxService;

        #region Properties

        /// <summary>
        /// List used in Table item source
        /// </summary>
        public ObservableCollection<ControllerParameter> ControllerParametersList
        {
            get
            {
                return _controllerParameters;
            }
            set
            {
                _controllerParameters = value;
                NotifyPropertyChanged("ControllerParametersList");
            }
        }

        /// <summary>
        /// Maximum rows in the view
        /// </summary>
        public int MaxRows
        {
            get
            {
                return maxRows;
            }
            set
            {
                maxRows = value;
                NotifyPropertyChanged("MaxRows");
            }
        }

        public ParamValue NewValue
        {
            get
            {
                return newValue;
            }
            set
            {
                newValue = value;
                NotifyPropertyChanged("NewValue");
            }
        }

        public bool ControllerParametersSendButtonEnabled
        {
            get
            {
                return _controllerParametersSendButtonEnabled;
            }
            set
            {
                // A true value is kept only while connected and not read-only; any other case
                // stores false. For example, setting true while disconnected leaves the button
                // disabled, though the change notification is still raised. The single & still
                // combines plain bools, so the result matches &&.
                if (value == true & CommonData.ConnState == ConnectionState.Connected && !ApplicationOptions.IsReadOnly)
                {
                    _controllerParametersSendButtonEnabled = value;
                }
                else
                {
                    _controllerParametersSendButtonEnabled = false;
                }
                NotifyPropertyChanged("ControllerParametersSendButtonEnabled");
            }
        }

        /// <summary>
        /// Set after each connected load to the number of visible rows, with no change
        /// notification.
        /// </summary>
        public int RowsLoaded
        {
            get
            {
                return rowsLoaded;
            }
            set
            {
                rowsLoaded = value;
            }
        }

        public bool InitialLoad
        {
            get
            {
                return _initialLoad;
            }
            set
            {
                _initialLoad = value;
                NotifyPropertyChanged("InitialLoad");
            }
        }

        #endregion


        #region Commands - Gettters

        /// <summary>
        /// Send all the updated controller parameters to DataCORDER
        /// </summary>
        public ICommand SendControllerParametersCommand
        {
            get
            {
                return sendCommand;
            }
        }

        /// <summary>
        /// Marks the controller parameters as changed
        /// </summary>
        public ICommand ControllerParamsChangedCommand
        {
            get
            {
                return parametersChangedCommand;
            }
        }


        #endregion


        #region Button Click Events

        /// <summary>
        /// This runs as async void from the command, so every exception has to be caught here. If
        /// RefreshSystemType returns false, nothing is written, no dialog appears and the status
        /// text is left as it was.
        /// </summary>
        private async void SendControllerParametersInformation(object context)
        {
            try
            {
                if (await MLControllerInfo.RefreshSystemType())
                {
                    // The write goes through the instance created by LoadIntialData, which must
                    // have run before this command.
                    if (await _objControllerParams.Write())
                    {
                        await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.CP_ControllerParametersSendSuccessMessage, IconType.Information);

                        // The send button and the update flag are cleared only on success. After a
                        // failed write the button stays enabled so the user can retry.
                        this.ControllerParametersSendButtonEnabled = false;
                        CntrlParamVarUpdated = false;
                    }
                    else
                    {
                        await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.CP_ControllerParametersErrorMessage, IconType.Error);
                    }
                    // Clear the communcation message
                    CommonData.CommunicationMessage = string.Empty;
                }
            }
            catch (CCNException cCNException)
            {
                MessageLogger.HandleException(cCNException, LoggingType.All);
                CommonData.CommunicationMessage = MessageResource.CP_CCNErrorWrittingCPInfoMessage;
            }
            catch (Exception exUnknown)
            {
                // Log the exception
                MessageLogger.HandleException(exUnknown, LoggingType.All);

                // Update the status window
                CommonData.CommunicationMessage = MessageResource.CP_ControllerParametersErrorMessage;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Parses the Controller Parameters and assigns their values to the items src list
        /// </summary>
        private void PopulateControllerParameters(List<ControllerParameter> parameters)
        {

            try
            {

                // Both branches clear the list, add only visible parameters, and then reset the
                // edit flags. On iOS each Add has its own try, so a parameter whose Add throws is
                // skipped and the rest are still added.
                if (Device.RuntimePlatform == Device.Android || Device.RuntimePlatform == Device.iOS)
                {
                    _controllerParameters.Clear();
                    // FindAll builds a new list, so parameters with IsVisible false stay in the
                    // source list and are only left out of the bound collection.
                    IList<ControllerParameter> Params = parameters.FindAll(x => x.IsVisible);


                    foreach (var p in Params)
                    {
                        if (Device.RuntimePlatform == Device.iOS)
                        {
                            try
                            {
                                _controllerParameters.Add(p);
                            }
                            catch (Exception)
                            {

                            }
                        }
                        else
                            _controllerParameters.Add(p);
                    }

                    // Resets the send button and edit flags so that freshly loaded values do not
                    // count as unsaved changes.
                    OnControllerParamsVariablesLoaded();
                }
                else
                {
                    _controllerParameters.Clear();
                    foreach (var p in parameters.FindAll(x => x.IsVisible))
                    {
                        _controllerParameters.Add(p);
                    }
                    OnControllerParamsVariablesLoaded();

                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// A change counts only while ContrlParamsDropDownOpen is set. That flag is cleared here,
        /// so it must be set again before the next change can enable sending.
        /// </summary>
        public void OnControllerParamVariableChanged(object context)
        {
            if (ContrlParamsDropDownOpen)
            {
                ControllerParametersSendButtonEnabled = true;
                CntrlParamVarUpdated = true;
                ContrlParamsDropDownOpen = false;
            }

        }

        /// <summary>
        /// Puts the view back into its unedited state: send disabled, dropdown flag and update flag
        /// cleared.
        /// </summary>
        public void OnControllerParamsVariablesLoaded()
        {
            ControllerParametersSendButtonEnabled = false;
            ContrlParamsDropDownOpen = false;
            CntrlParamVarUpdated = false;
        }

        /// <summary>
        /// Loads all the controller parameters
        /// </summary>
        public async Task<bool> LoadIntialData(bool closeIfNotConnected, bool canShowBusyIndicator = true)
        {

            // The method returns false on every path. Whatever route it takes, the finally block
            // disables sending and clears the update flag.
            try
            {
                // Stops before any work if the page has already gone away. The same check is
                // repeated after each awaited step below.
                if (IsPageDisappeared)
                    return false;

                if (canShowBusyIndicator)
                {
                    // The not-connected dialog appears only when canShowBusyIndicator and
                    // closeIfNotConnected are both true. Loading still carries on after it is
                    // dismissed.
                    if (closeIfNotConnected && CommonData.ConnState != ConnectionState.Connected)
                    {

                        await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.ST_NoCTRLParamsMsg, IconType.Information);
                    }
                }

                CommonData.CommunicationMessage = MessageResource.Status_LoadingApplicationData;
                // Only the first load creates ControllerParams and runs its static initializers;
                // later loads reuse them.
                if (_initialLoad)
                {
                    _objControllerParams = new ControllerParams();
                    ControllerParams.InitializeDependencies();
                    ControllerParams.InitializeParam();

                }

                // Demo mode returns before _initialLoad is cleared. Each demo load therefore
                // creates and initializes ControllerParams again.
                if (ApplicationOptions.IsDemoMode)
                {
                    if (this.InitialLoad)
                    {
                        this.ShowBusyIndicator = true;
                    }
                    _contParameters = ControllerParams.ControlerParameters;

                    try
                    {
                        List<ControllerParameter> demoCntrlParams = DravoVio.OnlineServices.DemoMode.ControllerParametersDemoData.INSTANCE.GetControllerParameters();
                        foreach (var item in demoCntrlParams)
                        {
                            // Each demo item takes Values and Units from the parameter with the
                            // same AttributeId. Demo items with no match keep their own values.
                            var cntrlParamDetails = _contParameters.FirstOrDefault(x => x.AttributeId == item.AttributeId);

                            if (cntrlParamDetails != null)
                            {
                                item.Values = cntrlParamDetails.Values;
                                item.Units = cntrlParamDetails.Units;
                            }

                        }
                        ControllerParametersList = new ObservableCollection<ControllerParameter>(demoCntrlParams);
                        // Written to the field directly, so no MaxRows notification is raised.
                        maxRows = _contParameters.Count;
                    }
                    catch (Exception)
                    {

                    }
                    this.ShowBusyIndicator = false;
                    return false;
                }
                if (IsPageDisappeared)
                    return false;

                // When not connected and not in demo mode, the list is left unchanged, but
                // _initialLoad is still cleared.
                if (CommonData.ConnState == ConnectionState.Connected)
                {
                    _contParameters = ControllerParams.ControlerParameters;
                    CommonData.CommunicationMessage = MessageResource.Status_RetrievingData;
                    // A failed read only invokes UpdateReattemptCounter, if one is assigned. The
                    // list is then populated from the parameters as they stand.
                    if (!await _objControllerParams.Read())
                    {
                        UpdateReattemptCounter?.Invoke();

                    }

                    if (IsPageDisappeared)
                        return false;


                    PopulateControllerParameters(_contParameters);

                    // MaxRows counts all parameters, while RowsLoaded counts only visible ones.
                    // For example, 40 parameters with 32 visible give MaxRows 40 and RowsLoaded
                    // 32.
                    maxRows = _contParameters.Count;

                    RowsLoaded = this.ControllerParametersList.Count;

                }

                _initialLoad = false;
            }
            catch (CCNException cCNException)
            {
                MessageLogger.HandleException(cCNException, LoggingType.All);
                CommonData.CommunicationMessage = MessageResource.CP_CCNErrorinitializingContainerInfoMessage;
            }
            catch (Exception exUnknown)
            {
                // Log the exception
                MessageLogger.HandleException(exUnknown, LoggingType.All);

                // Update the status window
                CommonData.CommunicationMessage = MessageResource.CP_UnknownErrorinitializingContainerInfoMessage;
            }
            finally
            {
                // Runs after the early returns too, so every load ends with sending disabled.
                this.ControllerParametersSendButtonEnabled = false;
                this.CntrlParamVarUpdated = false;
                
            }

            return false;
        }

        /// <summary>
        /// Reloads without the not-connected dialog, and returns true whatever the load did.
        /// </summary>
        public async Task<bool> RefreshCntrlParamsData()
        {
            await LoadIntialData(false);

            return true;

        }

        public async Task<bool> OnCntrlParamsBackCommand()
        {
            var rv = true;
            // Unsaved changes are inferred from the send button being enabled. The method returns
            // false only when the dialog result is 1, and true otherwise.
            if (this.ControllerParametersSendButtonEnabled)
            {
                int rtnValue = await _messageBoxService.Show(MessageResource.MessageBoxTitle, MessageResource.ChangesValidationMessage, IconType.Error, MessageBoxButtons.YesNo);
                if (rtnValue == 1)
                {
                    rv = false;

                }
            }
            return rv;


        }

        #endregion

        #region Fields

        /// <summary>
        /// Created by LoadIntialData on the first load and used later by the send handler for
        /// Write.
        /// </summary>
        private ControllerParams _objControllerParams;

        /// <summary>
        /// List of Controller Parameters
        /// </summary>
        List<ControllerParameter> _contParameters;



        /// <summary>
        /// List of visible Controller Parameters shown in the view
        /// </summary>
        ObservableCollection<ControllerParameter> _controllerParameters;

        /// <summary>
        /// Boolean property to indicate if Controller Parameters were updated
        /// </summary>
        public bool CntrlParamVarUpdated = false;

        /// <summary>
        /// Flag for the send button
        /// </summary>
        bool _controllerParametersSendButtonEnabled;

        /// <summary>
        /// Command for sending updated parameters.
        /// </summary>
        ICommand sendCommand;
        ICommand parametersChangedCommand;
        /// <summary>
        /// The constructor overwrites this with true.
        /// </summary>
        bool _initialLoad = false;

        /// <summary>
        /// Flag to indicate Controller Parameters DropDown has been opened
        /// </summary>
        public bool ContrlParamsDropDownOpen = false;


        /// <summary>
        /// Written directly by LoadIntialData, bypassing the MaxRows notification.
        /// </summary>
        int maxRows;
        int rowsLoaded;
        ParamValue newValue;
        #endregion
    }
}
