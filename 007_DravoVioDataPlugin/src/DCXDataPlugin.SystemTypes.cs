using System.Collections.Generic;

using DravoVio.Common;
using DravoVio.DomainObjects;
using DravoVio.Utilities;


namespace DravoVio.DataPlugin
{
    /// <summary>
    /// DataPlugin means to plugin in DataLINEApps/DCX.
    /// Mainly for the purpose to avoid circular reference between core module and external module.
    /// This is to simplify the other module to refer/invoke the DataLINEApps/DCX logic.
    /// </summary>
    public partial class DCXDataPlugin
    {
        //build the source data type collection for custom template building purpose
        private static List<SystemType> _dcxSysTypeList;
        /// <summary>
        /// Every call after the first returns the same list instance, so a caller that adds or
        /// removes items changes the list seen by all later callers.
        /// </summary>
        public static List<SystemType> GetSysTypesForCustomTemplate()
        {
            // The list is built only on the first call and kept in the static field from then on.
            if (_dcxSysTypeList == null)
            {
                _dcxSysTypeList = new List<SystemType>();

                // The order of these adds is the order the five kinds appear in the returned list.
                _dcxSysTypeList.Add(SystemType.Xml);
                _dcxSysTypeList.Add(SystemType.Excel);
                _dcxSysTypeList.Add(SystemType.FlatFile);
                _dcxSysTypeList.Add(SystemType.Edi);
                _dcxSysTypeList.Add(SystemType.SQL);
            }
            return _dcxSysTypeList;
        }//end GetSysTypesForCustomTemplate
    }//end class DCXDataPlugin
}
