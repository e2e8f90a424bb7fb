using DravoVio.OfflineServicesBase;
using DravoVio.Utilities;
using System.Collections.Generic;

namespace DravoVio.ReportingEngine
{
    /// <summary>
    /// Scans daily records for event IDs held in PreTripEvents and returns an InterrMgrErrCodes
    /// built with its default constructor.
    /// </summary>
    public class PreTripGenerator
    {
        private List<EventInstance> Eventdata;
        /// <summary>
        /// Public and mutable, so callers can change which event IDs count as pre-trip before
        /// calling GenerateReport.
        /// </summary>
        public List<int> PreTripEvents = new List<int>();


        /// <summary>
        /// Constructer to load Pre Trip Event IDs.
        /// </summary>
        public PreTripGenerator()
        {
            // Event IDs 4, 17, 24, 53 and 54 count as pre-trip events.
            PreTripEvents.Add(4);
            PreTripEvents.Add(17);
            PreTripEvents.Add(24);
            PreTripEvents.Add(53);
            PreTripEvents.Add(54);
        }

        /// <summary>
        /// Generat pre trip report
        /// </summary>
        /// <param name="recordsList"></param>
        /// <returns></returns>
        public InterrMgrErrCodes GenerateReport(List<HeaderRecord> recordsList)
        {
            InterrMgrErrCodes interrMgrErrCodes = new InterrMgrErrCodes();

            // filtering the event records
            foreach (var h in recordsList)
            {
                // Only daily records are cast, so other record types are never passed to the
                // DailyRecordDCX cast; a daily record of another class would throw
                // InvalidCastException.
                if(h.RecordType == RecTypes.DAILY)
                {
                    DailyRecordDCX record = (DailyRecordDCX)h;
                    // Eventdata keeps the last daily record's event list after the method returns.
                    Eventdata = record.EventList;
                    foreach (EventInstance e in Eventdata)
                    {
                        //find records whose event Id is a pre trip event
                        if (PreTripEvents.Contains(e.ID))
                        {
                            string ss = "Event" + e.ID.ToString();
                        }

                    }
                }
            }

            return interrMgrErrCodes;

        }
    }
}
