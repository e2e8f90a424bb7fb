/*
 * Wraps one controller attribute as a bindable parameter: the constructor copies limits and units
 * from the MLAttribute and pulls this parameter's selectable values from the shared
 * ControllerParams table. Read awaits the attribute's own Read, then DecodeAttributeData turns the
 * raw AttributeValue into DisplayText, ControllerValue and NewSendValue. Write goes the other way.
 * It takes the value from the Values entry matching NewSendValue, or from DisplayText parsed by
 * EncodeAttributeData, and then calls the attribute's Write. DisplayText, ControllerValue and
 * NewSendValue raise PropertyChanged so bound views refresh.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.DomainObjects;
using DravoVio.Utilities;
using System.ComponentModel;

namespace DravoVio.OnlineServices.ControllerParams
{
    public class ControllerParameter : INotifyPropertyChanged
    {
        private string _displayText;
        /// <summary>
        /// Public field behind ControllerValue; assigning it directly skips the PropertyChanged
        /// notification the property raises.
        /// </summary>
        public object _controllerValue;
        private ParamValue newSendValue;
        public int AttributeId { get; set; }

        public string ParamName { get; set; }

        public MLAttribute ControllerAttribute { get; set; }

        public List<ParamValue> Values { get; set; }

        public string DisplayText
        {
            get
            {
                return _displayText;
            }
            set
            {
                _displayText = value;
                OnPropertyChanged("DisplayText");
            }
        }

        /// <summary>
        /// Set by DecodeAttributeData only when the decoded value matches an entry in Values; it
        /// then holds that entry's SendValue cast to a byte.
        /// </summary>
        public byte SelectedCode { get; set; }

        public bool IsVisible { get; set; }

        /// <summary>
        /// True only for the four attribute IDs tested in the constructor; nothing else in this
        /// class reads it.
        /// </summary>
        public bool HasFixedValues { get; set; }

        /// <summary>
        /// Holds the raw AttributeValue after the last decode; Write refuses to send anything while
        /// it is null.
        /// </summary>
        public object ControllerValue
        {
            get
            {
                return _controllerValue;
            }
            set
            {
                _controllerValue = value;
                OnPropertyChanged("ControllerValue");
            }
        }

        /// <summary>
        /// When Values is set, Write sends the Values entry whose SendValue equals this one's;
        /// DecodeAttributeData replaces it after each read.
        /// </summary>
        public ParamValue NewSendValue
        {
            get
            {
                return newSendValue;
            }
            set
            {
                newSendValue = value;
                OnPropertyChanged("NewSendValue");
            }
        }

        public object MinValue { get; set; }

        public object MaxValue { get; set; }

        public object SeedValue { get; set; }

        public string Units { get; set; }

        public List<ParamDependency> DependentParams { get; set; }

        public List<ParamValueDependency> DependentValues { get; set; }        

        public ControllerParameter(int attributeId, string paramName, MLAttribute attr, string displayText)
        {
            AttributeId = attributeId;
            // Replace removes every occurrence of the prefix, so "ContParam.FanMode" becomes
            // "FanMode"; a null name throws here.
            ParamName = paramName.Replace("ContParam.", string.Empty);
            ControllerAttribute = attr;            
            // The listed attribute IDs mark the parameter as having fixed values; a null attr
            // leaves the flag false.
            if (attr != null && (attr.AttributeID == 26 || attr.AttributeID == 108 || attr.AttributeID == 109 || attr.AttributeID == 779))
            {
                HasFixedValues = true;
            }
            else
            {
                HasFixedValues = false;
            }
            DisplayText = displayText;

            // Fills the shared value table on first use; fewer than three entries is treated as
            // not yet initialized.
            if (ControllerParams.ParamValues.Count < 3)
            {
                ControllerParams.InitializeParam();
            }

            // Keeps only the shared entries belonging to this attribute; an empty match is stored
            // as null, so later code tests Values for null before using it.
            Values = ControllerParams.ParamValues.FindAll(delegate (ParamValue item) { return item.AttributeId == attributeId; });
            if (Values.Count == 0)
            {
                Values = null;
            }

            // Limits and seed are copied only when present, so a null attr leaves them and Units
            // null.
            if (attr?.MinValue != null)
            {
                MinValue = attr.MinValue;
            }

            if (attr?.MaxValue != null)
            {
                MaxValue = attr.MaxValue;
            }

            if (attr?.SeedValue != null)
            {
                SeedValue = attr.SeedValue;
            }

            Units = attr?.Units;
        }
        
        /// <summary>
        /// Returns false only when an exception escapes, including one rethrown by
        /// DecodeAttributeData or one from a null ControllerAttribute. A non-success status still
        /// returns true after setting CommonData.CommunicationMessage.
        /// </summary>
        public async Task<bool> Read()
        {
            try
            {
                StatusCodes status = await ControllerAttribute.Read();

                // Decoding runs even when the read failed, so the display shows whatever
                // AttributeValue the attribute holds after the call.
                DecodeAttributeData(ControllerAttribute);                

                if (status != StatusCodes.Success)
                {
                    CommonData.CommunicationMessage = string.Format("{0} {1}", MessageResource.CP_ErrorReadingCPMessage, ParamName);
                }
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Integer types keep update true and go through the Values lookup, while float-like types
        /// are formatted with one decimal. A null AttributeValue changes nothing and returns -1. A
        /// type not listed in the switch keeps data at -1 and still takes the integer path.
        /// </summary>
        private int DecodeAttributeData(MLAttribute attr)
        {
            int data = -1;
            bool update = true;
            try
            {
                if (attr.AttributeValue != null)
                {
                    switch (attr.AttributeType)
                    {
                        case AttributeType.Bit:
                        case AttributeType.Byte:
                            data = Convert.ToByte(attr.AttributeValue);                            
                            break;

                        case AttributeType.Short:
                        case AttributeType.UShort:
                            // These casts unbox, so the stored object must already be of exactly
                            // that type; otherwise the InvalidCastException is logged and
                            // rethrown.
                            data = (ushort)(attr.AttributeValue);
                            break;

                        case AttributeType.Sshort:
                             data = (Int16)(attr.AttributeValue);
                            break;

                        case AttributeType.Status:
                        case AttributeType.TemperatureStatus:
                            // This value and the NewSendValue below are overwritten after the
                            // switch, so only update = false has a lasting effect here.
                            ControllerValue = (((float)(attr.AttributeValue)));
                            NewSendValue = new ParamValue { SendValue = Convert.ToInt32(attr.AttributeValue) };
                            update = false;
                            break;

                        case AttributeType.Float:
                            ControllerValue = (((float)(attr.AttributeValue)));
                            NewSendValue = new ParamValue { SendValue = Convert.ToInt32(attr.AttributeValue) };
                            update = false;
                            break;

                        // BitArray and EventName skip the lookup and go through the one-decimal
                        // formatting below.
                        case AttributeType.BitArray:
                        case AttributeType.EventName:
                            update = false;
                            break;
                    }

                    if (update)
                    {
                        ParamValue val = null;
                        if (Values != null && Values.Count > 0)
                        {
                            // Example: with entries {0, "Off"} and {1, "On"} and a read value of
                            // 1, DisplayText becomes "On" and SelectedCode becomes 1. A value of 5
                            // matches nothing, shows "XXXX" and leaves SelectedCode as it was.
                            val = Values.Find(delegate (ParamValue item) { return item.SendValue == data; });
                            DisplayText = (val == null) ? "XXXX" : val.DisplayText;
                            if (val != null) SelectedCode = (byte)val.SendValue;
                        }
                        else
                        {
                            DisplayText = String.Format("{0}", data);
                        }
                    }
                    else
                    {
                        // One decimal place, so 21.46 shows as "21.5"; temperature sources also
                        // get a C or F unit from the application option.
                        DisplayText = String.Format("{0:0.0}", attr.AttributeValue);
                        if (attr.DataSourceType == AttributeDataSourceType.Temperature)
                        {
                            Units = (ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius) ? "C" : "F";
                        }
                    }

                    // Runs for every decoded type. Convert.ToInt32 rounds a float to the nearest
                    // integer with ties to even, so 21.5 sends 22 and 22.5 also sends 22.
                    ControllerValue = attr.AttributeValue;
                    NewSendValue = new ParamValue { SendValue = Convert.ToInt32(attr.AttributeValue), DisplayText = DisplayText };                    
                }
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                throw;
            }
            return data;
        }

        private object GetValueFromBytes(byte[] bytes, int length)
        {
            int retVal = 0;
            for (int ii = 0; ii < length; ii++)
            {
                retVal += bytes[ii] << (ii * 8);
            }

            return retVal;
        }

        /// <summary>
        /// Parses DisplayText into the attribute's own type; Write calls it only when there is no
        /// Values list. An empty DisplayText leaves AttributeValue as it was. A parse failure is
        /// logged without rethrowing, so Write still sends the previous value.
        /// </summary>
        private void EncodeAttributeData(MLAttribute attr)
        {
            try
            {
                if (!string.IsNullOrEmpty(DisplayText))
                {
                    switch (attr.AttributeType)
                    {
                        case AttributeType.Bit:
                        case AttributeType.Byte:
                            attr.AttributeValue = byte.Parse(DisplayText);
                            break;

                        case AttributeType.Short:
                        case AttributeType.UShort:
                            attr.AttributeValue = ushort.Parse(DisplayText);
                            attr.AttributeValue = ushort.Parse(DisplayText);
                            break;

                        case AttributeType.Sshort:
                            attr.AttributeValue = Int16.Parse(DisplayText);
                            break;

                        case AttributeType.Float:
                        case AttributeType.Status:
                        case AttributeType.TemperatureStatus:
                        case AttributeType.EventName:
                            attr.AttributeValue = float.Parse(DisplayText);
                            break;

                        case AttributeType.BitArray:
                            attr.AttributeValue = float.Parse(DisplayText);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
            }
        }

        /// <summary>
        /// Returns false only for a null ControllerValue or an exception; a status other than
        /// Success sets CommonData.CommunicationMessage but still returns true.
        /// </summary>
        public async Task<bool> Write()
        {
            try
            {                
                StatusCodes status = StatusCodes.Success;
                bool proceedToWrite = true;
                if (ControllerValue == null)
                {
                    MessageLogger.LogMessage($"Parameter ({ParamName}) value is Null");
                    return false;
                }

                // With a value list, only a SendValue present in Values may be sent, and a null
                // NewSendValue throws here, making the method return false. An unmatched value
                // skips the write and leaves status at Success.
                if (Values != null && Values.Count > 0)
                {
                    ParamValue val = Values.Find(delegate (ParamValue item) { return item.SendValue == NewSendValue.SendValue; });
                    if (val != null)
                    {
                        ControllerAttribute.AttributeValue = val.SendValue;
                    }
                    else
                    {
                        MessageLogger.LogMessage($"Parameter ({ParamName}) not selected any value");
                        proceedToWrite = false;
                    }
                }
                else
                {
                    EncodeAttributeData(ControllerAttribute);
                }

                if(proceedToWrite)
                 status = await ControllerAttribute.Write(false);

                if (status != StatusCodes.Success)
                {
                    CommonData.CommunicationMessage = string.Format("{0} {1}", MessageResource.CP_ErrorWrittingCPMessage, ParamName);
                }
            }
            catch (Exception ex)
            {
                MessageLogger.HandleException(ex);
                return false;
            }
            return true;
        }


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The setters above call this unconditionally, so they notify even when the new value
        /// equals the old one.
        /// </summary>
        private void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
