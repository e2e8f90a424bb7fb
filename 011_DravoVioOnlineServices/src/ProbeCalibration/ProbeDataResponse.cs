/*
 * Pairs the probe collection with the connection flag that ReadProbeData returns.
 */
using System.Collections.ObjectModel;
using DravoVio.CommEngine;

namespace DravoVio.OnlineServices.ProbeCalibration
{
    public class ProbeDataResponse
    {
        public ObservableCollection<ProbeModel> ProbeDataCollection { get; set; }
        public bool IsConnected { get; set; }
    }
}
