/*
 * Holds one Wi-Fi network entry for data binding; only the two image properties raise
 * PropertyChanged through ViewModelBase, so changes to the other properties reach bound views only
 * when those views read them again.
 */
namespace DravoVio.Common.WiFi
{
    public class WiFiModel : ViewModelBase
    {
        #region Private Fields
        private string _wifiImage;
        private string _wifiLockImage;
        #endregion

        #region Public Properties
        public string Ssid { get; set; }
        public int SignalStrength { get; set; }
        public string WiFiImage
        {
            get
            {
                return _wifiImage;
            }
            set
            {
                _wifiImage = value;
                NotifyPropertyChanged("WiFiImage");
            }
        }
        public string WiFiLock
        {
            get
            {
                return _wifiLockImage;
            }
            set
            {
                _wifiLockImage = value;
                // The event name must stay equal to the property name WiFiLock, not the field's,
                // or bound views will not refresh.
                NotifyPropertyChanged("WiFiLock");
            }
        }
        public string Capabilities { get; set; }
        public double Distance { get; set; }
        #endregion
    }
}
