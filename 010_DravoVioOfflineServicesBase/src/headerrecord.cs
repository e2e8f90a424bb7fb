using System;
 
using DravoVio.Utilities;
using System.Linq;


namespace DravoVio.OfflineServicesBase
{
    /// <summary>
    /// Fields shared by all records in a DataLINE file.
    /// </summary>
    public abstract class HeaderRecord
    {
        /// <summary>
        /// Identifier, several bytes that flag the record. DataLINE file may be
        /// screwed up if identifier is missing or wrong.  Use the same delimiter 
        /// for all records.
        /// </summary>
        public String Delimeter
        {
            get
            {
                // Always the same marker for every record. ConfigRecordDCX writes the same text to
                // its RecordHdr separately, so both must change together.
                return "QQQZZ";
            }
        }

        /// <summary>
        /// Type of record. Options are enumerated in RecTypes_e
        /// </summary>
        public RecTypes RecordType { get; set; }
        
        /// <summary>
        /// Raw file data. To read and write this data use the member functions read from file,
        /// write to file, and create body data
        /// </summary>
        public Byte[] DCXData { get; set; }

        /// <summary>
        /// Date of the record
        /// </summary>
        public DateTime RecordDate { get; set; }

        /// <summary>
        /// Record number
        /// </summary>
        public Int32 RecordNumber { get; set; }

    }
}
