/*
 * Wraps a single report line string, which stays null until a caller sets it.
 */
using System;

namespace DravoVio.Common.ReportClass
{
    public class SensorList
    {
        public String ReportLine
        {
            get;
            set;
        }
        public SensorList()
        {

        }
    }
}
