/*
 * Carries the outputs of one report generation run in a single mutable object: the request, report
 * handler, header, text view objects, and graph and bar sensor lists.
 */
using DravoVio.ReportingEngine;
using System.Collections.Generic;

namespace DravoVio.Reports.ViewModel
{
    /// <summary>
    /// GenereateReportProcessResponse
    /// </summary>
    public class GenereateReportProcessResponse
    {
        /// <summary>
        /// None of these properties is initialized here, so each starts null.
        /// </summary>
        public GrenerateReportRequest Request { get; set; }
        public ReportHandler ReportHandlerInstance { get; set; }
        public ReportHeader ReportHeaderInstance { get; set; }
        public List<ReportTextViewObjects> ReportTextViewObjects { get; set; }
        public List<GraphSensors> GraphSensorsList { get; set; }
        public List<BarSensors> BarSensorsList { get; set; }
    }
}
