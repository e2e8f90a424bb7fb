/*
 * View model exposing a fixed list of eight sensor rows, each a name and a display value such as
 * "XXX RPS" or "-10.0 C". All rows are created once in the constructor and exposed read-only
 * through DataSource for binding.
 */
using System.Collections.ObjectModel;
using DravoVio;
using DravoVio.Common;
using DravoVio.Model;
using DravoVio.DataPlugin;
using DravoVio.CommonInterfaces;
using DravoVio.Utilities;
using Utilities;
using DravoVio.OnlineServices;

namespace DataLINENewUI.ViewModel
{
    public class MiscellaneousViewModel : ViewModelBase
    {
        #region DataMembers

        private ObservableCollection<SensorInformation> _SensorColl = new ObservableCollection<SensorInformation>();

        #endregion
        #region contructor
        public MiscellaneousViewModel()
        {
            _SensorColl.Add(new SensorInformation { SensorName = "XF Scrubber", SensorValue ="XXX RPS" });
            _SensorColl.Add(new SensorInformation { SensorName = "AF Vent", SensorValue ="XXX CMH" });
            _SensorColl.Add(new SensorInformation { SensorName = "Battery Charger", SensorValue = "0 %" });
            _SensorColl.Add(new SensorInformation { SensorName = "Humid Pump Spd", SensorValue ="0 %" });
            _SensorColl.Add(new SensorInformation { SensorName = "RM SMV Percent", SensorValue ="XXXX %" });
            _SensorColl.Add(new SensorInformation { SensorName = "SetPoint", SensorValue = "-10.0 C" });
            _SensorColl.Add(new SensorInformation { SensorName = "SMV/DUV Percent", SensorValue = "XXXX %" });
            _SensorColl.Add(new SensorInformation { SensorName = "CA HW Heater", SensorValue ="XXXX %" });
        }
        #endregion
        #region public properties 
        /// <summary>
        /// Returns the same collection instance on every call. Bindings receive change
        /// notifications from it, though this class adds no rows after construction.
        /// </summary>
        public ObservableCollection<SensorInformation> DataSource
        {
            get
            {
                return _SensorColl;
            }
        }
        #endregion

    }
}
