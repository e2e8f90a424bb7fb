/*
 * Builds the trip-wise summary section of a report by appending fixed-width text rows to two
 * parallel member lists, one of SensorList report lines and one of ReportTextViewObjects grid
 * rows, and points the caller's ref arguments at those same lists. A test not marked available may
 * get a single not-available row, chosen from the system type, IntervalStatus, the report dates
 * and the variant. An available test is dispatched on its Identifier, which decides which bytes of
 * TestData are decoded, whether temperatures are converted and how the values are labelled. A
 * local list of printed PTI references marks which PTIdentifier has already been seen in this
 * call, and that flag travels with each main row into AddResulttoGrid. Several tests add follow-on
 * rows right after their main row, so the order of the appends is the order of display, and any
 * exception is logged and ends the pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DravoVio.ReportingEngine
{
  #region Using directive

  using Utilities;
  using Common;
  using EventParser;
  using Common.ReportClass;
  using Common.Resources;
  using DataPlugin;
  using System.Resources;
  using System.Reflection;
  using OfflineServicesBase;
    #endregion

    /// <summary>
    /// ReportHandler portion
    /// </summary>
    public partial class ReportHandler
        {
        #region Class members

        #region All Events here

        #region All private functions

        /// <summary>
        /// Function to get Tripwise data to be prepared for report
        /// </summary>
        /// <param name="_rtdOrderCollection">List of TripWise Data</param>
        /// <param name="variantSelected">Variant of Unit</param>
        /// <param name="datacollection">Sensor data to be formatted</param>
        /// <param name="gridtripCollection">grid data to be displayed</param>
        private void GetTripwiseSummaryText(List<TripWiseTest> _rtdOrderCollection, UnitVariant variantSelected, ref List<SensorList> datacollection, ref List<ReportTextViewObjects> gridtripCollection)
            {
            // Every step below sits in one try block, so a failure on any single test ends the
            // whole loop at that test rather than skipping just that one. A TestData array too
            // short for an index or a Buffer.BlockCopy is one such failure.
            try
                {
                // The unit letter is decided once per call from the application-wide setting:
                // Degree_Celcius gives "C" and any other setting gives "F". Cases 8, 9, 10 and 11
                // append it after their readings, and those same cases convert their values only
                // when the setting is Degree_Fahrenheit.
                string tempUnit = string.Empty;
                tempUnit = ApplicationOptions.TemperatureUnit == TemperatureUnits.Degree_Celcius ? "C" : "F";
                // Holds, for this call only, each PTIdentifier that has already been recorded.
                // Because the list is local, duplicate detection starts fresh on every call. The
                // IsPrinted flag stored with each entry is always true and is not read in this
                // method.
                List<PTIPrinted> IsPTICheck = new List<PTIPrinted>();
                // The ref outputs are pointed at the shared member lists before the loop, so the
                // header rows reach the caller even when no test is listed.
                datacollection = _TripWiseCollection;
                // Assigning a List shares the same instance rather than copying its contents, so
                // the rows that this method adds straight to _TripWiseCollection and
                // _TripWisegridCollection show up in the caller's variables.
                gridtripCollection = _TripWisegridCollection;
                // Tests are handled strictly in the order of _rtdOrderCollection. That order fixes
                // the row order of the summary, and it also decides which of several tests sharing
                // a PTIdentifier counts as the first. An empty collection adds no rows.
                foreach (TripWiseTest rtdInstance in _rtdOrderCollection)
                {
                RTDStatusDetails currentRTDDetailsForTest;
                // testResult starts as PretripPass for each test and is handed by ref to GetResult
                // in every case that builds a main row. The main row is then written with whatever
                // value that call leaves in it, while the text choices test rtdInstance.Result
                // directly.
                TestResult testResult = TestResult.PretripPass;
                PTIPrinted details = null;
                // isDuplicatePTI only reflects whether an earlier test in this call with the same
                // PTIdentifier was recorded in IsPTICheck. The PTIPrinted entry that was found is
                // not otherwise used.
                bool isDuplicatePTI = false;
                // These working values are declared inside the loop, so each test starts from zero
                // and no decoded value carries over from the previous test.
                float flReference = 0;
                float slReference = 0;
                double stsValue = 0;
                double srsValue = 0;
                double delta = 0;

                // These are two 2-byte scratch buffers for the cases that decode one or two 16-bit
                // fields starting at byte 2, with the second field at byte 4. They are allocated
                // fresh for each test.
                byte[] tempSTSvalue = new byte[2];
                byte[] tempSRSvalue = new byte[2];

                // Pairs the test with its display details by matching TestId to the test
                // Identifier and VariantType to the selected variant. List.Find returns the
                // earliest matching entry in list order. The match supplies the PTIId and TestName
                // written into the row headers and, in the not-available path, the TestId used by
                // the id filter.
                currentRTDDetailsForTest = RTDSTATUSLIST.Find(delegate (RTDStatusDetails item) { return item.TestId == rtdInstance.Identifier && item.VariantType == variantSelected; });
                // Collects the text of the test's main row. The follow-on rows of cases 8, 9, 11,
                // 12, 13 and 22, and the reading rows of case 10, are built in separate strings.
                StringBuilder commonString = new StringBuilder();
                // The lookup keys on PTIdentifier, not on the test Identifier, so two different
                // tests sharing a PTI reference count as a repeat. Example: tests 8 and 9 carry
                // the same PTIdentifier and are listed in that order, and test 8 is recorded; test
                // 8 then gets isDuplicatePTI false and test 9 gets true.
                details = IsPTICheck.Find(delegate (PTIPrinted item) { return item.PTIRef == rtdInstance.PTIdentifier; });

                // Only the presence of a match matters here.
                if (details != null)
                    {
                    isDuplicatePTI = true;
                    }

                // A test without data produces at most one not-available row and no decoding. The
                // duplicate and first-occurrence arms below test the same conditions. They differ
                // in the first column and in whether the PTI gets recorded.
                if (!rtdInstance.IsAvailable)
                    {
                    // A repeated PTI adds no new IsPTICheck entry, since one already exists. Its
                    // rows use a blank in place of the PTIId.
                    if (isDuplicatePTI)
                        {
                        // Writes nothing only when the variant is Transport_AWG and the Identifier
                        // is 5 together. Transport_AWG with Identifier 4, or any other variant
                        // with Identifier 5, still goes on.
                        if (variantSelected != UnitVariant.Transport_AWG || rtdInstance.Identifier != 5)
                            {
                            // On the two container system types, the row depends on the report
                            // dates and the test id. On every other system type, it depends on
                            // IntervalStatus.
                            if (DCXUtils.DCXSysType == SystemType.Container_Monitor || DCXUtils.DCXSysType == SystemType.Container_Surveillance)
                                {
                                // On the container system types, Container_Non_PTI gets no
                                // not-available row at all.
                                if (variantSelected != UnitVariant.Container_Non_PTI)
                                    {
                                    // A row is written only when ReportIntervalDate is later than
                                    // RecordStartDate and the matched TestId is one of ten listed
                                    // ids: 11, 12, 14 to 17, or 20 to 23. Any other id, or an
                                    // interval date not after the record start, writes nothing for
                                    // this test.
                                    if (ReportIntervalDate > RecordStartDate && (currentRTDDetailsForTest.TestId == 11 || currentRTDDetailsForTest.TestId == 12 || currentRTDDetailsForTest.TestId == 14 || currentRTDDetailsForTest.TestId == 15 || currentRTDDetailsForTest.TestId == 16 || currentRTDDetailsForTest.TestId == 17 || currentRTDDetailsForTest.TestId == 20 || currentRTDDetailsForTest.TestId == 21 || currentRTDDetailsForTest.TestId == 22 || currentRTDDetailsForTest.TestId == 23))
                                        {
                                        // The format pads the first four fields on the right to
                                        // widths of 9, 26, 21 and 9 and leaves the fifth unpadded.
                                        // For example, a four-letter test name is followed by 22
                                        // spaces before the status text. Values longer than their
                                        // width are not cut and push the later columns to the
                                        // right.
                                        _TripWiseCollection.Add(new SensorList { ReportLine = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", " ", currentRTDDetailsForTest.TestName, MessageResource.ViewData_TripWise_NotAvailable, MessageResource.ViewData_TripWise_None, string.Empty) });
                                        // The grid row carries exactly the same text as the report
                                        // line, with the style set to the name of StyleType.None.
                                        _TripWisegridCollection.Add(new ReportTextViewObjects { StringData = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", " ", currentRTDDetailsForTest.TestName, MessageResource.ViewData_TripWise_NotAvailable, MessageResource.ViewData_TripWise_None, string.Empty), Style = StyleType.None.ToString() });
                                        }
                                    }
                                }
                            else
                                {
                                // IntervalStatus is compared as exact, case-sensitive text, so
                                // only "OFF", "Expired" or "Check" qualify. The expired wording
                                // also needs the interval date to be after the record start and a
                                // variant other than Container_Non_PTI. If either of the first two
                                // conditions fails, the else branch below writes the None wording,
                                // provided the variant is not Container_Non_PTI.
                                if ((IntervalStatus == "OFF" || IntervalStatus == "Expired" || IntervalStatus == "Check") && ReportIntervalDate > RecordStartDate && variantSelected != UnitVariant.Container_Non_PTI)
                                    {
                                    // The only difference from the plain not-available row is the
                                    // Expired wording in the fourth column.
                                    _TripWiseCollection.Add(new SensorList { ReportLine = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", " ", currentRTDDetailsForTest.TestName, MessageResource.ViewData_TripWise_NotAvailable, MessageResource.ViewData_TripWise_Expired, string.Empty) });
                                    _TripWisegridCollection.Add(new ReportTextViewObjects { StringData = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", " ", currentRTDDetailsForTest.TestName, MessageResource.ViewData_TripWise_NotAvailable, MessageResource.ViewData_TripWise_Expired, string.Empty), Style = StyleType.None.ToString() });
                                    }
                                else if (variantSelected != UnitVariant.Container_Non_PTI)
                                    {
                                    // Reached when the status or date condition fails.
                                    // Container_Non_PTI is the only variant that gets no row here.
                                    _TripWiseCollection.Add(new SensorList { ReportLine = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", " ", currentRTDDetailsForTest.TestName, MessageResource.ViewData_TripWise_NotAvailable, MessageResource.ViewData_TripWise_None, string.Empty) });
                                    _TripWisegridCollection.Add(new ReportTextViewObjects { StringData = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", " ", currentRTDDetailsForTest.TestName, MessageResource.ViewData_TripWise_NotAvailable, MessageResource.ViewData_TripWise_None, string.Empty), Style = StyleType.None.ToString() });
                                    }
                                }
                            }
                        }
                    else
                        {
                        // This has the same Transport_AWG and Identifier 5 exclusion as the
                        // duplicate arm. Here the PTI is recorded only inside the arms that
                        // actually write a row. A skipped test therefore leaves its PTIdentifier
                        // unrecorded, and a later test with the same reference still counts as the
                        // first.
                        if (variantSelected != UnitVariant.Transport_AWG || rtdInstance.Identifier != 5)
                            {
                            if (DCXUtils.DCXSysType == SystemType.Container_Monitor || DCXUtils.DCXSysType == SystemType.Container_Surveillance)
                                {
                                if (variantSelected != UnitVariant.Container_Non_PTI)
                                    {
                                    if (ReportIntervalDate > RecordStartDate && (currentRTDDetailsForTest.TestId == 11 || currentRTDDetailsForTest.TestId == 12 || currentRTDDetailsForTest.TestId == 14 || currentRTDDetailsForTest.TestId == 15 || currentRTDDetailsForTest.TestId == 16 || currentRTDDetailsForTest.TestId == 17 || currentRTDDetailsForTest.TestId == 20 || currentRTDDetailsForTest.TestId == 21 || currentRTDDetailsForTest.TestId == 22 || currentRTDDetailsForTest.TestId == 23))
                                        {
                                        // Recording the PTI before appending makes any later test
                                        // with this PTIdentifier take the duplicate arm. On the
                                        // container system types, the first column stays blank
                                        // even for this first occurrence.
                                        IsPTICheck.Add(new PTIPrinted { PTIRef = rtdInstance.PTIdentifier, IsPrinted = true });

                                        _TripWiseCollection.Add(new SensorList { ReportLine = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", " ", currentRTDDetailsForTest.TestName, MessageResource.ViewData_TripWise_NotAvailable, MessageResource.ViewData_TripWise_None, string.Empty) });
                                        _TripWisegridCollection.Add(new ReportTextViewObjects { StringData = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", " ", currentRTDDetailsForTest.TestName, MessageResource.ViewData_TripWise_NotAvailable, MessageResource.ViewData_TripWise_None, string.Empty), Style = StyleType.None.ToString() });

                                        }
                                    }
                                }
                            else
                                {
                                // The status, date and variant conditions match the duplicate arm.
                                if ((IntervalStatus == "OFF" || IntervalStatus == "Expired" || IntervalStatus == "Check") && ReportIntervalDate > RecordStartDate && variantSelected != UnitVariant.Container_Non_PTI)
                                    {
                                    // Once recorded, a later test with this PTIdentifier falls
                                    // into the duplicate arm, whose rows show a blank where this
                                    // row shows the PTIId.
                                    IsPTICheck.Add(new PTIPrinted { PTIRef = rtdInstance.PTIdentifier, IsPrinted = true });

                                    // The first column shows the PTIId from the matched status
                                    // entry, padded to 9 characters. This differs from the
                                    // container rows and the duplicate rows, which put a blank
                                    // there.
                                    _TripWiseCollection.Add(new SensorList { ReportLine = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, MessageResource.ViewData_TripWise_NotAvailable, MessageResource.ViewData_TripWise_Expired, string.Empty) });
                                    _TripWisegridCollection.Add(new ReportTextViewObjects { StringData = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, MessageResource.ViewData_TripWise_NotAvailable, MessageResource.ViewData_TripWise_Expired, string.Empty), Style = StyleType.None.ToString() });
                                    }
                                else if (variantSelected != UnitVariant.Container_Non_PTI)
                                    {
                                    // This is the same recording step, taken when the status or
                                    // date condition fails but the variant is not
                                    // Container_Non_PTI.
                                    IsPTICheck.Add(new PTIPrinted { PTIRef = rtdInstance.PTIdentifier, IsPrinted = true });

                                    // The row uses the None wording in the fourth column, with the
                                    // PTIId in the first.
                                    _TripWiseCollection.Add(new SensorList { ReportLine = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, MessageResource.ViewData_TripWise_NotAvailable, MessageResource.ViewData_TripWise_None, string.Empty) });
                                    _TripWisegridCollection.Add(new ReportTextViewObjects { StringData = string.Format("{0,-9}{1,-26}{2,-21}{3,-9}{4}", currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, MessageResource.ViewData_TripWise_NotAvailable, MessageResource.ViewData_TripWise_None, string.Empty), Style = StyleType.None.ToString() });
                                    }
                                }
                            }
                        }
                    }
                else
                    {
                    // An available test records its PTIdentifier before decoding, even when the
                    // switch then writes nothing. Examples are cases 24 to 26 on other system
                    // types, or an Identifier without a case.
                    if (!isDuplicatePTI)
                        {
                        IsPTICheck.Add(new PTIPrinted { PTIRef = rtdInstance.PTIdentifier, IsPrinted = true });
                        }
                    // Identifiers 1 to 26 each have a case; any other value leaves the switch
                    // without adding a row. Most cases call GetResult and then branch on
                    // rtdInstance.Result. PretripPass yields the pretrip message and Check or Pass
                    // decodes TestData. Any other result leaves the text empty, and the main row
                    // is still added.
                    switch (rtdInstance.Identifier)
                        {
                        //FireSensorTest 
                        case 1:
                            // GetResult fills testResult for the main row. The text below is
                            // chosen from rtdInstance.Result, not from testResult.
                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                // Byte 2 holds the status. A value of 0 gives the not-present text
                                // and 1 gives the present text. Any other value leaves the text
                                // empty, while the main row is still added.
                                if (rtdInstance.TestData[2] == 0)
                                  {
                                  commonString.Append(MessageResource.ViewData_TripWise_NotPresent);
                                  }
                                else if (rtdInstance.TestData[2] == 1)
                                  {
                                  commonString.Append(MessageResource.ViewData_TripWise_Present);
                                  }
                                }
                            else
                                {
                                //Nothing required here
                                }

                            // The date column is TestTime formatted with the pattern held in the
                            // ViewData_TripWise_DateFormat resource, so changing that resource
                            // changes the date in every main row.
                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        // Return Air  : for TripWise report
                        case 2:
                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                // A single byte at offset 2 is turned into a float by
                                // GetUnsignedByteValue and printed with one decimal in front of
                                // the UnitA resource text. A value of 12 prints as "12.0" followed
                                // by that unit. TestData needs at least 3 bytes on this path.
                                GetUnsignedByteValue(rtdInstance.TestData[2], ref flReference);
                                commonString.Append(string.Format("{0:0.0}{1}", flReference, MessageResource.ViewData_TripWise_UnitA));
                                }
                            else
                                {
                                //Nothing required here
                                }

                            // For PretripPass, commonString holds the pretrip message; for a
                            // result other than PretripPass, Check or Pass, it is empty.
                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        // Supply Air   : for TripWise report
                        case 3:
                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                // Cases 2 to 7 and case 24 share this one-byte pattern and differ
                                // only in the test they are reached for.
                                GetUnsignedByteValue(rtdInstance.TestData[2], ref flReference);
                                commonString.Append(string.Format("{0:0.0}{1}", flReference, MessageResource.ViewData_TripWise_UnitA));
                                }
                            else
                                {
                                //Nothing required here
                                }

                            // The duplicate flag is forwarded unchanged, so the second and later
                            // tests of a shared PTIdentifier are passed true.
                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        // Ambient Air   : for TripWise report
                        case 4:
                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                // No temperature conversion is applied to this one-byte value, and
                                // the unit text comes from the UnitA resource rather than from
                                // tempUnit.
                                GetUnsignedByteValue(rtdInstance.TestData[2], ref flReference);
                                commonString.Append(string.Format("{0:0.0}{1}", flReference, MessageResource.ViewData_TripWise_UnitA));
                                }
                            else
                                {
                                //Nothing required here
                                }

                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        // Defrost Air   : for TripWise report
                        case 5:
                            // Identifier 5 is decoded here for every variant, including
                            // Transport_AWG. Only the not-available path leaves it out for that
                            // variant.
                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                // The same offset-2 byte decoding as in case 2 applies here.
                                GetUnsignedByteValue(rtdInstance.TestData[2], ref flReference);
                                commonString.Append(string.Format("{0:0.0}{1}", flReference, MessageResource.ViewData_TripWise_UnitA));
                                }
                            else
                                {
                                //Nothing required here
                                }
                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        // Evaporator Coil   : for TripWise report
                        case 6:
                            // This is the same pattern again, reached for Identifier 6.
                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                GetUnsignedByteValue(rtdInstance.TestData[2], ref flReference);
                                commonString.Append(string.Format("{0:0.0}{1}", flReference, MessageResource.ViewData_TripWise_UnitA));
                                }
                            else
                                {
                                //Nothing required here
                                }

                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        // Discharge Air   : for TripWise report
                        case 7:
                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            // A PretripPass result cannot also be Check or Pass, so at most one of
                            // the two texts is appended.
                            if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                // Byte 2 is read only for Check or Pass, so a pretrip or other
                                // result does not index into TestData.
                                GetUnsignedByteValue(rtdInstance.TestData[2], ref flReference);
                                commonString.Append(string.Format("{0:0.0}{1}", flReference, MessageResource.ViewData_TripWise_UnitA));
                                }
                            else
                                {
                                //Nothing required here
                                }               

                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        // Supply and Return for TripWise report
                        case 8:
                            // The second row holds the SRS reading. It is added only when the
                            // Check or Pass branch decoded data, so for PretripPass or any other
                            // result the test produces only its main row.
                            bool isReturnDataPresent = false;
                            string strGridReturnString = string.Empty;

                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                // Bytes 2-3 and 4-5 of TestData are copied into the scratch
                                // buffers, so TestData must hold at least 6 bytes. Otherwise
                                // BlockCopy throws and the outer catch ends the pass.
                                Buffer.BlockCopy(rtdInstance.TestData, 2, tempSTSvalue, 0, 2);
                                Buffer.BlockCopy(rtdInstance.TestData, 4, tempSRSvalue, 0, 2);
                                // GetUnsignedtwoByteValue turns each 2-byte buffer into a double.
                                // Both values are then handled as Celsius readings, since they are
                                // converted only when the setting asks for Fahrenheit.
                                GetUnsignedtwoByteValue(tempSTSvalue, ref stsValue);
                                GetUnsignedtwoByteValue(tempSRSvalue, ref srsValue);
                                isReturnDataPresent = true;
                                // In Fahrenheit mode, each value goes through ConvertCtoF, is
                                // narrowed to float and is rounded to one decimal. For example, a
                                // converted 37.44 is stored as 37.4.
                                if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Degree_Fahrenheit)
                                    {
                                    stsValue = Math.Round((float)DataConversion.ConvertCtoF(stsValue), 1);
                                    srsValue = Math.Round((float)DataConversion.ConvertCtoF(srsValue), 1);
                                    }

                                // The main row reads "STS: " and then the value with one decimal
                                // and the unit letter, such as "STS: 4.5C". The SRS text is kept
                                // back for the follow-on row.
                                commonString.Append(string.Format("{0} {1}{2}", "STS:", string.Format("{0:0.0}", stsValue), tempUnit));
                                strGridReturnString = string.Format("{0} {1}{2}", "SRS:", string.Format("{0:0.0}", srsValue), tempUnit);
                                }
                            else
                                {
                                //Nothing required here
                                }

                            // The main row has to be appended before the follow-on row so that the
                            // SRS line follows directly after it.
                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);

                            //Have to group it next line. So IsPTICheck is passed as false here.
                            if (isReturnDataPresent)
                                {
                                // The follow-on call passes empty PTI, name and time strings and a
                                // null result, so the text is the only value it supplies.
                                AddResulttoGrid(false, string.Empty, string.Empty, string.Empty, null, strGridReturnString, ref _TripWiseCollection, ref _TripWisegridCollection);
                                }
                            break;

                        // Start and End for TripWise report
                        case 9:
                            // Decodes the same offsets, with the same conversion, as case 8, but
                            // labels the readings "RTS:" and "RRS:".
                            bool isEndTempDataPresent = false;
                            string Endtemp = string.Empty;

                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);

                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {                               
                                // TestData again needs at least 6 bytes for these two copies.
                                Buffer.BlockCopy(rtdInstance.TestData, 2, tempSTSvalue, 0, 2);
                                Buffer.BlockCopy(rtdInstance.TestData, 4, tempSRSvalue, 0, 2);
                                GetUnsignedtwoByteValue(tempSTSvalue, ref stsValue);
                                GetUnsignedtwoByteValue(tempSRSvalue, ref srsValue);
                                // The flag is set only after both fields have been read, so a
                                // failed copy never leaves a half-built follow-on row.
                                isEndTempDataPresent = true;
                                if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Degree_Fahrenheit)
                                    {
                                    stsValue = Math.Round((float)DataConversion.ConvertCtoF(stsValue), 1);
                                    srsValue = Math.Round((float)DataConversion.ConvertCtoF(srsValue), 1);
                                    }

                                commonString.Append(string.Format("{0} {1}{2}", "RTS:", string.Format("{0:0.0}", stsValue), tempUnit));
                                // The RRS text becomes the follow-on row, such as "RRS: 7.0F" in
                                // Fahrenheit mode.
                                Endtemp = string.Format("{0} {1}{2}", "RRS:", string.Format("{0:0.0}", srsValue), tempUnit);
                                }
                            else
                                {
                                //Nothing required here
                                }            

                            // The main row carries the RTS text, or the pretrip message, or
                            // nothing for other results.
                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);

                            //Have to group it next line. So IsPTICheck is passed as false here.
                            if (isEndTempDataPresent)
                                {
                                AddResulttoGrid(false, string.Empty, string.Empty, string.Empty, null, Endtemp, ref _TripWiseCollection, ref _TripWisegridCollection);
                                }
                            break;

                        // Test 10 can produce a main row, range-fail rows from AddCase10String and
                        // one row per reading. Its readings begin at byte 3 because byte 2 carries
                        // the range-fail flags.
                        case 10:
                            #region case 10

                            // isSecondLine stays false until the first AddCase10String call has
                            // been made. Each later call receives it, so only the first fail row
                            // is passed false.
                            bool isSecondLine = false;
                            stsValue = 0;
                            srsValue = 0;
                            double rtsvalue = 0;
                            double rrsvalue = 0;
                            double dtsvalue = 0;
                            bool isSTSRangeFail = false;
                            bool isSRSRangeFail = false;
                            bool isRTSRangeFail = false;
                            bool isRRSRangeFail = false;

                            GetResult(rtdInstance, ref testResult);
                            // PretripPass ends the case after one main row. Unlike other cases,
                            // the duplicate flag passed here is the literal false, and no bytes
                            // are read, so a short TestData does not matter on this path.
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                AddResulttoGrid(false, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                                break;
                                }

                            // These are five separate 2-byte buffers, one per reading, so the
                            // shared scratch buffers stay untouched in this case.
                            byte[] refTempSTSBuffer = new byte[2];
                            byte[] refTempSRSBuffer = new byte[2];
                            byte[] refRTSBuffer = new byte[2];
                            byte[] refRRSBuffer = new byte[2];
                            byte[] refDTSBuffer = new byte[2];

                            // Five 16-bit readings sit back to back at offsets 3, 5, 7, 9 and 11,
                            // so TestData needs at least 13 bytes. A shorter array throws here and
                            // ends the whole pass through the outer catch.
                            Buffer.BlockCopy(rtdInstance.TestData, 3, refTempSTSBuffer, 0, 2);
                            Buffer.BlockCopy(rtdInstance.TestData, 5, refTempSRSBuffer, 0, 2);
                            Buffer.BlockCopy(rtdInstance.TestData, 7, refRTSBuffer, 0, 2);
                            Buffer.BlockCopy(rtdInstance.TestData, 9, refRRSBuffer, 0, 2);
                            Buffer.BlockCopy(rtdInstance.TestData, 11, refDTSBuffer, 0, 2);

                            // These reads run for every non-pretrip result, including results
                            // other than Check and Pass.
                            GetUnsignedtwoByteValue(refTempSTSBuffer, ref stsValue);
                            GetUnsignedtwoByteValue(refTempSRSBuffer, ref srsValue);
                            GetUnsignedtwoByteValue(refRTSBuffer, ref rtsvalue);
                            GetUnsignedtwoByteValue(refRRSBuffer, ref rrsvalue);
                            GetUnsignedtwoByteValue(refDTSBuffer, ref dtsvalue);

                            //Convert to Fahrenheit
                            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Degree_Fahrenheit)
                                {
                                // All five readings are converted together, so every row below
                                // shares the unit in tempUnit.
                                stsValue = Math.Round((float)DataConversion.ConvertCtoF(stsValue), 1);
                                srsValue = Math.Round((float)DataConversion.ConvertCtoF(srsValue), 1);
                                rtsvalue = Math.Round((float)DataConversion.ConvertCtoF(rtsvalue), 1);
                                rrsvalue = Math.Round((float)DataConversion.ConvertCtoF(rrsvalue), 1);
                                dtsvalue = Math.Round((float)DataConversion.ConvertCtoF(dtsvalue), 1);
                                }

                            // The range-fail flags are read only for Check. For Pass they stay
                            // false, and no AddCase10String rows are added.
                            if (rtdInstance.Result == TestResult.Check)
                                {
                                // The five flags come from byte 2 at indices 0 to 4, in the order
                                // STS, SRS, RTS, RRS, DTS. The order of the checks below fixes the
                                // order of the fail rows.
                                isSTSRangeFail = BitValueFromByte(rtdInstance.TestData[2], 0);
                                isSRSRangeFail = BitValueFromByte(rtdInstance.TestData[2], 1);
                                isRTSRangeFail = BitValueFromByte(rtdInstance.TestData[2], 2);
                                isRRSRangeFail = BitValueFromByte(rtdInstance.TestData[2], 3);
                                bool isDTSRangeFail = BitValueFromByte(rtdInstance.TestData[2], 4);


                                // Worked example: with only the SRS and RRS flags set, the SRS
                                // call receives false and sets isSecondLine, and the RRS call then
                                // receives true. With no flag set, AddCase10String is never
                                // called.
                                if (isSTSRangeFail)
                                    {
                                    isSecondLine = true;
                                    // The STS call always passes false because it is the first
                                    // possible fail row.
                                    AddCase10String(currentRTDDetailsForTest, false, testResult, rtdInstance, MessageResource.ViewData_TripWise_STS);
                                    }
                                if (isSRSRangeFail)
                                    {
                                    // isSecondLine is updated after the call, so this call still
                                    // sees false when the STS flag was clear.
                                    AddCase10String(currentRTDDetailsForTest, isSecondLine, testResult, rtdInstance, MessageResource.ViewData_TripWise_SRS);
                                    if (!isSecondLine)
                                        {
                                        isSecondLine = true;
                                        }
                                    }
                                if (isRTSRangeFail)
                                    {
                                    AddCase10String(currentRTDDetailsForTest, isSecondLine, testResult, rtdInstance, MessageResource.ViewData_TripWise_RTS);
                                    if (!isSecondLine)
                                        {
                                        isSecondLine = true;
                                        }
                                    }
                                if (isRRSRangeFail)
                                    {
                                    AddCase10String(currentRTDDetailsForTest, isSecondLine, testResult, rtdInstance, MessageResource.ViewData_TripWise_RRS);
                                    if (!isSecondLine)
                                        {
                                        isSecondLine = true;
                                        }
                                    }
                                if (isDTSRangeFail)
                                    {
                                    // DTS is the last check, so isSecondLine is not updated after
                                    // it.
                                    AddCase10String(currentRTDDetailsForTest, isSecondLine, testResult, rtdInstance, MessageResource.ViewData_TripWise_DTS);
                                    }
                                }

                            // For Pass, the STS reading becomes the text of the main row, with the
                            // test's name, PTI and time. For Check, the STS reading is added as a
                            // continuation row after the AddCase10String rows. For any other
                            // result, no STS row is added.
                            if (rtdInstance.Result == TestResult.Pass)
                                {
                                // Unlike cases 8 and 9, the label comes from the
                                // ViewData_TripWise_STS resource, and no space is added between
                                // the label and the value.
                                commonString.Append(string.Format("{0}{1}{2}", MessageResource.ViewData_TripWise_STS, string.Format("{0:0.0}", stsValue), tempUnit));
                                AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                                }
                            else if (rtdInstance.Result == TestResult.Check)
                                {
                                // In the Check path, no main row with PTIId and test name is
                                // written in this method. Any such row can only come from
                                // AddCase10String.
                                AddResulttoGrid(false, string.Empty, string.Empty, string.Empty, null, string.Format("{0}{1}{2}", MessageResource.ViewData_TripWise_STS, string.Format("{0:0.0}", stsValue), tempUnit), ref _TripWiseCollection, ref _TripWisegridCollection);
                                }
                            // The SRS, RTS, RRS and DTS rows are added for every non-pretrip
                            // result in this fixed order. A result other than Pass or Check
                            // therefore yields these four rows with nothing above them from this
                            // test.
                            AddResulttoGrid(false, string.Empty, string.Empty, string.Empty, null, string.Format("{0}{1}{2}", MessageResource.ViewData_TripWise_SRS, string.Format("{0:0.0}", srsValue), tempUnit), ref _TripWiseCollection, ref _TripWisegridCollection);
                            AddResulttoGrid(false, string.Empty, string.Empty, string.Empty, null, string.Format("{0}{1}{2}", MessageResource.ViewData_TripWise_RTS, string.Format("{0:0.0}", rtsvalue), tempUnit), ref _TripWiseCollection, ref _TripWisegridCollection);
                            AddResulttoGrid(false, string.Empty, string.Empty, string.Empty, null, string.Format("{0}{1}{2}", MessageResource.ViewData_TripWise_RRS, string.Format("{0:0.0}", rrsvalue), tempUnit), ref _TripWiseCollection, ref _TripWisegridCollection);
                            AddResulttoGrid(false, string.Empty, string.Empty, string.Empty, null, string.Format("{0}{1}{2}", MessageResource.ViewData_TripWise_DTS, string.Format("{0:0.0}", dtsvalue), tempUnit), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                            #endregion

                        // PTI 13: DTS1 - DTS3 Evaporator Delta T Test
                        case 11:
                            // This follows the same two-field layout as case 8, labelled "Pri:"
                            // and "Sec:", with both values converted in Fahrenheit mode.
                            bool isEvapSecondLine = false;
                            string evapSecondLine = string.Empty;

                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                // TestData again needs at least 6 bytes for the two 16-bit fields.
                                Buffer.BlockCopy(rtdInstance.TestData, 2, tempSTSvalue, 0, 2);
                                Buffer.BlockCopy(rtdInstance.TestData, 4, tempSRSvalue, 0, 2);
                                GetUnsignedtwoByteValue(tempSTSvalue, ref stsValue);
                                GetUnsignedtwoByteValue(tempSRSvalue, ref srsValue);
                                isEvapSecondLine = true;
                              
                                if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Degree_Fahrenheit)
                                    {
                                    stsValue = Math.Round((float)DataConversion.ConvertCtoF(stsValue), 1);
                                    srsValue = Math.Round((float)DataConversion.ConvertCtoF(srsValue), 1);
                                    }

                                // The main row reads, for example, "Pri: 2.5C". The secondary
                                // reading waits in evapSecondLine for the follow-on row.
                                commonString.Append(string.Format("{0} {1}{2}", "Pri:", string.Format("{0:0.0}", stsValue), tempUnit));
                                evapSecondLine = string.Format("{0} {1}{2}", "Sec:", string.Format("{0:0.0}", srsValue), tempUnit);
                                }
                            else
                                {
                                //Nothing required here
                                }

                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);

                            //Have to group it next line. So IsPTICheck is passed as false here.
                            if (isEvapSecondLine)
                                {
                                AddResulttoGrid(false, string.Empty, string.Empty, string.Empty, null, evapSecondLine, ref _TripWiseCollection, ref _TripWisegridCollection);
                                }
                            break;

                        // PTI 14: STS and SRS - Supply/Return Delta T Test
                        case 12:
                            // Reads two 16-bit fields as case 8 does, but applies no temperature
                            // conversion and no tempUnit.
                            bool isSRSecondLine = false;
                            string slString = string.Empty;

                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                Buffer.BlockCopy(rtdInstance.TestData, 2, tempSTSvalue, 0, 2);
                                Buffer.BlockCopy(rtdInstance.TestData, 4, tempSRSvalue, 0, 2);
                                GetUnsignedtwoByteValue(tempSTSvalue, ref stsValue);
                                GetUnsignedtwoByteValue(tempSRSvalue, ref srsValue);
                                isSRSecondLine = true;

                                // Container_Non_PTI prints bare numbers, such as "SPT: 45.0".
                                // Other variants append "psig" with no space, giving "SPT:
                                // 45.0psig".
                                if (variantSelected == UnitVariant.Container_Non_PTI)
                                    {
                                    commonString.Append(string.Format("{0} {1}", "SPT:", string.Format("{0:0.0}", stsValue)));
                                    slString = string.Format("{0} {1}", "EPT:", string.Format("{0:0.0}", srsValue));
                                    }
                                else
                                    {
                                    commonString.Append(string.Format("{0} {1}{2}", "SPT:", string.Format("{0:0.0}", stsValue), "psig"));
                                    slString = string.Format("{0} {1}{2}", "EPT:", string.Format("{0:0.0}", srsValue), "psig");
                                    }
                                }
                            else
                                {
                                //Nothing required here
                                }


                            // The main row carries the SPT text. The EPT text follows only when
                            // decoding happened.
                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);

                            if (isSRSecondLine)
                                {
                                AddResulttoGrid(false, string.Empty, string.Empty, string.Empty, null, slString, ref _TripWiseCollection, ref _TripWisegridCollection);
                                }
                            break;

                        // PTI 15: Phase Fail or Missing Phase
                        case 13:
                            // isPhaseData decides whether a voltage row follows the main row.
                            bool isPhaseData = false;

                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                byte phaseStatus = 0;

                                // Only the low three bits of byte 2 form the status. For example,
                                // 0x0D is binary 1101, which masks to 5 and selects the missing
                                // text.
                                phaseStatus = (byte)((rtdInstance.TestData[2] & 0x07));
                                // Statuses 1 and 5 give the missing text, 2 and 6 the detected
                                // text, 3 the present text and 7 the invalid text. Statuses 0 and
                                // 4 match no case and leave the text empty.
                                switch (phaseStatus)
                                    {
                                    case 1:
                                    case 5:
                                        commonString.Append(MessageResource.ViewData_TripWise_Missing);
                                        break;

                                    case 2:
                                    case 6:
                                        commonString.Append(MessageResource.ViewData_TripWise_Detected);
                                        break;

                                    case 3:
                                        commonString.Append(MessageResource.ViewData_TripWise_Case13Present);
                                        break;

                                    case 7:
                                        commonString.Append(MessageResource.ViewData_TripWise_Invalid);
                                        break;
                                    }

                                // A voltage row follows every status except 0, 3 and 4, which
                                // means every status that printed missing, detected or invalid
                                // wording.
                                if (phaseStatus == 1 || phaseStatus == 2 || phaseStatus == 5 || phaseStatus == 6 || phaseStatus == 7)
                                    {
                                    isPhaseData = true;
                                    byte[] refPHASEBuffer = new byte[2];

                                    // The voltage is the 16-bit field at offsets 3-4, just after
                                    // the status byte, so TestData needs at least 5 bytes on this
                                    // path.
                                    Buffer.BlockCopy(rtdInstance.TestData, 3, refPHASEBuffer, 0, 2);
                                    GetUnsignedtwoByteValue(refPHASEBuffer, ref delta);
                                    }
                                }
                            else
                                {
                                //Nothing required here
                                }

                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);

                            //Have to group it next line. So IsPTICheck is passed as false here.
                            if (isPhaseData)
                                {
                                // The value is printed with one decimal and a "V" suffix, so a
                                // reading of 230 shows as "230.0V".
                                AddResulttoGrid(false, string.Empty, string.Empty, string.Empty, null, string.Format("{0}{1}", string.Format("{0:0.0}", delta), "V"), ref _TripWiseCollection, ref _TripWisegridCollection);
                                }
                            break;

                        // PTI 17: Line Phase Fail or Missing Phase
                        case 14:
                            //Nothing required to change in format
                            GetResult(rtdInstance, ref testResult);
                            // Cases 14 to 19 decode no data. Their text is the pretrip message for
                            // PretripPass and empty otherwise, so for Check or Pass the main row
                            // carries only the header fields.
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        // PTI 18: Line Phase Delta T Fail
                        case 15:
                            //Nothing required to change in format
                            GetResult(rtdInstance, ref testResult);
                            // No TestData bytes are read in this case, so its length does not
                            // matter.
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        // PTI 22: Grid Voltage or Current Fail
                        case 16:
                            //Nothing required to change in format
                            GetResult(rtdInstance, ref testResult);
                            // This is the same undecoded pattern as case 14.
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        //PTI 23: Grid Phase Voltage or Current Fail
                        case 17:
                            //Nothing required to change in format
                            GetResult(rtdInstance, ref testResult);
                            // This is again the same undecoded pattern, reached for Identifier 17.
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        //PTI 25: Supply/Return Discrepancy
                        case 18:
                            //Nothing required to change in format
                            GetResult(rtdInstance, ref testResult);
                            // This is the same undecoded pattern, reached for Identifier 18.
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        //PTI 26: Controller Backup
                        case 19:
                            //Nothing required to change in format
                            GetResult(rtdInstance, ref testResult);
                            // This is the same undecoded pattern, reached for Identifier 19.
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        //OP1051: Voltage unbalance status
                        case 20:
                            // Reads one 16-bit field at offsets 2-3, so TestData needs at least 4
                            // bytes.
                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                Buffer.BlockCopy(rtdInstance.TestData, 2, tempSTSvalue, 0, 2);
                                GetUnsignedtwoByteValue(tempSTSvalue, ref stsValue);
                                // Container_Non_PTI prints the number alone, such as "12.0". Other
                                // variants add the UnitDelta resource text right after it.
                                if (variantSelected == UnitVariant.Container_Non_PTI)
                                    {
                                    commonString.Append(string.Format("{0}", string.Format("{0:0.0}", stsValue)));
                                    }
                                else
                                    {
                                    commonString.Append(string.Format("{0}{1}", string.Format("{0:0.0}", stsValue), MessageResource.ViewData_TripWise_UnitDelta));
                                    }
                                }
                            else
                                {
                                //Nothing required here
                                }

                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        //OP1052: Current unbalance status
                        case 21:
                            // Reads the same single 16-bit field as case 20.
                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                Buffer.BlockCopy(rtdInstance.TestData, 2, tempSTSvalue, 0, 2);
                                GetUnsignedtwoByteValue(tempSTSvalue, ref stsValue);
                                // Unlike case 20, the suffix is always the Delta resource text,
                                // whatever the variant.
                                commonString.Append(string.Format("{0}{1}", string.Format("{0:0.0}", stsValue), MessageResource.ViewData_TripWise_Delta));
                                }
                            else
                                {
                                //Nothing required here
                                }

                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        // PTI 29: Phase Voltage Unbalance or Current Unbalance Fail
                        case 22:
                            // Two 16-bit fields at offsets 2-3 and 4-5 supply the main-row value
                            // and the follow-on value. The follow-on row is added only when
                            // decoding happened.
                            bool isDeltaStringLoadPresent = false;
                            string card = string.Empty;
                            string cur = string.Empty;

                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                Buffer.BlockCopy(rtdInstance.TestData, 2, tempSTSvalue, 0, 2);
                                Buffer.BlockCopy(rtdInstance.TestData, 4, tempSRSvalue, 0, 2);
                                GetUnsignedtwoByteValue(tempSTSvalue, ref stsValue);
                                GetUnsignedtwoByteValue(tempSRSvalue, ref srsValue);
                                isDeltaStringLoadPresent = true;

                                // Container_Non_PTI prints bare numbers. Other variants add the
                                // UnitDelta resource after each value.
                                if (variantSelected == UnitVariant.Container_Non_PTI)
                                    {
                                    commonString.Append(string.Format("{0} {1}", "Ld:", string.Format("{0:0.0}", stsValue)));
                                    card = string.Format("{0} {1}", "ULd:", string.Format("{0:0.0}", srsValue));
                                    }
                                else
                                    {
                                    commonString.Append(string.Format("{0} {1}{2}", "Ld:", string.Format("{0:0.0}", stsValue), MessageResource.ViewData_TripWise_UnitDelta));
                                    card = string.Format("{0} {1}{2}", "ULd:", string.Format("{0:0.0}", srsValue), MessageResource.ViewData_TripWise_UnitDelta);
                                    }
                                }
                            else
                                {
                                //Nothing required here
                                }

                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);

                            if (isDeltaStringLoadPresent)
                                {
                                // The follow-on row carries the "ULd:" text right after the main
                                // row.
                                AddResulttoGrid(false, string.Empty, string.Empty, string.Empty, null, card, ref _TripWiseCollection, ref _TripWisegridCollection);
                                }
                            break;

                        // PTI 30: Phase Voltage or Current Unbalance Ratio Fail
                        case 23:
                            // Reads one 16-bit field at offsets 2-3, with no conversion.
                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                Buffer.BlockCopy(rtdInstance.TestData, 2, tempSTSvalue, 0, 2);
                                GetUnsignedtwoByteValue(tempSTSvalue, ref stsValue);
                                // The text joins the value, the Delta resource and the literal
                                // "Ratio" with no separators, so a value of 3 starts as "3.0".
                                commonString.Append(string.Format("{0}{1}{2}", string.Format("{0:0.0}", stsValue), MessageResource.ViewData_TripWise_Delta, "Ratio"));
                                }
                            else
                                {
                                //Nothing required here
                                }

                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        // GI 2 : External Case Temperature along with PTI 39-Power Module Temperature
                        case 24:
                            // Cases 24 and 25 build rows only on the two container system types;
                            // on others the case breaks before GetResult. The PTI was already
                            // recorded above, so a later test with the same PTIdentifier still
                            // counts as a repeat.
                            if (DCXUtils.DCXSysType != SystemType.Container_Surveillance && DCXUtils.DCXSysType != SystemType.Container_Monitor)
                                {
                                //Only for eT and eM remaining systems, this is not required
                                break;
                                }
                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                // The same single-byte decoding at offset 2 as cases 2 to 7
                                // applies here.
                                GetUnsignedByteValue(rtdInstance.TestData[2], ref flReference);
                                commonString.Append(string.Format("{0:0.0}{1}", flReference, MessageResource.ViewData_TripWise_UnitA));
                                }
                            else
                                {
                                //Nothing required here
                                }

                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        // GI 3 : Control Board Temperature along with PTI 40 - Display Board Temperature
                        case 25:
                            // This has the same system-type gate as case 24.
                            if (DCXUtils.DCXSysType != SystemType.Container_Surveillance && DCXUtils.DCXSysType != SystemType.Container_Monitor)
                                {
                                //Only for eT and eM remaining systems, this is not required
                                break;
                                }
                            GetResult(rtdInstance, ref testResult);
                            if (rtdInstance.Result == TestResult.PretripPass)
                                {
                                commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                }
                            else if (rtdInstance.Result == TestResult.Check || rtdInstance.Result == TestResult.Pass)
                                {
                                // Bytes 2 and 3 each hold a single-byte reading. The first is
                                // followed by the UnitA resource, the second by the UnitDelta
                                // resource, joined by a comma and a space, so TestData needs at
                                // least 4 bytes here.
                                GetUnsignedByteValue(rtdInstance.TestData[2], ref flReference);
                                GetUnsignedByteValue(rtdInstance.TestData[3], ref slReference);
                                commonString.Append(string.Format("{0:0.0}{1}, {2:0.0}{3}", flReference, MessageResource.ViewData_TripWise_UnitA, slReference, MessageResource.ViewData_TripWise_UnitDelta));
                                }
                            else
                                {
                                //Nothing required here
                                }

                            AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                            break;

                        // External Temperature for TripWise report
                        case 26:
                            // Case 26 writes a main row only on the two container system types and
                            // decodes no data. On any other system type, the test adds no row.
                            if (DCXUtils.DCXSysType == SystemType.Container_Surveillance || DCXUtils.DCXSysType == SystemType.Container_Monitor)
                                {
                                GetResult(rtdInstance, ref testResult);
                                if (rtdInstance.Result == TestResult.PretripPass)
                                    {
                                    commonString.Append(MessageResource.ViewData_Trip_Pretrip_Msg);
                                    }
                                AddResulttoGrid(isDuplicatePTI, currentRTDDetailsForTest.PTIId, currentRTDDetailsForTest.TestName, rtdInstance.TestTime.ToString(MessageResource.ViewData_TripWise_DateFormat), testResult, commonString.ToString(), ref _TripWiseCollection, ref _TripWisegridCollection);
                                }
                            break;
                        }

                    }

                }
                }
            catch (Exception exp)
                {
                // Any exception is logged and swallowed. Rows added before the failure stay in the
                // member lists, which the ref outputs already point at.
                MessageLogger.HandleException(exp, LoggingType.Error);
                }
            }


        #endregion
        #endregion
        #endregion
        }
    }
