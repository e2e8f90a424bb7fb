/*
 * Wraps one controller attribute as a monitor sensor that a bound view can show and edit. Read
 * fetches the attribute and formats its value into DisplayText with units, enum text and decimal
 * places. It then refreshes the override state from a second attribute found through
 * OverRideAttribute. Write parses DisplayText back into the attribute's type and, for read-only
 * attributes, writes through a write-only twin after setting an override-enable flag, then sets
 * the override attribute to 1. ResetOverrideState writes that override attribute back to 0.
 * Failures are logged and reported through CommonData.CommunicationMessage.
 */
using DravoVio.DomainObjects;
using DravoVio.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using DravoVio.Common;
using Resources = DravoVio.Common.Resources;

namespace DravoVio.OnlineServices
{
    /// <summary>
    /// Defines the <see cref="SensorValueEnum" />.
    /// </summary>
    public class SensorValueEnum
    {
        /// <summary>
        /// Gets or sets the EnumId.
        /// </summary>
        public int EnumId { get; set; }

        /// <summary>
        /// Gets or sets the EnumText.
        /// </summary>
        public string EnumText { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SensorValueEnum"/> class.
        /// </summary>
        /// <param name="id">The <see cref="int"/>.</param>
        /// <param name="text">The <see cref="string"/>.</param>
        public SensorValueEnum(int id, string text)
        {
            this.EnumId = id;
            this.EnumText = text;
        }
    }

    /// <summary>
    /// Defines the <see cref="MonitorSensor" />.
    /// </summary>
    public class MonitorSensor : INotifyPropertyChanged
    {
        /// <summary>
        /// Must be set before Read, Write or GetOverrideEnableState, each of which dereferences it.
        /// </summary>
        public MLAttribute MonitorAttribute { get; set; }

        public SensorType TypeofSensor { get; set; }

        public UnitType UnitsType { get; set; }

        /// <summary>
        /// Text_0 is shown for a false digital value and Text_1 for a true one. Write maps only
        /// "yes" or "on" back to true.
        /// </summary>
        public string Text_0 { get; set; }

        public string Text_1 { get; set; }

        public string Acronym { get; set; }

        /// <summary>
        /// Read and Write round Single values to this many places. For display, a value of 1
        /// selects a one-decimal format and any other value selects two decimals.
        /// </summary>
        public byte NoOfDecPlaces { get; set; }

        private const string DLUNITS_PERCENTAGE = "%";
        private const string DLUNITS_AMPERE = "A";
        private const string DLUNITS_VOLTS = "V";
        private const string DLUNITS_CHM = "CHM";
        private const string DLUNITS_HZ = "HZ";
        private const string DLUNITS_PSI = "PSI";

        /// <summary>
        /// The units.
        /// </summary>
        private string _units;

        /// <summary>
        /// Gets or sets the Units.
        /// </summary>
        public string Units
        {
            get { return _units; }
            set
            {
                _units = value;
                OnPropertyChanged("Units");
            }
        }

        /// <summary>
        /// The displayText.
        /// </summary>
        private string _displayText;

        /// <summary>
        /// Gets or sets the DisplayText.
        /// </summary>
        public string DisplayText
        {
            get { return _displayText; }
            set
            {
                _displayText = value;
                OnPropertyChanged("DisplayText");
            }
        }

        private bool _selectedForMonitor;

        public bool SelectedForMonitor
        {
            get { return _selectedForMonitor; }
            set
            {
                _selectedForMonitor = value;
                OnPropertyChanged("SelectedForMonitor");
            }
        }

        private bool _overrideEnabledState;

        public bool OverrideEnabledState
        {
            get { return _overrideEnabledState; }
            set
            {
                _overrideEnabledState = value;
                OnPropertyChanged("OverrideEnabledState");
            }
        }

        private bool _forceInNextRead;

        public bool ForceInNextRead
        {
            get { return _forceInNextRead; }
            set { _forceInNextRead = value; }
        }

        public float MinValue { get; set; }
        public float MaxValue { get; set; }


        /// <summary>
        /// The PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets or sets the Values.
        /// </summary>
        public List<SensorValueEnum> Values { get; set; }
        /// <summary>
        /// The OnPropertyChanged.
        /// </summary>
        /// <param name="propertyName">The <see cref="string"/>.</param>
        private void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Gets or sets the OverRideAttribute.
        /// </summary>
        public int OverRideAttribute { get; set; }

        private bool _overrideEnabled;

        public bool OverrideEnabled
        {
            get { return _overrideEnabled; }
            set
            {
                _overrideEnabled = value;
                OnPropertyChanged("OverrideEnabled");
            }
        }

        /// <summary>
        /// Set at the end of each Read that gets a value, to the text after units and enum labels
        /// have been applied.
        /// </summary>
        public string InitialDisplayText { get; set; }

        /// <summary>
        /// The Read.
        /// </summary>
        /// <returns>The <see cref="Task{bool}"/>.</returns>
        public async Task<bool> Read(bool forceRead = false)
        {
            try
            {
                // The read status is not checked here; if AttributeValue is null afterwards, the
                // sensor shows "XXXX".
                await MonitorAttribute.Read(forceRead);

                if (MonitorAttribute.AttributeValue != null)
                {
                    // Convert.ToBoolean treats any non-zero number as true, so a value of 2 shows
                    // Text_1. Digital sensors skip the unit and enum handling below.
                    if (TypeofSensor == SensorType.DI || TypeofSensor == SensorType.DO)
                    {
                        this.DisplayText = Convert.ToBoolean(MonitorAttribute.AttributeValue) ? this.Text_1 : this.Text_0;
                    }
                    else
                    {
                        switch (MonitorAttribute.AttributeType)
                        {
                            case AttributeType.Byte:
                                this.DisplayText = Convert.ToByte(MonitorAttribute.AttributeValue).ToString();
                                break;
                            case AttributeType.Enum:
                                // Enum values are formatted as a byte here and may be replaced by
                                // their label further down.
                                this.DisplayText = Convert.ToByte(MonitorAttribute.AttributeValue).ToString();
                                break;
                            case AttributeType.Int16:
                                this.DisplayText = Convert.ToInt16(MonitorAttribute.AttributeValue).ToString();
                                break;
                            case AttributeType.Int16_NoSign:
                                this.DisplayText = Convert.ToUInt16(MonitorAttribute.AttributeValue).ToString();
                                break;
                            case AttributeType.SByte:
                                // SByte values are formatted through Int16 so that negative values
                                // keep their sign.
                                this.DisplayText = Convert.ToInt16(MonitorAttribute.AttributeValue).ToString();
                                break;
                            case AttributeType.Single:
                                try
                                {
                                    float obj;
                                    // If parsing fails, obj stays 0 and the sensor shows "0.00" or
                                    // "0.0".
                                    float.TryParse(MonitorAttribute.AttributeValue.ToString(), out obj);
                                    // Example: 21.456 with NoOfDecPlaces 1 rounds to 21.5 and
                                    // shows "21.5". With 3 it stays 21.456, but the two-decimal
                                    // format shows "21.46". With 0 it rounds to 21 and shows
                                    // "21.00".
                                    var displayValue = Math.Round(obj, NoOfDecPlaces);
                                    if (NoOfDecPlaces == 1)
                                        this.DisplayText = displayValue.ToString("0.0");
                                    else
                                        this.DisplayText = displayValue.ToString("0.00");
                                }
                                catch (Exception ex)
                                {
                                    MessageLogger.HandleException(ex);
                                    this.DisplayText = "<float_value>";
                                }
                                break;
                            case AttributeType.String:
                                // These types leave DisplayText as it was before this read, unless
                                // an enum label replaces it below.
                                break;
                            case AttributeType.UnsignedInt16:
                                break;
                            case AttributeType.UnsignedInt8:
                                break;
                            case AttributeType.Unknown:
                                break;
                            case AttributeType.Unsigned8High:
                                break;
                            case AttributeType.SByteAB10:
                                break;
                            case AttributeType.SByteAB30:
                                break;
                            default:
                                break;
                        }

                        // The checks run in order, with temperature first, so a sensor whose
                        // UnitsType is Temperature gets °C or °F even when its data source is
                        // airflow. Sensors matching no branch keep their previous Units.
                        if (this.MonitorAttribute.DataSourceType == AttributeDataSourceType.Temperature || UnitsType == UnitType.Temperature)
                        {
                            this.Units = ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius ? "°C" : "°F";
                        }
                        else if (this.MonitorAttribute.DataSourceType == AttributeDataSourceType.Airflow)
                        {
                            // Airflow units follow the temperature-unit option: Celsius selects
                            // CMH and anything else selects CFM.
                            this.Units = ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius ? "CMH" : "CFM";
                        }
                        else if (this.MonitorAttribute.DataSourceType == AttributeDataSourceType.Pressure || UnitsType == UnitType.Pressure)
                        {
                            this.Units = ApplicationOptions.PressureUnit == PressureUnits.Psig ? DLUNITS_PSI : "Bar";
                        }

                        if (this.Values != null)
                        {
                            // Replaces the numeric text with the matching label: a value of 2 with
                            // Values holding (2, "Low") shows "Low". When no entry matches,
                            // DisplayText becomes null.
                            this.DisplayText = Values.Find(item => item.EnumId == Convert.ToInt16(MonitorAttribute.AttributeValue))?.EnumText;
                        }
                    }

                    // Looked up by AttributeAutoNum, not AttributeID. With no match,
                    // OverrideEnabledState keeps its previous value.
                    var overRideAttribute = ServiceFactory.ActiveStrategy.Attributes.Find(item => item.AttributeAutoNum == OverRideAttribute);

                    if (overRideAttribute != null)
                    {
                        overRideAttribute.ConversionNotRequired = true;
                        byte canOverride;
                        // OverrideEnabledState changes only when the read succeeds and the value
                        // parses as a byte. Any non-zero byte means enabled, while text such as
                        // "300" fails the byte parse and leaves the state alone.
                        if (await overRideAttribute.Read(forceRead) == StatusCodes.Ok && overRideAttribute.AttributeValue != null && byte.TryParse(overRideAttribute.AttributeValue.ToString(), out canOverride))
                        {
                            OverrideEnabledState = (canOverride != 0) ? true : false;
                        }
                    }

                    this.InitialDisplayText = this.DisplayText;
                    // OverrideEnabled says whether this sensor can be overridden at all, which is
                    // separate from the OverrideEnabledState read above.
                    this.OverrideEnabled = GetOverrideEnableState();
                }
                else
                {
                    // A null value marks the sensor as unreadable and disables overriding.
                    // InitialDisplayText and OverrideEnabledState are not touched.
                    this.DisplayText = "XXXX";
                    OverrideEnabled = false;
                }
            }
            catch (CCNException ex)
            {
                MessageLogger.HandleException(ex, AppConfiguration.DataplugEnteries.LoggingType);
                CommonData.CommunicationMessage = Resources.MessageResource.MO_CCNErrorReadingMonitorInfoMessage;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, AppConfiguration.DataplugEnteries.LoggingType);
                CommonData.CommunicationMessage = Resources.MessageResource.MO_UnknownErrorReadingMonitorInfoMessage;
            }

            // Returns true even after a caught exception, so failures show up in the log and in
            // CommunicationMessage rather than in the result.
            return true;
        }

        /// <summary>
        /// Overriding needs two things: the connection for the attribute's source must be CP_OK,
        /// and the active list must hold a write-only entry with the same AttributeID.
        /// </summary>
        private bool GetOverrideEnableState()
        {
            // Attributes sourced from CACTRL depend on CACTRLConnState, and all others depend on
            // ConnState.
            if (this.MonitorAttribute.AttributeSrc == AttrSRC.CACTRL && CommonData.CACTRLConnState != ConnectionState.CP_OK)
            {
                return false;
            }

            if (this.MonitorAttribute.AttributeSrc != AttrSRC.CACTRL && CommonData.ConnState != ConnectionState.CP_OK)
            {
                return false;
            }

            var mlAttribute = ServiceFactory.ActiveStrategy.Attributes.Find(item =>
              item.AttributeID == MonitorAttribute.AttributeID && item.ReadWrite == Accessbility.WriteOnly);

            return mlAttribute != null;
        }

        public async Task<bool> ResetOverrideState()
        {
            var bret = false;

            try
            {
                var overRideAttribute = ServiceFactory.ActiveStrategy.Attributes.Find(item => item.AttributeAutoNum == OverRideAttribute);

                if (overRideAttribute != null)
                {
                    overRideAttribute.ConversionNotRequired = true;
                    // The read is forced before writing. A failed read or write leaves
                    // OverrideEnabledState unchanged and returns false.
                    if (await overRideAttribute.Read(true) == StatusCodes.Ok)
                    {
                        overRideAttribute.AttributeValue = 0;
                        var response = await overRideAttribute.Write(true);
                        if (response == StatusCodes.Ok)
                        {
                            this.OverrideEnabledState = false;
                            bret = true;
                        }
                    }
                }

                return bret;
            }
            catch (CCNException ex)
            {
                MessageLogger.HandleException(ex, AppConfiguration.DataplugEnteries.LoggingType);
                CommonData.CommunicationMessage = Resources.MessageResource.MO_CCNErrorOverridingMonitorInfoMessage;
                return false;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, AppConfiguration.DataplugEnteries.LoggingType);
                CommonData.CommunicationMessage = Resources.MessageResource.MO_UnknownErrorOverridingMonitorInfoMessage;
                return false;
            }

        }

        public async Task<bool> Write()
        {
            try
            {

                if (this.TypeofSensor == SensorType.DI || this.TypeofSensor == SensorType.DO)
                {
                    // Only "yes" or "on", in any letter case, store 1, and any other text stores
                    // 0. A null DisplayText throws and ends in false.
                    this.MonitorAttribute.AttributeValue = DisplayText.ToLower() == "yes" || DisplayText.ToLower() == "on" ? Convert.ToInt32(true) : Convert.ToInt32(false);
                }
                else
                {
                    switch (MonitorAttribute.AttributeType)
                    {
                        case AttributeType.Byte:
                            // Convert.ToByte throws for text that is not a number or is out of
                            // range, such as "300". The catch below turns that into a false
                            // result.
                            this.MonitorAttribute.AttributeValue = Convert.ToByte(DisplayText);
                            break;
                        case AttributeType.Enum:
                            this.MonitorAttribute.AttributeValue = Convert.ToByte(DisplayText);
                            break;
                        case AttributeType.Int16:
                            this.MonitorAttribute.AttributeValue = Convert.ToInt16(DisplayText);
                            break;
                        case AttributeType.Int16_NoSign:
                            this.MonitorAttribute.AttributeValue = Convert.ToUInt16(DisplayText);
                            break;
                        case AttributeType.SByte:
                            // SByte is stored as Int16, matching how Read formats it.
                            this.MonitorAttribute.AttributeValue = Convert.ToInt16(DisplayText);
                            break;
                        case AttributeType.Single:

                            try
                            {
                                float result;
                                // Text that cannot be parsed stores 0. For example, "21.456" with
                                // NoOfDecPlaces 1 stores 21.5.
                                float.TryParse(DisplayText, out result);
                                var displayValue = Convert.ToSingle(Math.Round(result, NoOfDecPlaces));
                                this.MonitorAttribute.AttributeValue = displayValue;
                            }
                            catch (Exception ex)
                            {
                                MessageLogger.HandleException(ex);
                                this.DisplayText = "<float_value>";
                            }

                            break;
                        // Other types keep their current AttributeValue.
                        default:
                            break;
                    }
                }


                StatusCodes response;
                // Only a read-only monitor attribute leads to a write, made through its write-only
                // twin. For any other accessibility the method returns false without writing.
                if (this.MonitorAttribute.ReadWrite == Accessbility.ReadOnly)
                {
                    var writeAttr = ServiceFactory.ActiveStrategy.Attributes.Find(item => item.AttributeID == MonitorAttribute.AttributeID && item.ReadWrite == Accessbility.WriteOnly);

                    if (writeAttr != null)
                    {
                        {
                            // The fixed value in data is the one written to the override-enable
                            // flag.
                            int data = 123;
                            // The flag is the attribute with ID 700 for the current system type
                            // and the same source as the twin. If none exists, the next line
                            // throws and the general catch returns false.
                            var OverrideEnableFlagAttribute = ServiceFactory.ActiveStrategy.Attributes.Find(item => item.AttributeID == 700 && item.SystemType == Common.CommonData.SysType && item.AttributeSrc == writeAttr.AttributeSrc);
                            OverrideEnableFlagAttribute.ConversionNotRequired = true;
                            bool overrideEnabled = false;
                            if (await OverrideEnableFlagAttribute.Read(true) == StatusCodes.Ok)
                            {

                                // The cast unboxes, so AttributeValue must hold a boxed byte, or
                                // an InvalidCastException ends in false. A zero flag is set to
                                // data, and on Capri systems the flag is rewritten even when
                                // non-zero. On other systems a non-zero flag counts as already
                                // enabled.
                                if ((byte)OverrideEnableFlagAttribute.AttributeValue == 0)
                                {
                                    OverrideEnableFlagAttribute.AttributeValue = data;
                                    response = await OverrideEnableFlagAttribute.Write(true);
                                    if (response == StatusCodes.Ok)
                                    {
                                        overrideEnabled = true;
                                    }
                                }
                                else if (Common.CommonData.SysType == SystemType.Capri)
                                {
                                    OverrideEnableFlagAttribute.AttributeValue = data;

                                    response = await OverrideEnableFlagAttribute.Write(true);

                                    if (response == StatusCodes.Ok)
                                    {
                                        overrideEnabled = true;
                                    }
                                }
                                else
                                {
                                    overrideEnabled = true;
                                }

                                bool canWrite = overrideEnabled;

                                if (canWrite)
                                {
                                    // The twin is read with a forced read before its value is
                                    // replaced, and a failed read stops the write.
                                    canWrite = await writeAttr.Read(true) == StatusCodes.Ok;
                                }

                                if (canWrite)
                                {
                                    // A Single twin takes the value unboxed as a float, which
                                    // works when MonitorAttribute holds the boxed float stored by
                                    // the Single branch above.
                                    if (writeAttr.AttributeType == AttributeType.Single)
                                    {
                                        writeAttr.AttributeValue = (float)MonitorAttribute.AttributeValue;
                                    }
                                    else
                                    {
                                        writeAttr.AttributeValue = MonitorAttribute.AttributeValue;
                                    }

                                    if (await writeAttr.Write(true) == StatusCodes.Ok)
                                    {
                                        // After a successful twin write, the attribute named by
                                        // OverRideAttribute for this system type is read and set
                                        // to 1, and OverrideEnabledState becomes true. If no such
                                        // attribute exists, the write counts as done and the state
                                        // is left alone.
                                        var commitAttribute = ServiceFactory.ActiveStrategy.Attributes.Find(item => item.AttributeAutoNum == OverRideAttribute && item.SystemType == CommonData.SysType);

                                        if (commitAttribute != null)
                                        {
                                            if (await commitAttribute.Read(true) == StatusCodes.Ok)
                                            {
                                                commitAttribute.AttributeValue = 1;
                                                commitAttribute.ConversionNotRequired = true;
                                                if (await commitAttribute.Write(true) == StatusCodes.Ok)
                                                {
                                                    this.OverrideEnabledState = true;
                                                    return true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (CCNException ex)
            {
                MessageLogger.HandleException(ex, AppConfiguration.DataplugEnteries.LoggingType);
                CommonData.CommunicationMessage = Resources.MessageResource.MO_CCNErrorWritingMonitorSensorInfoMessage;
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex, AppConfiguration.DataplugEnteries.LoggingType);
                CommonData.CommunicationMessage = Resources.MessageResource.MO_UnknownErrorWritingMonitorSensorInfoMessage;
            }


            // Reached when any step fails or the sensor's attribute is not read-only.
            return false;
        }
    }
}
