/*
 * Page that uses a LaunchPadViewModel as its binding context and, when shown, may send the user to
 * the device Wi-Fi settings. When it appears with settings not yet opened, no controller or access
 * point connection, no connection attempt under way and a stored password, it asks the platform
 * Wi-Fi service for connection status. If not connected, it shows an info message, sets the
 * settings flag and invokes the settings callback.
 */
using System;
using DravoVio.CommonInterfaces;
using DravoVio.OnlineServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DravoVio.ViewModel;
using DravoVio.Common;
using DravoVio.Common.Resources;

namespace DravoVio.View
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LaunchPad : ContentPage
    {
        IScanWifi scanWifiInstance;
        IMessageBoxService _messageBoxService;

        LaunchPadViewModel LaunchPadView;

        public LaunchPad()
        {
            InitializeComponent();
            LaunchPadView = new LaunchPadViewModel();
            BindingContext = LaunchPadView;
            scanWifiInstance = DependencyService.Get<IScanWifi>();

            _messageBoxService = DependencyService.Get<IMessageBoxService>();
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {

        }

        protected async override void OnAppearing() {

            // check only first time
            if (!ControllerManager.Instance.IsSettingsPageOpened
                && !ApplicationOptions.IsConnectedToController
                && !ControllerManager.Instance.IsConnectedToAccessPoint
                && !ControllerManager.Instance.IsInProcessOfConnecting
                && !string.IsNullOrWhiteSpace (ApplicationOptions.Password)){
                
                if (! await scanWifiInstance.GetWifiConnectionStatus()){
                    // If no message box service is registered, the message is skipped but settings
                    // still open.
                    if (_messageBoxService != null){
                        await _messageBoxService.Show(
                            MessageResource.MessageBoxTitle, 
                            "Unable to Connect Wi-Fi Access point. Opening Device Settings", 
                            Common.IconType.INFO
                        ); 
                    }
                    // Set before opening settings, so later appearances skip this check while the
                    // flag stays set.
                    ControllerManager.Instance.IsSettingsPageOpened = true;
                    ControllerManager.Instance.OpenWiFiSettings?.Invoke ();
                }
            }
            // Runs on every appearance, whatever the Wi-Fi check did.
            LaunchPadView.Appearing();
        }
}
}
