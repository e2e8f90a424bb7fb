/*
 * Runs probe calibration selection and keeps its data refreshed. SetCalibration clears the four
 * mode flags, sets the one matching the chosen calibration type, and loads or filters the probe
 * list for that mode. A timer whose callback calls LoadData drives reloading, together with
 * MessagingCenter subscriptions for Wi-Fi and container state. OnPageAppear subscribes to those
 * messages, while OnPageDisappear stops the timer and unsubscribes, so the two are meant to be
 * called in pairs. On iOS the same two methods are also registered as the app's resume and sleep
 * callbacks.
 */
using System.Linq;
using System.Threading.Tasks;
using DravoVio.BaseViewModelCode;
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using DravoVio.OnlineServices;
using DravoVio.OnlineServices.ProbeCalibration;

namespace DravoVio.ViewModel
{
    public class ProbeCalibrationViewModel : ProbeCalibrationBaseViewModel
    {
        IMessageBoxService messageService;
        CalibrationMode selectedCalibratedItem;
        public ProbeCalibrationViewModel(IMessageBoxService messageBoxService) : base(messageBoxService)
        {
            messageService = messageBoxService;
            // The timer is created with an interval of 30000 and SyncTimerCallback as its
            // callback; it is not started here.
            _timer = new TimerWrapper(30000d, SyncTimerCallback);
            if (Xamarin.Forms.Device.RuntimePlatform == "iOS")
            {
                App.SetOnSleepCallback(OnPageDisappear);
                App.SetOnResumeCallback(OnPageAppear);
            }
        }

        /// <summary>
        /// Setting the item only stores it and raises the change; applying the selection happens in
        /// SetCalibration.
        /// </summary>
        public override CalibrationMode SelectedCalibrationItem
        {
            get => selectedCalibratedItem;
            set
            {
                selectedCalibratedItem = value;
                NotifyPropertyChanged("SelectedCalibrationItem");
            }
        }

        public async override Task SetCalibration(CalibrationMode value)
        {
            // A null selection changes nothing, leaving the flags, list and Send state as they
            // were.
            if (value != null)
            {
                // All four flags are cleared first so at most one is set. An unrecognised type
                // leaves all of them false, which hides the ice bath temperature.
                IsSupplySelected = false;
                IsAutoSelected = false;
                IsExternalSelected = false;
                IsReturnSelected = false;
                if (value.CalibrationType == "Calibrate Supply Sensors")
                {
                    ShowBusyIndicator = true;
                    IsSupplySelected = true;
                    GetSupplySensorsData();
                    ShowBusyIndicator = false;

                }
                else if (value.CalibrationType == "Calibrate Return Sensors")
                {
                    IsReturnSelected = true;
                    GetReturnSensorsData();
                }
                else if (value.CalibrationType == "Auto")
                {
                    IsAutoSelected = true;
                    // On the initial load the list is left as it is. Afterwards it is rebuilt from
                    // CalibrationDataInstance, or left unchanged if that is null.
                    if (!InitialLoad)
                    {
                        ShowBusyIndicator = true;
                        if (CalibrationDataInstance != null)
                        {
                            ProbeDataCollection.Clear();
                            // Auto and External list only the USDA and cargo probes, not the
                            // supply and return ones, sorted by position.
                            foreach (var item in CalibrationDataInstance.Probes
                                .Where(item => (item.Position != ProbePosition.RRS) && (item.Position != ProbePosition.SRS) && (item.Position != ProbePosition.RTS) && (item.Position != ProbePosition.STS))
                                .OrderBy(x => x.Position).ToList<ProbeModel>())
                            {
                                ProbeDataCollection.Add(item);
                            }
                        }
                        ShowBusyIndicator = false;
                    }
                    // The ice bath message is shown only on the initial load while connected. It
                    // is awaited before the visibility and Send flags below are set.
                    if (IsConnected && InitialLoad)
                    {
                        await messageService.Show("Information", Common.Resources.MessageResource.PB_ICEBathMessage, Common.IconType.Warning);
                    }
                }
                else if (value.CalibrationType == "External")
                {
                    IsExternalSelected = true;
                    if (!InitialLoad)
                    {
                        if (CalibrationDataInstance != null)
                        {
                            ProbeDataCollection.Clear();
                            foreach (var item in CalibrationDataInstance.Probes
                                .Where(item => (item.Position != ProbePosition.RRS) && (item.Position != ProbePosition.SRS) && (item.Position != ProbePosition.RTS) && (item.Position != ProbePosition.STS))
                                .OrderBy(x => x.Position).ToList<ProbeModel>())
                            {
                                ProbeDataCollection.Add(item);
                            }
                        }
                    }
                }


                // Of the recognised modes, External is the only one without an ice bath
                // temperature.
                if (IsSupplySelected || IsReturnSelected || IsAutoSelected)
                    IsIceBathTempVisible = true;
                else
                    IsIceBathTempVisible = false;
                // Every non-null selection disables Send.
                IsSendEnabled = false;
            }
        }

        public async void OnPageAppear()
        {
            isPageDisappeared = false;
            Xamarin.Forms.MessagingCenter.Subscribe<object, string>(this, "WifiStateChanged", WifiStateChangedEvent);
            Xamarin.Forms.MessagingCenter.Subscribe<ControllerManager, string>(this, "ContainerState", ContainerStateChanged);
        }

        public void OnPageDisappear()
        {
            _timer?.Stop();
            isPageDisappeared = true;
            Xamarin.Forms.MessagingCenter.Unsubscribe<object, string>(this, "WifiStateChanged");
            Xamarin.Forms.MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");
        }

        private async void SyncTimerCallback()
        {
            // The timer is stopped before LoadData, so it is not left running while the reload is
            // in progress.
            _timer?.Stop();
            await LoadData();
        }

        void WifiStateChangedEvent(object sender, string state)
        {
            // Only the exact strings 'Disabled' and 'Enabled' are acted on. Enabled clears the
            // flag but neither starts the timer nor reloads.
            if (state == "Disabled")
            {
                isTimerTurnedOff = true;
                _timer?.Stop();
                return;
            }
            else if (state == "Enabled")
            {
                isTimerTurnedOff = false;
            }
        }

        private async void ContainerStateChanged(object sender, string state)
        {
            // A null, empty or whitespace state stops refreshing. Any other state clears the flag
            // and reloads at once.
            if (string.IsNullOrWhiteSpace(state) == true)
            {
                _timer?.Stop();
                isTimerTurnedOff = true;
                return;
            }
            isTimerTurnedOff = false;
            await this.LoadData();
        }
    }
}
