/*
 * Plain data holder for the values a report header and footer show: unit and container
 * identifiers, software versions, who extracted the data, probe readings, cold-treatment start,
 * units, system type, and record dates and counts.
 */
using System;
using DravoVio;

namespace DravoVio.OfflineServicesBase
{
	/// <summary>
	/// Every property is auto-implemented with a public setter and no checks. Until a property is
	/// set, strings are null, numbers are zero and dates are DateTime.MinValue.
	/// </summary>
	public class ReportHeaderFooterInfo
    {
        public string DvwVersionInfo { get; set; }
        public string Platform { get; set; }
        public string FilePath { get; set; }
        public string ContainerID { get; set; }
        public string DCSerNum { get; set; }
        public DateTime InterrDate { get; set; }
        public int ContSWVersion { get; set; } 
        public string ContSerNum{ get; set; }
        public int DCSWVersion { get; set; }
        public string ExtractedBy { get; set; }
        public float USDA1Reading { get; set; }
        public float USDA2Reading { get; set; }
        public float USDA3Reading { get; set; }
        public float CargoReading { get; set; }
        public DateTime ColdTreatInit { get; set; }
        public Common.TemperatureUnits TempUnits { get; set; }
        public Common.SystemType SysType { get; set; }
        public DateTime DateOfFirstRecord { get; set; }
        public DateTime DateOfLastRecord { get; set; }
        public DateTime LastTripStartDate { get; set; }
        public int TotalNumberOfRecords { get; set; }
        public string InterrogationComment { get; set; }
    }
}
