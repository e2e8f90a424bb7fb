/*
 * Shows controller status as a coloured ellipse for the connection state and a label for the
 * controller software version. Each instance subscribes to three static CommonData events through
 * handlers that hold it only weakly. Connection-state events are mapped to a ConnectionImage
 * value, which the ContConnectionImage setter turns into an ellipse colour. Version events write
 * straight into the version label. PopulateStatusBar is called separately and asks
 * MLControllerInfo to refresh the system type.
 */
using DravoVio.Common;
using DravoVio.OnlineServices;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DravoVio.UserControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class StatusUserControl : StackLayout
    {
        private bool _doNotShowDataCorderVersion=false;

        public StatusUserControl()
        {
            InitializeComponent();
            // Handlers hook static CommonData events through a weak reference, so CommonData does not
            // keep the instance alive; each handler unhooks itself once the instance has been collected.
            var self = new WeakReference<StatusUserControl>(this);
            // These local functions capture only the weak reference, not the instance. A collected
            // instance is unhooked the next time its event fires, not before.
            void OnConnectionStateChanged(object sender, ControllerConnectionStateEventArgs e)
            {
                if (self.TryGetTarget(out var target))
                    target.CommonData_ControllerConnectionStateChanged(sender, e);
                else
                    CommonData.ControllerConnectionStateChanged -= OnConnectionStateChanged;
            }
            void OnCommunicationMessageChanged(object sender, Common.CommunicationMessageChangeEventArgs e)
            {
                if (self.TryGetTarget(out var target))
                    target.CommonData_CommunicationMessageChanged(sender, e);
                else
                    CommonData.CommunicationMessageChanged -= OnCommunicationMessageChanged;
            }
            void OnSofwareVersionChanged(object sender, Common.ControllerSofwareVersionChangeEventArgs e)
            {
                if (self.TryGetTarget(out var target))
                    target.CommonData_ControllerSofwareVersionChanged(sender, e);
                else
                    CommonData.ControllerSofwareVersionChanged -= OnSofwareVersionChanged;
            }
            // Every constructed instance adds its own set of handlers, so several status bars can
            // be alive and updated at once.
            CommonData.ControllerConnectionStateChanged += OnConnectionStateChanged;
            CommonData.CommunicationMessageChanged += OnCommunicationMessageChanged;

            CommonData.ControllerSofwareVersionChanged += OnSofwareVersionChanged;
        }

        /// <summary>
        /// Reads and writes the version label text. A null value is ignored, so the label keeps its
        /// last text instead of being cleared.
        /// </summary>
        public string ContSoftwareRevision
        {
            get
            {
                return ContVersion.Text;
            }
            set
            {
                if (value != null)
                {              
                    ContVersion.Text = value;
                }
            }
        }

        /// <summary>
        /// This property is write-only. It sets the ellipse colour through GetColor and keeps no
        /// value of its own.
        /// </summary>
        public ConnectionImage ContConnectionImage
        {
            set
            {
                ellipse.Color = GetColor(value);
            }
        }
        private Color GetColor(ConnectionImage connectionImage)
        {
            switch (connectionImage)
            {
                case ConnectionImage.Connected:
                    return Color.Green;
                case ConnectionImage.Disconnected:
                    return Color.Red;
                case ConnectionImage.Busy:
                    return Color.Yellow;
            }
            // Any value outside the three named cases falls back to red, the same colour as
            // Disconnected.
            return Color.Red;
        }

        public bool DoNotShowDataCorderVersion
        {
            get
            {
                return _doNotShowDataCorderVersion;
            }

            set
            {
                _doNotShowDataCorderVersion = value;
            }
        }

        public enum ConnectionImage
        {
            Connected,
            Disconnected,
            Busy
        }
    
        /// <summary>
        /// Returns the result of MLControllerInfo.RefreshSystemType. Any exception is logged by its
        /// message only and turned into false, so callers cannot tell a failed refresh from a false
        /// result.
        /// </summary>
        public async Task<bool> PopulateStatusBar()
        {
            try
            {
                  return await MLControllerInfo.RefreshSystemType();
            }
            catch (Exception e)
            {
                LogHelper.WriteLog(LogType.Exception, e.Message);
            }

            return false;
          
        }
    
        private void CommonData_CommunicationMessageChanged(object sender, Common.CommunicationMessageChangeEventArgs e)
        {
           
        }

        /// <summary>
        /// Error, Idle and any unlisted state show red (Disconnected). Listening shows yellow
        /// (Busy), and only Connected shows green.
        /// </summary>
        private void CommonData_ControllerConnectionStateChanged(object sender, ControllerConnectionStateEventArgs e)
        {
            switch (e.ConnectionState)
            {
                case ConnectionState.Error:
                    ContConnectionImage = ConnectionImage.Disconnected;
                    break;
                case ConnectionState.Idle:
                    ContConnectionImage = ConnectionImage.Disconnected;
                    break;
                case ConnectionState.Listening:
                    ContConnectionImage = ConnectionImage.Busy;
                    break;
                case ConnectionState.Connected:
                    ContConnectionImage = ConnectionImage.Connected;
                    break;
                default:
                    ContConnectionImage = ConnectionImage.Disconnected;
                    break;
            }
        }

        /// <summary>
        /// A null SoftwareVersion leaves the label unchanged, because the ContSoftwareRevision
        /// setter skips nulls.
        /// </summary>
        private void CommonData_ControllerSofwareVersionChanged(object sender, Common.ControllerSofwareVersionChangeEventArgs e)
        {
            ContSoftwareRevision = e.SoftwareVersion;
        }

     
        Action EmptyDelegate = delegate () { };
     }
}
