/*
 * Edits the ISO trip header stored on the recorder. LoadInitialData refreshes the system type and
 * enables controls only when connected and not read-only. It then reads the header and clears
 * ContentChanged so that loaded values do not count as edits. Sending writes the header and
 * reports success, a length overflow or a failure; only a plain failure marks the content as
 * changed again. The back and refresh actions both ask for confirmation while ContentChanged is
 * set.
 */
using System;
using System.Windows.Input;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using DravoVio.OnlineServices;

namespace DravoVio.BaseViewModelCode
{
    public class ISOTripHeaderViewModelBase : ViewModelBase
    {
        #region Constructor
        public ISOTripHeaderViewModelBase(IMessageBoxService messageBoxService)
        {
            _messageService = messageBoxService;
            _iSOTripHeader = new ISOTripHeader();
            // Read-only state is captured here and read again on every load.
            IsReadOnly = ApplicationOptions.IsReadOnly;
        }
        #endregion

        IMessageBoxService _messageService;

        private bool _enableAllControls;

        public bool EnableAllControls
        {
            get
            {
                return _enableAllControls;
            }
            set
            {
                _enableAllControls = value;
                NotifyPropertyChanged("EnableAllControls");
            }
        }

        private bool _isReadOnly;
        public bool IsReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                _isReadOnly = value;
                NotifyPropertyChanged("IsReadOnly");
            }
        }

        /// <summary>
        /// The method has no exception handling and always returns true.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> LoadInitialData(bool checkPortConnected = false, bool displayNotConnectedMessage = false)
        {
            IsReadOnly = ApplicationOptions.IsReadOnly;
            this.ShowBusyIndicator = true;

            // Controls are disabled first and re-enabled only when connected and not read-only. A
            // disconnected or read-only session therefore always ends with them disabled.
            this.EnableAllControls = false;

            await DravoVio.OnlineServices.MLControllerInfo.RefreshSystemType();
            if (CommonData.ConnState == ConnectionState.Connected && ApplicationOptions.IsReadOnly == false)
            {
                this.EnableAllControls = true;
            }

            await _iSOTripHeader.ReadFromDataCorder();
            // Cleared after the read so that freshly loaded values are not treated as unsaved
            // changes.
            _iSOTripHeader.ContentChanged = false;


            if (displayNotConnectedMessage)
            {
                // Only NotConnected and NoPorts are reported as failures. Every other connection
                // state sets the connected status text.
                if (CommonData.ConnState == ConnectionState.NotConnected || CommonData.ConnState == ConnectionState.NoPorts)
                {
                    await _messageService.Show(MessageResource.MessageBoxTitle, MessageResource.Status_UnableToConnected, IconType.Error);
                    CommonData.CommunicationMessage = MessageResource.Status_UnableToConnected;
                }
                else
                {
                    CommonData.CommunicationMessage = MessageResource.Status_SuccessfullyConnected;
                }
            }

            this.ShowBusyIndicator = false;

            return true;

        }


        /// <summary>
        /// ISOTripHEader Property model instance
        /// </summary>
        public ISOTripHeader ISOTripHeader
        {
            get
            {
                return _iSOTripHeader;
            }
            set
            {
                _iSOTripHeader = value;
            }
        }

        ISOTripHeader _iSOTripHeader;

        /// <summary>
        /// Command used to Send ISO Trip Header information to Data Corder when the Send button is pressed.
        /// </summary>
        public ICommand SendCommand
        {
            get
            {
                // Each read of this property builds a new DelegateCommand.
                return new DelegateCommand(OnSendCommand);
            }
        }

        /// <summary>
        /// Send ISO Trip Header information to Data Corder when the Send button is pressed.
        /// </summary>        
        private async void OnSendCommand(object context)
        {
            // Cleared before the write. It is set back to true only in the generic failure branch,
            // so after a length overflow no unsaved-changes prompt appears.
            _iSOTripHeader.ContentChanged = false;
            if (await _iSOTripHeader.WriteDataCorder())
            {
                await _messageService.Show(MessageResource.MessageBoxTitle, MessageResource.ISOHeaderSentSuccessMessage, IconType.Error, MessageBoxButtons.OK);
            }
            else if (_iSOTripHeader.ISOHeaderOffBy > 0)
            {
                // This branch is taken when the write fails and ISOHeaderOffBy is positive.
                await _messageService.Show(MessageResource.MessageBoxTitle, MessageResource.ISOHeaderLenghtExceededMessage, IconType.Error, MessageBoxButtons.OK);
            }
            else
            {
                await _messageService.Show(MessageResource.MessageBoxTitle, MessageResource.UnableToSendISOHeaderMesseage, IconType.Error, MessageBoxButtons.OK);
                _iSOTripHeader.ContentChanged = true;
            }

        }

        public async System.Threading.Tasks.Task<bool> OnBackCommand()
        {
            var rv = true;

            // The prompt appears only while ContentChanged is set. The method returns false only
            // when the dialog result is 1.
            if (_iSOTripHeader.ContentChanged)
            {
                int rtnValue = await _messageService.Show(MessageResource.MessageBoxTitle, MessageResource.ChangesValidationMessage, IconType.Error, MessageBoxButtons.YesNo);
                if (rtnValue == 1)
                {
                    rv = false;

                }
            }

            return rv;

        }

        /// <summary>
        /// Returns false without reloading when there are unsaved changes and the dialog result is
        /// 1. Otherwise it reloads with no connection check and no connection message, then returns
        /// true.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> ISOTripHeaderViewWindowRefresh()
        {
            if (_iSOTripHeader.ContentChanged)
            {
                int rtnValue = await _messageService.Show(MessageResource.MessageBoxTitle, MessageResource.ChangesValidationMessage, IconType.Error, MessageBoxButtons.YesNo);
                if (rtnValue == 1)
                {
                    return false;
                }
            }
           
            this.ShowBusyIndicator = true;
            await LoadInitialData(false,false);

            this.ShowBusyIndicator = false;

            return true;

        }
    }
}
