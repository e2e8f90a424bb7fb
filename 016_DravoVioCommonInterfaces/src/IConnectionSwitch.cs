namespace DravoVio.CommonInterfaces
{
    /// <summary>
    /// Chooses which network the app's traffic goes over.
    /// </summary>
    public interface IConnectionSwitch
    {
        void ForceWifiOverCellular();
        void ForceCellularOverWifi();
    }
}
