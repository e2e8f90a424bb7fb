using Telvovel.DataLinePhone.ViewModels;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.OnlineServices;

using Plugin.Connectivity;

using System;

using Xamarin.Forms;


namespace Telvovel.DataLinePhone.Views
{
    /// <summary>
    /// Main Page
    /// </summary>
    public partial class MainPage : MasterDetailPage
    {
        /// <summary>
        /// Constructor
        /// Initializes whatever necessary, subscribes to wifi and container state change messages
        /// </summary>
        public MainPage()
        {
            this.InitializeComponent();
            this.MasterBehavior = MasterBehavior.SplitOnPortrait;
            // Any sender may post "WifiStateChanged"; only "ContainerState" is limited to
            // ControllerManager senders.
            MessagingCenter.Subscribe<object, string>(this, "WifiStateChanged", WifiStateChangedEvent);
            MessagingCenter.Subscribe<ControllerManager, string>(this, "ContainerState", ContainerStateChanged);

            // Toolbar items are built once from the stored state; later changes arrive only
            // through the two messages.
            bool connectionState = ApplicationOptions.IsConnectedToController;

            string imageState = (connectionState) ? "icon_wifi_signal_on.png" : "icon_wifi_signal_off.png";
            ConnectionStatusTbItem = new ToolbarItem()
            {
                Text = (connectionState) ? "Connected" : "Disconnected",
                Icon = imageState,
                Order = ToolbarItemOrder.Primary,
                Priority = 2
            };
            this.ToolbarItems.Add(ConnectionStatusTbItem);

            // The container item shows the stored user name only while connected and non-empty,
            // else "Not Connected".
            string itemName = (connectionState) ?
                String.IsNullOrEmpty(ApplicationOptions.UserName) ? "Not Connected" : ApplicationOptions.UserName :
                    "Not Connected";

            ContainerInfoItem = new ToolbarItem()
            {
                Text = itemName,
                Order = ToolbarItemOrder.Primary,
                Priority = 0
            };

            this.ToolbarItems.Add(ContainerInfoItem);
        }

        /// <summary>
        /// Gets/sets connection status toolbar item
        /// </summary>
        public ToolbarItem ConnectionStatusTbItem { get; set; }

        /// <summary>
        /// Gets/sets container id toolbar item
        /// </summary>
        public ToolbarItem ContainerInfoItem { get; set; }


        /// <summary>
        /// Message handler for wifi state changes
        /// Disconnect message causes container id and connection to be set to NotConnected
        /// </summary>
        /// <param name="sender">Not used</param>
        /// <param name="state">Connection state</param>
        private void WifiStateChangedEvent(object sender, string state)
        {
            // Only "Disabled" is acted on; other Wi-Fi states leave the toolbar alone until a
            // container message arrives.
            if (state == "Disabled")
            {
                // An empty id is the disconnected signal, so a Wi-Fi drop reuses the same reset
                // path.
                ContainerStateChanged(null, string.Empty);
            }
        }

        /// <summary>
        /// Message handler for container state changes
        /// Disconnect message causes container id and connection to be set to NotConnected
        /// </summary>
        /// <param name="sender">Calling controller manager</param>
        /// <param name="containerId">Container id</param>
        private void ContainerStateChanged(object sender, string containerId)
        {
            string wifiImageSource = "icon_wifi_signal_on.png";
            string wifiStatusText = "Connected";

            // Null, empty or whitespace ids all mean disconnected, so they never show as a blank
            // container name.
            if (string.IsNullOrWhiteSpace(containerId))
            {
                containerId = "Not Connected";
                wifiImageSource = "icon_wifi_signal_off.png";
                wifiStatusText = "Disconnected";
            }

            // Messages may arrive off the UI thread, and toolbar items must be changed on the main
            // thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                ContainerInfoItem.Text = containerId;
                ConnectionStatusTbItem.Icon = wifiImageSource;
                ConnectionStatusTbItem.Text = wifiStatusText;
            });
        }

        /// <summary>
        /// Sets the container id and connections status to DEMO123456Z and connected.
        /// </summary>
        public void InitializeDemoMode()
        {
            // Unsubscribing first stops real Wi-Fi or container messages from overwriting the demo
            // values; nothing here subscribes again.
            MessagingCenter.Unsubscribe<object, string>(this, "WifiStateChanged");
            MessagingCenter.Unsubscribe<ControllerManager, string>(this, "ContainerState");

            string wifiImageSource = "icon_wifi_signal_on.png";
            string wifiStatusText = "Connected";
            string containerId = "DEMO123456Z";

            Device.BeginInvokeOnMainThread(() =>
            {
                ContainerInfoItem.Text = containerId;
                ConnectionStatusTbItem.Icon = wifiImageSource;
                ConnectionStatusTbItem.Text = wifiStatusText;
            });
        }
    }
}
