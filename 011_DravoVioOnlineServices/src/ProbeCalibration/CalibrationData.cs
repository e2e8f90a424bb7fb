/*
 * Reads probe calibration values from a connected controller, shapes them for display, and writes
 * a service comment back to the controller. InitializeProbeCalibrationData must run first. It
 * builds the eight ProbeModel entries and looks up the header and per-probe attributes that
 * ReadProbeData and ReadAfterCalibration read later. Each read pass takes a probe's raw
 * temperature and stored offset, trims both with GetTwoDecimalValue, and adds them to get the
 * calibrated value. It then maps the probe's flag byte to a result text. Each ProbeDataResponse
 * carries the Probes collection itself rather than a copy, so callers see later updates to the
 * same objects, while SaveCalibrationComment reads one cached table block, overwrites part of it
 * and commits it.
 */
using System;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using DravoVio.Utilities;
using DravoVio.CommEngine;
using DravoVio.DomainObjects;
using System.Collections.ObjectModel;
using System.Text;

namespace DravoVio.OnlineServices.ProbeCalibration
{
    public class CalibrationData
    {
        #region Private Fields
        /// <summary>
        /// Created on first use by SaveCalibrationComment and kept for later calls; it stays null
        /// until that method runs.
        /// </summary>
        TableBlockCache _tbcache;

        #region Calibration Command Value
        const byte CALIB_COMMAND_1_VALUE = 1;
        const byte CALIB_COMMAND_2_VALUE = 2;
        const byte CALIB_COMMAND_3_VALUE = 3;
        const byte CALIB_COMMAND_4_VALUE = 4;
        const byte CALIB_COMMAND_5_VALUE = 5;
        const byte CALIB_COMMAND_6_VALUE = 6;
        const byte CALIB_COMMAND_7_VALUE = 7;
        const byte CALIB_COMMAND_8_VALUE = 8;
        const byte CALIB_COMMAND_9_VALUE = 9;
        const byte CALIB_COMMAND_10_VALUE = 10;
        const byte CALIB_COMMAND_11_VALUE = 11;
        const byte CALIB_COMMAND_12_VALUE = 12;
        const byte CALIB_COMMAND_13_VALUE = 13;
        const int CALIB_SLEEP_PERIOD = 1000;
        const int BATH_TEMP_MULT_FACTOR = 1000;
        const int OFFSET_MULT_FACTOR = 100;
        #endregion


        #region Attribute ID
        /// <summary>
        /// Every attribute ID here is looked up through MLControllerInfo.GetAttribute together with
        /// CommonData.DatacorderSoftwareRev, and the result is kept in a field or on a probe.
        /// </summary>
        const int ATTID_CONTAINER_ID = 5;
        const int ATTID_CONT_SERIAL_NUMBER = 29;
        const int ATTID_DATACORDER_DATETIME = 43;
        const int ATTID_DATACORDER_SERIAL_NUMBER = 55;

        /// <summary>
        /// Each probe needs three IDs: a flag, an offset and a current temperature.
        /// InitializeProbeCalibrationData wires the groups below to USDA1, USDA2, USDA3 and Cargo.
        /// </summary>
        const int ATTID_PROBECAL_ICEBATH_TEMP = 34;
        const int ATTID_PROBECAL_USDA1_FLAG = 35;
        const int ATTID_PROBECAL_USDA2_FLAG = 36;
        const int ATTID_PROBECAL_USDA3_FLAG = 37;
        const int ATTID_PROBECAL_CARGO_FLAG = 38;
        const int ATTID_PROBECAL_USDA1_OFFSET = 39;
        const int ATTID_PROBECAL_USDA2_OFFSET = 40;
        const int ATTID_PROBECAL_USDA3_OFFSET = 41;
        const int ATTID_PROBECAL_CARGO_OFFSET = 42;
        const int ATTID_CURRPROBE_TEMPS_USDA1 = 57;
        const int ATTID_CURRPROBE_TEMPS_USDA2 = 58;
        const int ATTID_CURRPROBE_TEMPS_USDA3 = 59;
        const int ATTID_CURRPROBE_TEMPS_CARGO = 60;

        /// <summary>
        /// The same three IDs for STS, SRS, RTS and RRS. The current-temperature IDs are not
        /// numbered in the same order as the probe names, so check each pairing one by one when
        /// editing.
        /// </summary>
        const int ATTID_PROBECAL_STS_FLAG = 880;
        const int ATTID_PROBECAL_SRS_FLAG = 881;
        const int ATTID_PROBECAL_RTS_FLAG = 882;
        const int ATTID_PROBECAL_RRS_FLAG = 883;
        const int ATTID_PROBECAL_STS_OFFSET = 884;
        const int ATTID_PROBECAL_SRS_OFFSET = 885;
        const int ATTID_PROBECAL_RTS_OFFSET = 886;
        const int ATTID_PROBECAL_RRS_OFFSET = 887;
        const int ATTID_CURRPROBE_TEMPS_STS = 207;
        const int ATTID_CURRPROBE_TEMPS_SRS = 224;
        const int ATTID_CURRPROBE_TEMPS_RTS = 206;
        const int ATTID_CURRPROBE_TEMPS_RRS = 225;
        #endregion


        /// <summary>
        /// Filled by InitializeProbeCalibrationData in a fixed order of eight probes. The read
        /// methods update these same objects in place and hand this instance to callers.
        /// </summary>
        public ObservableCollection<ProbeModel> Probes;
        /// <summary>
        /// The header attributes stay null until InitializeProbeCalibrationData runs, and also when
        /// a lookup returns null. ReadProbeData checks each one for null before reading it.
        /// </summary>
        MLAttribute AttrContainerId;
        MLAttribute AttrDCSerialNo;
        MLAttribute AttrDCDateTime;
        MLAttribute AttrCTRLSerialNo;
        MLAttribute AttrIceBathTemp;
        #endregion

        #region Properties
        public string ContainerId { get; set; }
        public string DCSerialNo { get; set; }
        public DateTime? DCDateTime { get; set; }
        public string CTRLSerialNo { get; set; }
        public float? IceBathTemp { get; set; }
        public bool IsNewCalibDone { get; set; }
        /// <summary>
        /// Any unit other than Celsius is reported as Fahrenheit.
        /// </summary>
        public string TempUnits
        {
            get
            {
                if (ApplicationOptions.TemperatureUnit != TemperatureUnits.C)
                    return "°F";
                else
                    return "°C";
            }
        } 
        #endregion

        #region Constructor
        /// <summary>
        /// Only creates the empty probe list. Until InitializeProbeCalibrationData is called, the
        /// read methods have no probes and no header attributes to read.
        /// </summary>
        public CalibrationData()
        {
            Probes = new ObservableCollection<ProbeModel>();
        }
        /// <summary>
        /// Initializes the probe calibration data. Its a one tym process, create all the probe and assign its equivalant attribute field
        /// </summary>
        public void InitializeProbeCalibrationData()
        {
            // Clearing first lets this method run again without duplicating probes. The header
            // attribute fields are simply replaced.
            Probes.Clear();
            // The lookups use the revision current at this call, and the results are stored, so a
            // later change of CommonData.DatacorderSoftwareRev takes effect only after this method
            // runs again.
            AttrContainerId = MLControllerInfo.GetAttribute(ATTID_CONTAINER_ID, CommonData.DatacorderSoftwareRev);
            AttrDCSerialNo = MLControllerInfo.GetAttribute(ATTID_DATACORDER_SERIAL_NUMBER, CommonData.DatacorderSoftwareRev);
            AttrDCDateTime = MLControllerInfo.GetAttribute(ATTID_DATACORDER_DATETIME, CommonData.DatacorderSoftwareRev);
            AttrCTRLSerialNo = MLControllerInfo.GetAttribute(ATTID_CONT_SERIAL_NUMBER, CommonData.DatacorderSoftwareRev);
            AttrIceBathTemp = MLControllerInfo.GetAttribute(ATTID_PROBECAL_ICEBATH_TEMP, CommonData.DatacorderSoftwareRev);

            // Every probe starts unselected and disabled, with zero values and an empty Result.
            // IsEnabled and the values change only in a later read pass.
            Probes.Add(new ProbeModel() { IsSelected = false, IsEnabled = false, Name = "USDA1", Calibrated = 0, UnCalibrated = 0, Offset = 0, Result = string.Empty, Isstartcaldone = false, Position = ProbePosition.USDA1, ProbeFlagAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_USDA1_FLAG, CommonData.DatacorderSoftwareRev), ProbeOffSetAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_USDA1_OFFSET, CommonData.DatacorderSoftwareRev), ProbeTempAttr = MLControllerInfo.GetAttribute(ATTID_CURRPROBE_TEMPS_USDA1, CommonData.DatacorderSoftwareRev) });
            Probes.Add(new ProbeModel() { IsSelected = false, IsEnabled = false, Name = "USDA2", Calibrated = 0, UnCalibrated = 0, Offset = 0, Result = string.Empty, Isstartcaldone = false, Position = ProbePosition.USDA2, ProbeFlagAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_USDA2_FLAG, CommonData.DatacorderSoftwareRev), ProbeOffSetAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_USDA2_OFFSET, CommonData.DatacorderSoftwareRev), ProbeTempAttr = MLControllerInfo.GetAttribute(ATTID_CURRPROBE_TEMPS_USDA2, CommonData.DatacorderSoftwareRev) });
            Probes.Add(new ProbeModel() { IsSelected = false, IsEnabled = false, Name = "USDA3", Calibrated = 0, UnCalibrated = 0, Offset = 0, Result = string.Empty, Isstartcaldone = false, Position = ProbePosition.USDA3, ProbeFlagAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_USDA3_FLAG, CommonData.DatacorderSoftwareRev), ProbeOffSetAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_USDA3_OFFSET, CommonData.DatacorderSoftwareRev), ProbeTempAttr = MLControllerInfo.GetAttribute(ATTID_CURRPROBE_TEMPS_USDA3, CommonData.DatacorderSoftwareRev) });
            Probes.Add(new ProbeModel() { IsSelected = false, IsEnabled = false, Name = "Cargo", Calibrated = 0, UnCalibrated = 0, Offset = 0, Result = string.Empty, Isstartcaldone = false, Position = ProbePosition.Cargo, ProbeFlagAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_CARGO_FLAG, CommonData.DatacorderSoftwareRev), ProbeOffSetAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_CARGO_OFFSET, CommonData.DatacorderSoftwareRev), ProbeTempAttr = MLControllerInfo.GetAttribute(ATTID_CURRPROBE_TEMPS_CARGO, CommonData.DatacorderSoftwareRev) });

            // The last four probes follow the same pattern with the second ID group. The order of
            // the Add calls is the order of the collection.
            Probes.Add(new ProbeModel() { IsSelected = false, IsEnabled = false, Name = "STS", Calibrated = 0, UnCalibrated = 0, Offset = 0, Result = string.Empty, Isstartcaldone = false, Position = ProbePosition.STS, ProbeFlagAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_STS_FLAG, CommonData.DatacorderSoftwareRev), ProbeOffSetAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_STS_OFFSET, CommonData.DatacorderSoftwareRev), ProbeTempAttr = MLControllerInfo.GetAttribute(ATTID_CURRPROBE_TEMPS_STS, CommonData.DatacorderSoftwareRev) });
            Probes.Add(new ProbeModel() { IsSelected = false, IsEnabled = false, Name = "SRS", Calibrated = 0, UnCalibrated = 0, Offset = 0, Result = string.Empty, Isstartcaldone = false, Position = ProbePosition.SRS, ProbeFlagAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_SRS_FLAG, CommonData.DatacorderSoftwareRev), ProbeOffSetAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_SRS_OFFSET, CommonData.DatacorderSoftwareRev), ProbeTempAttr = MLControllerInfo.GetAttribute(ATTID_CURRPROBE_TEMPS_SRS, CommonData.DatacorderSoftwareRev) });
            Probes.Add(new ProbeModel() { IsSelected = false, IsEnabled = false, Name = "RTS", Calibrated = 0, UnCalibrated = 0, Offset = 0, Result = string.Empty, Isstartcaldone = false, Position = ProbePosition.RTS, ProbeFlagAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_RTS_FLAG, CommonData.DatacorderSoftwareRev), ProbeOffSetAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_RTS_OFFSET, CommonData.DatacorderSoftwareRev), ProbeTempAttr = MLControllerInfo.GetAttribute(ATTID_CURRPROBE_TEMPS_RTS, CommonData.DatacorderSoftwareRev) });
            Probes.Add(new ProbeModel() { IsSelected = false, IsEnabled = false, Name = "RRS", Calibrated = 0, UnCalibrated = 0, Offset = 0, Result = string.Empty, Isstartcaldone = false, Position = ProbePosition.RRS, ProbeFlagAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_RRS_FLAG, CommonData.DatacorderSoftwareRev), ProbeOffSetAttr = MLControllerInfo.GetAttribute(ATTID_PROBECAL_RRS_OFFSET, CommonData.DatacorderSoftwareRev), ProbeTempAttr = MLControllerInfo.GetAttribute(ATTID_CURRPROBE_TEMPS_RRS, CommonData.DatacorderSoftwareRev) });

        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Reads the probe data. Contains the Probe calibration Attribute ID and retrieves the value.
        /// </summary>
        /// <returns>The probe data.</returns>
        public async Task<ProbeDataResponse> ReadProbeData()
        {
            // Stays false if RefreshSystemType throws, so the response then reports not connected.
            bool isConnected = false;
            ProbeDataResponse response = new ProbeDataResponse();
            response.ProbeDataCollection = new ObservableCollection<ProbeModel>();

            try
            {
                // The header values are cleared first so that a failed read cannot leave values
                // from an earlier call. DCDateTime is not cleared here, so while connected it
                // keeps its old value if its read fails.
                ContainerId = null;
                DCSerialNo = null;
                CTRLSerialNo = null;
                IceBathTemp = default(float?);

                isConnected = await MLControllerInfo.RefreshSystemType();
                
                // Without a connection, every probe's values and Result become null, DCDateTime is
                // cleared, and Probes is returned with IsConnected false. IsEnabled keeps whatever
                // it had.
                if (!isConnected)
                {
                    MessageLogger.LogMessage(MessageResource.Status_UnableToConnected+ "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX");
                    foreach (var probe in Probes)
                    {
                        probe.Calibrated = default(float?);
                        probe.UnCalibrated = default(float?);
                        probe.Offset = default(float?);
                        probe.Result = null;
                    }

                    DCDateTime = default(DateTime?);
                    response.ProbeDataCollection = Probes;
                    response.IsConnected = isConnected;
                    return response;
                }

                // Each header value is read only when its lookup succeeded. A null attribute, or a
                // status other than StatusCodes.None, gives fixed fallback text instead.
                if (AttrContainerId != null && await AttrContainerId.Read() == StatusCodes.None)
                    ContainerId = AttrContainerId.ToString();
                else
                    ContainerId = "XXXXXXXXXXX";

                if (AttrDCSerialNo != null && await AttrDCSerialNo.Read() == StatusCodes.None)
                    DCSerialNo = AttrDCSerialNo.ToString();
                else
                    DCSerialNo = "XXXXXXXXXXX";

                if (AttrDCDateTime != null)
                {
                    // Convert.ToDateTime depends on the type and content of the attribute value.
                    // If it throws, the catch below ends the whole pass.
                    if (await AttrDCDateTime.Read() == StatusCodes.None)
                        DCDateTime = (DateTime?)Convert.ToDateTime(AttrDCDateTime.AttributeValue);
                }

                if (AttrCTRLSerialNo != null && await AttrCTRLSerialNo.Read() == StatusCodes.None)
                    CTRLSerialNo = AttrCTRLSerialNo.ToString();
                else
                    CTRLSerialNo = "XXXXXXXXXXX";

                // Unlike the other header values, a failed read leaves 0 rather than null. The
                // unboxing cast needs a boxed float, and any other type throws into the catch
                // below.
                if (AttrIceBathTemp != null && await AttrIceBathTemp.Read() == StatusCodes.None)
                    IceBathTemp = (float?)AttrIceBathTemp.AttributeValue;
                else
                    IceBathTemp = 0;

                // Logs a header row; each probe then logs one tab-separated row with its columns
                // in the same order.
                MessageLogger.LogMessage(string.Format("\t {0}\t {1}\t {2}", "UnCalib", "Offset", "Calib"));
                foreach (var probe in Probes)
                {
                    // Values and Result are reset before reading, so a probe whose reads all fail
                    // shows empty values and "----".
                    probe.TempUnits = ApplicationOptions.TemperatureUnit == TemperatureUnits.C ? "°C" : "°F";
                    probe.Calibrated = default(float?);
                    probe.UnCalibrated = default(float?);
                    probe.Offset = default(float?);
                    probe.Result = "----";

                    // The (byte) cast needs the flag value to be a boxed byte. A flag of 0
                    // disables the probe, any other value enables it, and a failed read leaves
                    // IsEnabled unchanged.
                    if (probe.ProbeFlagAttr != null)
                    {
                        if (await probe.ProbeFlagAttr.Read() == StatusCodes.None)
                            probe.IsEnabled = ((byte)probe.ProbeFlagAttr.AttributeValue == 0) ? false : true;
                    }
                    

                    if (probe.ProbeTempAttr != null)
                    {
                        if (await probe.ProbeTempAttr.Read() == StatusCodes.None)
                        {
                            // The raw reading is cut to two decimals and then rounded to one by
                            // the F1 format. For example, 12.3456 becomes 12.34 and then 12.3,
                            // while 12.36 stays 12.36 and rounds to 12.4.
                            var val = GetTwoDecimalValue((float)probe.ProbeTempAttr.AttributeValue);
                            val = Convert.ToDouble(string.Format("{0:F1}", val));
                            probe.UnCalibrated = (float)val;
                        }
                    }

                    if (probe.ProbeOffSetAttr != null)
                    {
                        if (await probe.ProbeOffSetAttr.Read() == StatusCodes.None)
                        {
                            var val = GetTwoDecimalValue((float)probe.ProbeOffSetAttr.AttributeValue);
                            val = Convert.ToDouble(string.Format("{0:F1}", val));
                            // In Fahrenheit mode the stored offset is converted and 32 is
                            // subtracted, so only the scaled part of the conversion remains. With
                            // a ×9/5+32 conversion, an offset of 0.5 becomes 0.9.
                            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.F)
                            {
                                var convertedFarenheitVal = (float)DataConversion.ConvertCtoF(val);
                                probe.Offset = (float)(convertedFarenheitVal - 32);
                            }
                            else
                                probe.Offset = (float)val;
                        }
                    }

                    // Calibrated is computed only when both parts were read. For example, 4.3
                    // uncalibrated and -0.2 offset give 4.1 after the same trim and round.
                    if (probe.UnCalibrated != null && probe.Offset != null)
                    {
                        var val = GetTwoDecimalValue((float)probe.UnCalibrated + (float)probe.Offset);
                        val = Convert.ToDouble(string.Format("{0:F1}", val));
                        probe.Calibrated = (float)val;
                    }

                    // The flag is read a second time here. If that read fails, or the attribute is
                    // null, Calibrated is cleared even if it was just computed, and Result stays
                    // "----".
                    if (probe.ProbeFlagAttr != null && await probe.ProbeFlagAttr.Read() == StatusCodes.None)
                    {
                        // The flag-based result texts appear only while Isstartcaldone is true.
                        // Otherwise Result is emptied, replacing the "----" set above.
                        if (probe.Isstartcaldone)
                        {
                            switch ((byte)probe.ProbeFlagAttr.AttributeValue)
                            {
                                case 0:
                                    //Value 0 indicates that the probe is disabled
                                    probe.Result = "    ";
                                    break;
                                case 1:
                                    //Value 1 indicates that the Probe is not calibrated yet, therefore show this (----).
                                    probe.Result = "----";
                                    break;
                                case 2:
                                    //Value 2 indicates that the Calibration fails.
                                    probe.Result = "Failed";
                                    break;
                                case 3:
                                    //Value 3 indicates that the Probe is not calibrated.
                                    probe.Result = "NoCal";
                                    break;
                                case 4:
                                    //Value 4 indicates that the Calibration is passed and calibrated value is ready to display.
                                    probe.Result = "Passed";
                                    break;
                                default:
                                    //Value other than the above mentioned value should show this (----).
                                    probe.Result = "----";
                                    break;
                            } 
                        }
                        else
                            probe.Result = string.Empty;
                    }
                    else
                        probe.Calibrated = default(float?);
                    MessageLogger.LogMessage(string.Format("\t {0}\t {1}\t {2}", probe.UnCalibrated, probe.Offset, probe.Calibrated));
                }

            }
            catch (Exception e)
            {
                // Any exception is logged and not rethrown. Processing stops at the current probe,
                // and the response below still returns Probes with whatever values were set so
                // far.
                MessageLogger.LogMessage(e.ToString());
            }

            // Returns the live Probes collection, replacing the empty one created at the start.
            response.ProbeDataCollection = Probes;
            response.IsConnected = isConnected;
            return response;
        }

        /// <summary>
        /// Reads the after calibration for only that probe which is calibrated.
        /// </summary>
        /// <returns>The after calibration.</returns>
        public async Task<bool> ReadAfterCalibration()
        {
            bool isConnected = false;

            // Unlike ReadProbeData, this pass does no reset, no connection check and no exception
            // handling, so exceptions reach the caller. A failed read keeps the probe's previous
            // value.
            foreach (var probe in Probes)
            {
                probe.TempUnits = ApplicationOptions.TemperatureUnit == TemperatureUnits.C ? "°C" : "°F";

                if (probe.ProbeFlagAttr != null)
                {
                    if (await probe.ProbeFlagAttr.Read() == StatusCodes.None)
                        probe.IsEnabled = ((byte)probe.ProbeFlagAttr.AttributeValue == 0) ? false : true;
                }

                if (probe.ProbeTempAttr != null)
                {
                    if (await probe.ProbeTempAttr.Read() == StatusCodes.None)
                    {
                        // Readings here are only cut to two decimals, with no one-decimal
                        // rounding, so 12.3456 stays 12.34.
                        var val = GetTwoDecimalValue((float)probe.ProbeTempAttr.AttributeValue);                        
                        probe.UnCalibrated = (float)val;
                    }
                }

                if (probe.ProbeOffSetAttr != null)
                {
                    if (await probe.ProbeOffSetAttr.Read() == StatusCodes.None)
                    {                        
                        var val = GetTwoDecimalValue((float)probe.ProbeOffSetAttr.AttributeValue);                        
                        if (ApplicationOptions.TemperatureUnit == TemperatureUnits.F)
                        {
                            var convertedFarenheitVal = (float)DataConversion.ConvertCtoF(val);
                            probe.Offset = (float)(convertedFarenheitVal - 32);
                        }
                        else
                            probe.Offset = (float)val;
                    }
                }

                if (probe.UnCalibrated != null && probe.Offset != null)
                {
                    var val = GetTwoDecimalValue((float)probe.UnCalibrated + (float)probe.Offset);                    
                    probe.Calibrated = (float)val;
                }

                // Result is set from the flag whatever Isstartcaldone holds. A null attribute or a
                // failed read clears Calibrated but leaves Result unchanged.
                if (probe.ProbeFlagAttr != null)
                {
                    if (await probe.ProbeFlagAttr.Read() == StatusCodes.None)
                    {
                        switch ((byte)probe.ProbeFlagAttr.AttributeValue)
                        {
                            case 0:
                                //Value 0 indicates that the probe is disabled
                                probe.Result = "    ";
                                break;
                            case 1:
                                //Value 1 indicates that the Probe is not calibrated yet, therefore show this (----).
                                probe.Result = "----";
                                break;
                            case 2:
                                //Value 2 indicates that the Calibration fails.
                                probe.Result = "Failed";
                                break;
                            case 3:
                                //Value 3 indicates that the Probe is not calibrated.
                                probe.Result = "NoCal";
                                break;
                            case 4:
                                //Value 4 indicates that the Calibration is passed and calibrated value is ready to display.
                                probe.Result = "Passed";
                                break;
                            default:
                                //Value other than the above mentioned value should show this (----).
                                probe.Result = "----";
                                break;
                        }
                    }
                    else
                        probe.Calibrated = default(float?);
                }
                else
                    probe.Calibrated = default(float?);
                MessageLogger.LogMessage(string.Format("\t {0}\t {1}\t {2}", probe.UnCalibrated, probe.Offset, probe.Calibrated));
            }
            return isConnected;
        }

        /// <summary>
        /// Gets the two decimal value.
        /// </summary>
        /// <returns>The two decimal value.</returns>
        /// <param name="probeactualval">Probeactualval.</param>
        double GetTwoDecimalValue(float probeactualval)
        {
            double result = 0;
            try
            {
                string Newval = string.Empty;
                string val = probeactualval.ToString();
                // An empty string skips parsing and returns 0.
                if (val.Length > 0)
                {
                    // The text form is truncated, not rounded, after at most two decimal digits.
                    // For example, "12.3456" gives 12.34, "7.5" gives 7.5, "5" gives 5, and
                    // "-3.14159" gives -3.14, cutting toward zero.
                    string[] s = val.Split('.');
                    if (s.Length > 1)
                    {
                        if (s[1].Length > 1)
                        {
                            Newval = s[0] + "." + s[1].Substring(0, 2);
                        }
                        else
                        {
                            Newval = s[0] + "." + s[1].Substring(0, 1);
                        }
                    }
                    else
                    {
                        Newval = s[0];
                    }
                    result = Convert.ToDouble(Newval);
                }
            }
            catch (Exception e)
            {
                // Only the message is logged, and the 0 returned here cannot be told apart from a
                // real zero reading.
                MessageLogger.LogMessage(e.Message);
                return result;
            }
            return result;
        }

        /// <summary>
        /// saves the calibration comment.
        /// </summary>
        /// <param name="servicename">Servicename.</param>
        /// <param name="Location">Location.</param>
        public async Task SaveCalibrationComment(string servicename, string Location)
        {
            try
            {
                byte[] bservicename = new byte[40];
                byte[] blocation = new byte[40];
                StatusCodes result = StatusCodes.None;
                if (_tbcache == null)
                    _tbcache = new TableBlockCache();


                // GetBytes throws on a null argument, and the catch below logs and rethrows that
                // error.
                bservicename = Encoding.UTF8.GetBytes(servicename);
                blocation = Encoding.UTF8.GetBytes(Location);
                // The 80-byte field holds the service name in bytes 0 to 39 and the location in
                // bytes 40 to 79. Shorter text is zero-padded, and longer text is cut at 40 bytes,
                // which can split a multi-byte UTF-8 character.
                byte[] centerlocation = new byte[80];
                Buffer.BlockCopy(bservicename, 0, centerlocation, 0, Math.Min(bservicename.Length, 40));
                Buffer.BlockCopy(blocation, 0, centerlocation, 40, Math.Min(blocation.Length, 40));

                // Buffer for the block read; only the 80 comment bytes are changed by the write
                // below.
                byte[] data = new byte[512];
                byte pq_level = 0;
                pq_level = 255;
                // The block is read into the shared cache, so its bytes before the comment are
                // sent back as they are.
                await TBCache.DataCache.ReadCacheEntry(
                    48,
                    27,
                    1,
                    data,
                    pq_level,
                    true);
                
                // The comment is attribute 892, at offset 11 of the block just read.
                TBCache.DataCache.WriteCacheEntry(
                    48,
                    27,
                    1,
                    11,
                    centerlocation,
                    -1);

                // Sends the cached changes to the controller.
                result = await TBCache.DataCache.CommitCache();

                // StatusCodes.None and -1302 are both accepted; any other result throws
                // CCNException, which the catch below logs and rethrows.
                if (result != StatusCodes.None && (int)result != -1302)
                    throw new CCNException(result, "Error while sending Service Info Data....", LoggingType.All);

            }
            catch (Exception e)
            {
                // Failures are logged and passed on to the caller.
                MessageLogger.LogMessage(e.Message);
                throw;
            }

        }
        #endregion Public Methods

    }
}
