/*
 * Builds the trip-wise summary report for one selected date from a controller's daily records,
 * writing each line twice: once as plain text into _TripWiseCollection and once as styled text
 * into _TripWisegridCollection. GenerateTripWiseReport fills the report header and preamble lines,
 * then scans daily records for one kind of event that carries test results and keeps the latest
 * result per test. It then adds placeholders for mandatory tests that never ran and hands the
 * list, sorted by report order, to GetTripwiseSummaryText. GenerateTripWiseReport stores
 * IntervalStatus and ReportIntervalDate, which GetResult later reads to mark old passing tests as
 * expired, so it must run first. The byte helpers scale raw readings and test single bits.
 */
namespace DravoVio.ReportingEngine
{
    #region Namespace Directives

    using DravoVio.Common;
    using DravoVio.Common.ReportClass;
    using DravoVio.Common.Resources;
    using DravoVio.DomainObjects;
    using DravoVio.OfflineServicesBase;
    using DravoVio.OnlineServices;
    using DravoVio.Utilities;
    using DataPlugin;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using EventParser;
    #endregion

    /// <summary>
    /// Report Handler class used to genrate report based on selection.
    /// </summary>
    public partial class ReportHandler
    {
        #region IReportHandler Members


        /// <summary>
        /// Method to generate report for a single trip.
        /// </summary>
        /// <param name="recordsList">Records list.</param>
        /// <param name="request">Report Generation request.</param>
        /// <param name="SelectedDate">Selected date.</param>
        /// <param name="expirationDays">No of expiration days.</param>
        /// <param name="selectedInstanceStatus">Selected instance status.</param>
        /// <param name="datacollection">Data collection.</param>
        /// <param name="repheader">Report header.</param>
        /// <param name="gridtripCollection">Holds the Grid colelction</param>
        /// <param name="variantSelected">Selected unit variant.</param>
        public void GenerateTripWiseReport(List<HeaderRecord> recordsList, GrenerateReportRequest request, DateTime SelectedDate, int expirationDays, string selectedInstanceStatus, ref List<SensorList> datacollection, ref ReportHeader repheader, ref List<ReportTextViewObjects> gridtripCollection, UnitVariant variantSelected = UnitVariant.DL)
        {
            try
            {
                // GetResult reads this later to decide whether old passing tests count as expired.
                this.IntervalStatus = selectedInstanceStatus;
                bool isAnyTestMissing = false;
                bool isIncompleteTest = false;
                bool IsFirstRecord = true;
                bool isOrderExceed = false;
                DateTime IncompleteDate = new DateTime();
                // The status list is rebuilt on every call, so test lookups below always see fresh
                // details. If a list already exists, it is cleared first so that
                // InitRTDStatusDetails does not add entries on top of old ones.
                if (ReportHandler.RTDSTATUSLIST == null)
                {
                    InitRTDStatusDetails();
                }
                else
                {
                    ReportHandler.RTDSTATUSLIST.Clear();
                    InitRTDStatusDetails();
                }
                List<TripWiseTest> TripWiseSummary = new List<TripWiseTest>();
                repheader.ReportTitle = string.Format("{0} {1}", MessageResource.ViewData_Header_TripWise, request.ReportHeaderFooterInfo.ContainerID);
                repheader.HeaderTitle = "TripWise Summary Report";
                repheader.SysConfiguration = MessageResource.Report_HDR_SYS;
                repheader.InterrogatedOn = string.Format("{0}{1}", MessageResource.Report_HDR_INTEROGATED, request.ReportHeaderFooterInfo.InterrDate.ToString(MessageResource.ViewData_DATEFORMAT));
                // Trailing NUL characters are trimmed so that padding from fixed-length fields
                // does not show in the header; the comment on the next lines is trimmed the same
                // way.
                repheader.ExtractedBy = string.Format("{0}{1}", MessageResource.Report_HDR_EXTRD, request.ReportHeaderFooterInfo.ExtractedBy.TrimEnd(new char[] { '\0' }));
                repheader.CntrlSW = string.Format("{0}{1}", MessageResource.Report_HDR_CNTRLSW, request.ReportHeaderFooterInfo.ContSWVersion);
                repheader.CntrlSerial = string.Format("{0}{1}", MessageResource.Report_HDR_CNTRLSERIAL, request.ReportHeaderFooterInfo.ContSerNum);
                repheader.Comment = request.ReportHeaderFooterInfo.InterrogationComment.TrimEnd(new char[] { '\0' });
                repheader.TempUnits = string.Format("{0}{1}", MessageResource.Report_HDR_TMPUNITS, ApplicationOptions.TemperatureUnit);
                // Each of the four probe readings is formatted to one decimal place after its
                // label, for example 3.25 becomes "3.3" or "3.2" depending on how the value
                // rounds.
                repheader.ProbeCalib = string.Format("{0}{1} {2} {3} {4} {5} {6} {7} {8}", MessageResource.Report_HDR_PROBE,
                     "USDA1", string.Format("{0:0.0}", request.ReportHeaderFooterInfo.USDA1Reading),
                      "USDA2", string.Format("{0:0.0}", request.ReportHeaderFooterInfo.USDA2Reading),
                      "USDA3", string.Format("{0:0.0}", request.ReportHeaderFooterInfo.USDA3Reading),
                      "Cargo", string.Format("{0:0.0}", request.ReportHeaderFooterInfo.CargoReading));

                //US Report print these two new lines on the top when print report with revision.
                if (variantSelected == UnitVariant.DL)
                {
                    // The nested interpolation yields the generation label followed by "Version"
                    // and the assembly version. This line and the revision message appear only for
                    // the DL variant.
                    repheader.ReportGeneratedVersion = $"{MessageResource.ViewData_TripWise_Header_Gen} {$"Version {this.AssemblyVersion}"}";
                    repheader.ReportRevisionMsg = MessageResource.ViewData_TripWise_Header_Revision;
                }

                // The preamble has a separator, the date, the status, the interval and a blank
                // line. It goes to the text collection here and again to the grid collection
                // below, where the first line is styled as a new record.
                _TripWiseCollection.Add(new SensorList
                {
                    ReportLine = MessageResource.Report_DAILY_REC_SEPARATOR
                });
                _TripWiseCollection.Add(new SensorList
                {
                    ReportLine = string.Format("{0} {1}", MessageResource.ViewData_TripWise_Date, SelectedDate.ToString(MessageResource.ViewData_TripWise_DateFormat))
                });
                _TripWiseCollection.Add(new SensorList
                {
                    ReportLine = string.Format("{0}{1}", MessageResource.ViewData_TripWise_Status, selectedInstanceStatus)
                });
                _TripWiseCollection.Add(new SensorList
                {
                    ReportLine = string.Format("{0} {1} {2}", MessageResource.ViewData_TripWise_Interval, expirationDays, MessageResource.ViewData_TripWise_Expirationdays)
                });
                _TripWiseCollection.Add(new SensorList
                {
                    ReportLine = " "
                });
                _TripWisegridCollection.Add(new ReportTextViewObjects
                {
                    StringData = MessageResource.VD_Report_DAILY_REC_SEPARATOR,
                    Style = Convert.ToString(StyleType.NewRecord)
                });
                _TripWisegridCollection.Add(new ReportTextViewObjects
                {
                    StringData = string.Format("{0} {1}", MessageResource.ViewData_TripWise_Date, SelectedDate.ToString(MessageResource.ViewData_TripWise_DateFormat)),
                    Style = Convert.ToString(StyleType.None)
                });
                _TripWisegridCollection.Add(new ReportTextViewObjects
                {
                    StringData = string.Format("{0}{1}", MessageResource.ViewData_TripWise_Status, selectedInstanceStatus),
                    Style = Convert.ToString(StyleType.None)
                });
                _TripWisegridCollection.Add(new ReportTextViewObjects
                {
                    StringData = string.Format("{0} {1} {2}", MessageResource.ViewData_TripWise_Interval, expirationDays, MessageResource.ViewData_TripWise_Expirationdays),
                    Style = Convert.ToString(StyleType.None)
                });
                _TripWisegridCollection.Add(new ReportTextViewObjects
                {
                    StringData = string.Empty,
                    Style = Convert.ToString(StyleType.None)
                });

                // Both bounds count back from the selected date. With SelectedDate on day 20 and
                // expirationDays 7, ReportIntervalDate is day 13, and IncompleteDate is day 12,
                // one day before the interval starts.
                IncompleteDate = SelectedDate.AddDays(-(expirationDays + 1));
                this.ReportIntervalDate = SelectedDate.AddDays(-expirationDays);
                foreach (HeaderRecord r in recordsList)
                {
                    // Only daily records dated on or before the selected date are scanned, in list
                    // order.
                    if (r.RecordType == RecTypes.DailyDC && r.RecordDate <= SelectedDate)
                    {
                        DailyRecordDCX d = (DailyRecordDCX)r;

                        // RecordStartDate is the date of the first qualifying record in list
                        // order. It is later compared with IncompleteDate to judge whether the
                        // recording covers the whole interval.
                        if (IsFirstRecord)
                            this.RecordStartDate = r.RecordDate;
                        IsFirstRecord = false;
                        Eventdata = d.EventList;
                        foreach (var e in Eventdata)
                        {
                            // The event's full time is built from the record's date plus the time
                            // of day of the event's own timestamp.
                            DateTime eventdDate = r.RecordDate + e.TimeStamp.TimeOfDay;
                            DateTime selectedEventDate = SelectedDate;
                            // Only events with this ID carry test results; every other event in
                            // the record is skipped.
                            if (e.ID != 122)
                            {
                                continue;
                            }
                            if (eventdDate > selectedEventDate)
                            {
                                continue;
                            }

                            // At exactly the selected moment, an event in the requested record
                            // whose order is past the requested event order ends the scan. The
                            // inner break stops this record, and the flag then stops the outer
                            // loop below.
                            if (eventdDate == selectedEventDate)
                            {
                                //Avoid duplicate events.
                                if (request.TripwiseRecordOrder == r.RecordNumber && request.TripWiseEventOrder < e.EventOrder)
                                {
                                    //Mislaneous Events need to be acknowledged when logfile copied from Tordatra Controller to External application.
                                    isOrderExceed = true;
                                    break;
                                }
                            }

                            // The payload's first byte identifies the test and the second holds
                            // its result.
                            byte[] data = e.Data;

                            // The Tordatra variant leaves the controller model check out of the
                            // summary.
                            if (variantSelected == UnitVariant.Tordatra && data[0] == (byte)TestIdentifier.CheckControllerModel)
                            {
                                continue;
                            }
                            // Every identifier must have an entry in RTDSTATUSLIST. Find returns
                            // null for an unknown one, reading PTIId then throws, and the outer
                            // catch logs the error and ends the report.
                            var tripwiseInstance = new TripWiseTest();
                            tripwiseInstance.Identifier = data[0];
                            tripwiseInstance.Result = (TestResult)data[1];
                            tripwiseInstance.TestTime = r.RecordDate + e.TimeStamp.TimeOfDay;
                            tripwiseInstance.TestData = new byte[e.DataLen];
                            tripwiseInstance.IsAvailable = true;
                            tripwiseInstance.PTIdentifier = RTDSTATUSLIST.Find(t => t.TestId == tripwiseInstance.Identifier).PTIId;
                            tripwiseInstance.ReportOrder = RTDSTATUSLIST.Find(t => t.TestId == tripwiseInstance.Identifier).ReportOrder;
                            // TestData gets its own copy of the first DataLen bytes of the
                            // payload.
                            Array.Copy(data, tripwiseInstance.TestData, e.DataLen);

                            // There is one entry per test identifier. A later event for the same
                            // test overwrites the result, time and data, so the last occurrence in
                            // record order wins.
                            var test = TripWiseSummary.Find(t => t.Identifier == tripwiseInstance.Identifier);
                            if (test != null)
                            {
                                test.Result = tripwiseInstance.Result;
                                test.TestTime = tripwiseInstance.TestTime;
                                test.TestData = tripwiseInstance.TestData;
                            }
                            else
                            {
                                TripWiseSummary.Add(tripwiseInstance);
                            }

                        }
                    }
                    // This check runs after every record, but the flag is set only by the inner
                    // break, so scanning stops right after the requested record.
                    if (isOrderExceed == true)
                    {
                        /* We state the isOrderExceed = true, when we read the same record (by record number);
                         * and for this same record, we should consider events occurred before/equals to the 'StartStop_MarkerEventID'
                         * Events occurred later (in the same record) should be ignored.
                         */
                        break;
                    }
                }

                // Each mandatory test with no recorded result gets a placeholder marked
                // unavailable, so it still shows in the summary in its report order.
                foreach (RTDStatusDetails testInst in RTDSTATUSLIST.FindAll(t => t.IsDisplayMandatory == true))
                {
                    if (TripWiseSummary.Find(t => t.Identifier == testInst.TestId) == null)
                    {
                        isAnyTestMissing = true;
                        TripWiseSummary.Add(new TripWiseTest()
                        {
                            Identifier = testInst.TestId,
                            IsAvailable = false,
                            PTIdentifier = testInst.PTIId,
                            ReportOrder = testInst.ReportOrder
                        });
                    }

                }


                // If the recording began after IncompleteDate, the records do not cover the whole
                // interval. With IncompleteDate on day 12 and the first record on day 15, the test
                // counts as incomplete.
                if (IncompleteDate < RecordStartDate)
                {
                    isIncompleteTest = true;
                }
                // The incomplete-interval line is printed only when data is missing for a
                // mandatory test and the recording started too late to contain it.
                if (isAnyTestMissing && isIncompleteTest)
                {
                    _TripWiseCollection.Add(new SensorList
                    {
                        ReportLine = string.Format("{0} {1} {2} {3}", MessageResource.ViewData_TripWise_Incomplete, IncompleteDate.ToString(MessageResource.ViewData_TripWise_IntervalDateFormat), "to", SelectedDate.ToString(MessageResource.ViewData_TripWise_IntervalDateFormat))
                    });
                    _TripWisegridCollection.Add(new ReportTextViewObjects
                    {
                        StringData = string.Format("{0} {1} {2} {3}", MessageResource.ViewData_TripWise_Incomplete, IncompleteDate.ToString(MessageResource.ViewData_TripWise_IntervalDateFormat), "to", SelectedDate.ToString(MessageResource.ViewData_TripWise_IntervalDateFormat)),
                        Style = Convert.ToString(StyleType.None)
                    });
                }
                _TripWiseCollection.Add(new SensorList
                {
                    ReportLine = MessageResource.ViewData_TripWise_TestSummary
                });
                _TripWiseCollection.Add(new SensorList
                {
                    ReportLine = MessageResource.ViewData_TripWise_Heading
                });
                _TripWisegridCollection.Add(new ReportTextViewObjects
                {
                    StringData = MessageResource.ViewData_TripWise_TestSummary,
                    Style = Convert.ToString(StyleType.None)
                });
                _TripWisegridCollection.Add(new ReportTextViewObjects
                {
                    StringData = MessageResource.ViewData_TripWise_Heading,
                    Style = Convert.ToString(StyleType.EventHeading)
                });
                // Sorting by ReportOrder puts recorded tests and placeholders into one fixed
                // display order before the summary lines are written.
                GetTripwiseSummaryText(TripWiseSummary.OrderBy(t => t.ReportOrder).ToList(), variantSelected, ref datacollection, ref gridtripCollection);
            }
            catch (Exception e1)
            {
                // Any failure, including a missing status entry or a short event payload, is
                // logged, and the report stays as far as it had been built.
                MessageLogger.HandleException(e1, LoggingType.Online);
            }
        }

        /// <summary>
        /// Converts bytes to float value
        /// </summary>
        /// <param name="Bytevalue">byte value</param>
        /// <param name="Parsedvalue">float value</param>
        private void GetUnsignedByteValue(int Bytevalue, ref float Parsedvalue)
        {
            // The raw value is in tenths, so 255 becomes 25.5.
            Parsedvalue = Bytevalue / 10.0f;
        }

        /// <summary>
        /// Converts bytes to float value
        /// </summary>
        /// <param name="Bytevalue">byte value</param>
        /// <param name="Parsedvalue">float value</param>
        private void GetUnsignedtwoByteValue(byte[] Bytevalue, ref double Parsedvalue)
        {

            // BitConverter reads the first two bytes as a signed 16-bit value in the machine's
            // byte order, and the result is scaled from hundredths. For example, 1205 becomes
            // 12.05 and -50 becomes -0.5.
            Parsedvalue = BitConverter.ToInt16(Bytevalue, 0) / 100.0f;
            // The scaled value is split at '.' to look at its fractional digits. In a culture
            // whose decimal separator is not '.', there is one part only and the value stays
            // unrounded.
            string[] valuestr = Parsedvalue.ToString().Trim().Split('.');
            
            if (valuestr.Length > 1)
            {
                String fiststr = valuestr[1];
                // A fraction starting with 0 keeps two places and any other fraction keeps one.
                // Raw 1205 gives "05", so it stays 12.05. Raw 1234 gives 12.34, which rounds to
                // 12.3. Raw 1200 has no fraction and stays 12.
                Parsedvalue = fiststr.StartsWith("0") ? Math.Round(BitConverter.ToInt16(Bytevalue, 0) / 100.0f, 2) : Math.Round(BitConverter.ToInt16(Bytevalue, 0) / 100.0f, 1);
            }
        }

        /// <summary>
        /// Tests perticular bit is on or off.
        /// </summary>
        /// <param name="byteData">data</param>
        /// <param name="bitOffset">offset</param>
        /// <returns>True if bit set, else false</returns>
        public Boolean BitValueFromByte(byte byteData, byte bitOffset)
        {
            // The mask has only bit bitOffset set. For 5 (binary 101), offset 2 gives true and
            // offset 1 gives false. Offsets 8 to 31 always give false. C# masks the shift count to
            // five bits, so offset 32 reads bit 0 again.
            return (byteData & (1 << bitOffset)) != 0;
        }

        /// <summary>
        /// Gets the result based on status and Time.
        /// </summary>
        /// <param name="Instance">Test instance.</param>
        /// <param name="ActualResult">Actual Result.</param>
        private void GetResult(TripWiseTest Instance, ref TestResult ActualResult)
        {
            // The caller's ActualResult is left as it is for any result other than the default
            // value, Pass or Check. Only those three are mapped here.
            try
            {
                if (Instance.Result == default(TestResult) || Instance.Result == TestResult.Pass)
                {
                    ActualResult = TestResult.Pass;
                }
                else if (Instance.Result == TestResult.Check)
                {
                    ActualResult = TestResult.Check;
                }
                // For an OFF, Expired or Check interval, a passing test older than
                // ReportIntervalDate is reported as Expired. With the interval starting on day 13,
                // a pass on day 11 becomes Expired, while a pass on day 14 stays Pass.
                if (IntervalStatus == "OFF" || IntervalStatus == "Expired" || IntervalStatus == "Check")
                {
                    if (Instance.Result == TestResult.Pass || Instance.Result == default(TestResult))
                    {
                        if (Instance.TestTime < this.ReportIntervalDate)
                        {
                            ActualResult = TestResult.Expired;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageLogger.HandleException(e, LoggingType.Online);
            }
        }

        /// <summary>
        /// Adds the result to grid.
        /// </summary>
        /// <param name="isPTI">PTI or not.</param>
        /// <param name="PTIIdentifier">PTI identifier.</param>
        /// <param name="TestName">Test name.</param>
        /// <param name="TestDateTime">Test date/time.</param>
        /// <param name="Results">Results.</param>
        /// <param name="Details">Details.</param>
        /// <param name="datacollection">Data collection.</param>
        /// <param name="gridtripCollection">Holds the Grid colelction</param>
        private void AddResulttoGrid(bool isPTI, string PTIIdentifier, string TestName, string TestDateTime, TestResult? Results, string Details, ref List<SensorList> datacollection, ref List<ReportTextViewObjects> gridtripCollection)
        {
            // The columns are left-aligned and padded to 9, 26, 21 and 9 characters, followed by
            // the details. The PTI column is left blank when isPTI is true, and a null result
            // prints as an empty column. The same text also goes into the grid collection with no
            // style.
            _TripWiseCollection.Add(new SensorList
            {
                ReportLine = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", isPTI ? string.Empty : PTIIdentifier, TestName, TestDateTime, Results, Details)
            });
            _TripWisegridCollection.Add(new ReportTextViewObjects
            {
                StringData = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", isPTI ? string.Empty : PTIIdentifier, TestName, TestDateTime, Results, Details),
                Style = Convert.ToString(StyleType.None)
            });
        }

        #endregion
    }
}
