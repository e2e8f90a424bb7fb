using DravoVio.Common;
using DravoVio.CommEngine;
using DravoVio.Utilities;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;

#pragma warning disable CA1416

namespace DravoVio.DomainObjects
{
    public class MLAttribute:INotifyPropertyChanged
    {
        private const Int32 MIN_21st_CENTURY = 0;
        private const Int32 MAX_21st_CENTURY = 79;
        private const Int32 MIN_20th_CENTURY = 80;
        private const Int32 MAX_20th_CENTURY = 99;
        private const Int32 NINTEEN_HUNDRED = 1900;
        private const Int32 TWO_THOUSAND = 2000;
        private const float CMH_MULTIPLIER = 35.314f;
        private const float CMH_DIVISOR = 60.5f;

        private object _attributeValue;

        /// <summary>
        /// IDs of the controller alarm-status attributes 894 to 953 and 973, one byte each in table 15.
        /// </summary>
        public const int
            AlarmStatus894 = 894, AlarmStatus895 = 895, AlarmStatus896 = 896, AlarmStatus897 = 897, AlarmStatus898 = 898, AlarmStatus899 = 899,
            AlarmStatus900 = 900, AlarmStatus901 = 901, AlarmStatus902 = 902, AlarmStatus903 = 903, AlarmStatus904 = 904, AlarmStatus905 = 905,
            AlarmStatus906 = 906, AlarmStatus907 = 907, AlarmStatus908 = 908, AlarmStatus909 = 909, AlarmStatus910 = 910, AlarmStatus911 = 911,
            AlarmStatus912 = 912, AlarmStatus913 = 913, AlarmStatus914 = 914, AlarmStatus915 = 915, AlarmStatus916 = 916, AlarmStatus917 = 917,
            AlarmStatus918 = 918, AlarmStatus919 = 919, AlarmStatus920 = 920, AlarmStatus921 = 921, AlarmStatus922 = 922, AlarmStatus923 = 923,
            AlarmStatus924 = 924, AlarmStatus925 = 925, AlarmStatus926 = 926, AlarmStatus927 = 927, AlarmStatus928 = 928, AlarmStatus929 = 929,
            AlarmStatus930 = 930, AlarmStatus931 = 931, AlarmStatus932 = 932, AlarmStatus933 = 933, AlarmStatus934 = 934, AlarmStatus935 = 935,
            AlarmStatus936 = 936, AlarmStatus937 = 937, AlarmStatus938 = 938, AlarmStatus939 = 939, AlarmStatus940 = 940, AlarmStatus941 = 941,
            AlarmStatus942 = 942, AlarmStatus943 = 943, AlarmStatus944 = 944, AlarmStatus945 = 945, AlarmStatus946 = 946, AlarmStatus947 = 947,
            AlarmStatus948 = 948, AlarmStatus949 = 949, AlarmStatus950 = 950, AlarmStatus951 = 951, AlarmStatus952 = 952, AlarmStatus953 = 953,
            AlarmStatus973 = 973;

        /// <summary>
        /// What is the system of the controller to which this attribute belongs to ?
        /// </summary>
        public SystemType SystemType { get; set; }

        /// <summary>
        /// Uniquely identifies an attribute.
        /// </summary>
        public int AttributeID { get; set; }

        /// <summary>
        /// Name of the attribute
        /// </summary>
        public string AttributeName { get; set; }

        /// <summary>
        /// First Release in which this attribute is available.
        /// </summary>
        public UInt16 FirstRelease { get; set; }

        /// <summary>
        /// Last release in which this attribute is available. A FFFF here means that this attribute will be available from Release 0 Onwards.
        /// </summary>
        public UInt16 LastRelease { get; set; }

        /// <summary>
        /// Is this attributes read only, or read write ?
        /// </summary>
        public Accessbility ReadWrite { get; set; }

        /// <summary>
        /// Where is this attribute stored ?
        /// </summary>
        public AttrSRC AttributeSrc { get; set; }

        /// <summary>
        /// Table Number where this attribute is stored, if Source is Base Table or SET TABLE
        /// </summary>
        public byte TableNo { get; set; }

        /// <summary>
        /// Block No. where this attribute is stored, if Source is Base Table or SET TABLE
        /// </summary>
        public byte BlockNo { get; set; }

        /// <summary>
        /// Offset from the start of the block, where the data resides.
        /// </summary>
        public byte ByteOffset { get; set; }

        /// <summary>
        /// Length of this attribute.
        /// </summary>
        public byte ByteLength { get; set; }

        /// <summary>
        /// Indicates that this attribute is monitorable.
        /// </summary>
        public bool IsMonitorable { get; set; }

        /// <summary>
        /// Indicates that this attribute is a config param, as per definition in the Design Guidelines Documents.
        /// </summary>
        public bool IsParam { get; set; }

        /// <summary>
        /// Indicates that the Valid Value Set for this parameter is Fixed (Eg, Y/N or Max 2 characters).
        /// </summary>
        public bool IsValsetFixed { get; set; }

        /// <summary>
        /// Default Value of this attribute.
        /// </summary>
        public object DefaultValue { get; set; }

        /// <summary>
        /// Address of the controller to which this attribute belongs to
        /// </summary>
        private byte Address { get; set; }

        /// <summary>
        /// Attribute Type - what type of data does this attribute represent, Integer, Short Integer, Byte, Array, etc. See AttributeType enum for full list and pre-defined values
        /// </summary>
        public AttributeType AttributeType { get; set; }

        /// <summary>
        /// Attribute Auto Number : the auto number of this attribute as defined in the Design Guidelines document
        /// </summary>
        public int AttributeAutoNum { get; set; }

        /// <summary>
        /// Attribute Value : the applicable value for this attribute on the controller.
        /// </summary>
        public object AttributeValue
        {
            // Raises PropertyChanged on every assignment, even when the value is unchanged,
            // including the unit conversions during encoding.
            set { _attributeValue = value; OnPropertyChanged("AttributeValue"); }
            get { return _attributeValue; }
        }

        /// <summary>
        /// Minimum value of the parameter as per definition in the Design Guidelines document
        /// </summary>
        public object MinValue { get; set; }

        /// <summary>
        /// Maximum Value of the parameter as per definition in the Design Guidelines document
        /// </summary>
        public object MaxValue { get; set; }

        /// <summary>
        /// Seed value for the parameter as per definition in the Design Guidelines document
        /// </summary>
        public object SeedValue { get; set; }

        /// <summary>
        /// Units of this configuration parameter in the Controller as defined in the Design Guidelines document
        /// </summary>
        public string Units { get; set; }

        /// <summary>
        /// Some attribute values do not need to be converted for display purpose. Mostly they are those for which the chance of being Temperature, Pressure or flow is very limited, if at all: ie: Appliance, Fan Heat Types are a very good example of this.
        /// Set this flag to 'True' for such attributes.
        /// </summary>
        public bool ConversionNotRequired { get; set; }

        public AttributeDataSourceType DataSourceType { get; set; }

        /// <summary>
        /// For internal use only - constructs a typed, raw attribute object with minimal details.
        /// Use this constructor to create attribute objects with the absolute minimum information
        /// </summary>
        /// <param name="address"></param>
        /// <param name="tableNumber"></param>
        /// <param name="blockNumber"></param>
        /// <param name="offSet"></param>
        /// <param name="length"></param>
        /// <param name="attributeType"></param>
        public MLAttribute(byte address, byte tableNumber, byte blockNumber, byte offSet, byte length, AttributeType attributeType)
        {
            Address = address;
            TableNo = tableNumber;
            BlockNo = blockNumber;
            ByteOffset = offSet;
            ByteLength = length;
            AttributeType = attributeType;
        }

        /// <summary>
        /// Create Attribute with limited information - you do not need to provide any min / Max / Units information,
        /// but some information that was otherwise taken from the master will have to be provided manually.
        /// This constructor is primarily used to dynamically create attribute objects from the Table 1 & Table 2 (Interate) screens
        /// in service tool where only the attribute ID and values are available.
        /// </summary>
        /// <param name="attribID"></param>
        /// <param name="systemType"></param>
        /// <param name="firstReleaseAvail"></param>
        /// <param name="lastReleaseAvail"></param>
        /// <param name="readWrite"></param>
        /// <param name="attribSrc"></param>
        /// <param name="tableNum"></param>
        /// <param name="blockNum"></param>
        /// <param name="offSet"></param>
        /// <param name="length"></param>
        /// <param name="fmtID"></param>
        /// <param name="monitorable"></param>
        /// <param name="isParam"></param>
        /// <param name="isValSetFixed"></param>
        /// <param name="attribAutoNum"></param>
        /// <param name="desc"></param>
        /// <param name="defaultValue"></param>
        /// <param name="srctype"></param>
        public MLAttribute(Int32 attribID, SystemType systemType, Int32 firstReleaseAvail, Int32 lastReleaseAvail, Accessbility readWrite, AttrSRC attribSrc, int tableNum, int blockNum,
        int offSet, int length, int fmtID, bool monitorable, bool isParam, bool isValSetFixed, int attribAutoNum, string desc, long defaultValue = (-1), AttributeDataSourceType srctype = AttributeDataSourceType.NOT_APPLICABLE, string units = "")
        {
            AttributeID = attribID;
            SystemType = systemType;
            FirstRelease = (UInt16)firstReleaseAvail;
            LastRelease = (UInt16)lastReleaseAvail;
            ReadWrite = readWrite;
            AttributeSrc = attribSrc;

            switch (attribSrc)
            {
                case AttrSRC.BaseTable:
                    // Address is fixed by the table source and is used for every cache read and
                    // write; unknown sources are forced to BaseTable at 0x30.
                    Address = 0x30;
                    break;

                case AttrSRC.SetTable:
                    if (SystemType == SystemType.BitMultiSpeed)
                    {
                        Address = 0x24;
                    }
                    else
                    {
                        Address = 0x30;
                    }
                    break;

                case AttrSRC.ClsagiTable:
                    Address = 0x28;
                    break;

                default:
                    AttributeSrc = AttrSRC.BaseTable;
                    Address = 0x30;
                    break;
            }

            TableNo = (byte)tableNum;
            BlockNo = (byte)blockNum;
            ByteOffset = (byte)offSet;
            ByteLength = (byte)length;

            // An fmtID outside 1–16 leaves AttributeType at its default value.
            switch (fmtID)
            {
                case 1:
                    AttributeType = AttributeType.Byte;
                    break;

                case 2:
                    AttributeType = AttributeType.Decimal;
                    break;

                case 3:
                    AttributeType = AttributeType.BitEncoded;
                    break;

                case 4:
                    AttributeType = AttributeType.BigEndiean;
                    break;

                case 5:
                    AttributeType = AttributeType.FixedPoint;
                    break;

                case 6:
                    AttributeType = AttributeType.TempDivide100;
                    break;

                case 7:
                    AttributeType = AttributeType.SignedHex;
                    break;

                case 8:
                    AttributeType = AttributeType.TempRes01F;
                    break;

                case 9:
                    AttributeType = AttributeType.Float;
                    break;

                case 10:
                    AttributeType = AttributeType.Array;
                    break;

                case 11:
                    AttributeType = AttributeType.Ascii;
                    break;

                case 12:
                    AttributeType = AttributeType.Raw;
                    break;

                case 13:
                    AttributeType = AttributeType.MMDDYY;
                    break;

                case 14:
                    AttributeType = AttributeType.MMDDYYHHMM;
                    break;

                case 15:
                    AttributeType = AttributeType.HHMMDDMYY;
                    break;

                case 16:
                    AttributeType = AttributeType.FixedPoint10;
                    break;
            }

            IsMonitorable = monitorable;
            IsParam = isParam;
            IsValsetFixed = isValSetFixed;
            AttributeName = desc;
            AttributeAutoNum = attribAutoNum;
            // Without a caller value, DefaultValue is a boxed long of -1, not null.
            DefaultValue = defaultValue;
            DataSourceType = srctype;
            Units = units;
        }

        /// <summary>
        /// Creates an attribute with all details provided.
        /// This is the canonical method for creating an attribute.
        /// </summary>
        /// <param name="attribID"></param>
        /// <param name="systemType"></param>
        /// <param name="firstReleaseAvail"></param>
        /// <param name="lastReleaseAvail"></param>
        /// <param name="readWrite"></param>
        /// <param name="attribSrc"></param>
        /// <param name="tableNum"></param>
        /// <param name="blockNum"></param>
        /// <param name="offSet"></param>
        /// <param name="length"></param>
        /// <param name="fmtID"></param>
        /// <param name="monitorable"></param>
        /// <param name="isParam"></param>
        /// <param name="isValSetFixed"></param>
        /// <param name="attribAutoNum"></param>
        /// <param name="desc"></param>
        /// <param name="defaultValue"></param>
        /// <param name="minValue"></param>
        /// <param name="maxValue"></param>
        /// <param name="seedValue"></param>
        /// <param name="units"></param>
        /// <param name="srctype"></param>

        public MLAttribute(Int32 attribID, SystemType systemType, Int32 firstReleaseAvail, Int32 lastReleaseAvail, Accessbility readWrite, AttrSRC attribSrc, int tableNum, int blockNum,
        int offSet, int length, int fmtID, bool monitorable, bool isParam, bool isValSetFixed, int attribAutoNum, string desc, object defaultValue, object minValue, object maxValue, object seedValue, string units, AttributeDataSourceType srctype = AttributeDataSourceType.NOT_APPLICABLE)
        {
            AttributeID = attribID;
            SystemType = systemType;
            FirstRelease = (UInt16)firstReleaseAvail;
            LastRelease = (UInt16)lastReleaseAvail;
            ReadWrite = readWrite;
            AttributeSrc = attribSrc;

            switch (attribSrc)
            {
                case AttrSRC.BaseTable:
                    Address = 0x30;
                    break;

                case AttrSRC.SetTable:
                    if (SystemType == SystemType.BitMultiSpeed)
                    {
                        Address = 0x24;
                    }
                    else
                    {
                        Address = 0x30;
                    }
                    break;

                case AttrSRC.ClsagiTable:
                    Address = 0x28;
                    break;

                default:
                    AttributeSrc = AttrSRC.BaseTable;
                    Address = 0x30;
                    break;
            }

            TableNo = (byte)tableNum;
            BlockNo = (byte)blockNum;
            ByteOffset = (byte)offSet;
            ByteLength = (byte)length;
            Units = units;

            // Each cast is an unbox, so min, max, seed and default must already be boxed as
            // exactly that type (for example byte for fmtID 1) or construction throws. BitEncoded
            // leaves DefaultValue unset, and the formats with no cast leave all four unset.
            switch (fmtID)
            {
                case 1:
                    AttributeType = AttributeType.Byte;
                    MinValue = (byte)minValue;
                    MaxValue = (byte)maxValue;
                    SeedValue = (byte)seedValue;
                    DefaultValue = (byte)defaultValue;
                    break;

                case 2:
                    AttributeType = AttributeType.Decimal;
                    MinValue = (UInt16)minValue;
                    MaxValue = (UInt16)maxValue;
                    SeedValue = (UInt16)seedValue;
                    DefaultValue = (UInt16)defaultValue;
                    break;

                case 3:
                    AttributeType = AttributeType.BitEncoded;
                    MinValue = minValue;
                    MaxValue = maxValue;
                    SeedValue = seedValue;
                    break;

                case 4:
                    AttributeType = AttributeType.BigEndiean;
                    MinValue = (UInt16)minValue;
                    MaxValue = (UInt16)maxValue;
                    SeedValue = (UInt16)seedValue;
                    DefaultValue = (UInt16)defaultValue;
                    break;

                case 5:
                    AttributeType = AttributeType.FixedPoint;
                    MinValue = (UInt16)minValue;
                    MaxValue = (UInt16)maxValue;
                    SeedValue = (UInt16)seedValue;
                    DefaultValue = (UInt16)defaultValue;
                    break;

                case 6:
                    AttributeType = AttributeType.TempDivide100;
                    MinValue = (UInt16)minValue;
                    MaxValue = (UInt16)maxValue;
                    SeedValue = (UInt16)seedValue;
                    DefaultValue = (UInt16)defaultValue;
                    break;

                case 7:
                    AttributeType = AttributeType.SignedHex;
                    MinValue = (UInt16)minValue;
                    MaxValue = (UInt16)maxValue;
                    SeedValue = (UInt16)seedValue;
                    DefaultValue = (UInt16)defaultValue;
                    break;

                case 8:
                    AttributeType = AttributeType.TempRes01F;
                    MinValue = (UInt16)minValue;
                    MaxValue = (UInt16)maxValue;
                    SeedValue = (UInt16)seedValue;
                    DefaultValue = (UInt16)defaultValue;
                    break;

                case 9:
                    AttributeType = AttributeType.Float;
                    MinValue = (float)minValue;
                    MaxValue = (float)maxValue;
                    SeedValue = (float)seedValue;
                    DefaultValue = (float)defaultValue;
                    break;

                case 10:
                    AttributeType = AttributeType.Array;
                    break;

                case 11:
                    AttributeType = AttributeType.Ascii;
                    break;

                case 12:
                    AttributeType = AttributeType.Raw;
                    break;

                case 13:
                    AttributeType = AttributeType.MMDDYY;
                    break;

                case 14:
                    AttributeType = AttributeType.MMDDYYHHMM;
                    break;

                case 15:
                    AttributeType = AttributeType.HHMMDDMYY;
                    break;

                case 16:
                    AttributeType = AttributeType.FixedPoint10;
                    MinValue = (UInt16)minValue;
                    MaxValue = (UInt16)maxValue;
                    SeedValue = (UInt16)seedValue;
                    DefaultValue = (UInt16)defaultValue;
                    break;
            }

            IsMonitorable = monitorable;
            IsParam = isParam;
            IsValsetFixed = isValSetFixed;
            AttributeName = desc;
            AttributeAutoNum = attribAutoNum;
            DataSourceType = srctype;
        }

        /// <summary>
        /// A convenient overload to show a pretty formatted value in place of the internal value that an attribute may have (Eg, To show Celsius / fahrenheit units against a temperature value)
        /// </summary>
        /// <returns>returns an MLAttribute object's  external value as a string.</returns>
        public string ToString()
        {
            if (this.AttributeValue != null)
            {
                if (DataSourceType == AttributeDataSourceType.TemperatureActual)
                {
                    // Only actual temperatures get a unit suffix; the letter follows the current
                    // application setting, not the unit the value was read in.
                    return string.Format("{0} {1}", AttributeValue.ToString(), ApplicationOptions.TemperatureUnit == TemperatureUnits.Celsius ? "C" : "F");
                }

                return AttributeValue.ToString();
            }
            // A null value, meaning not yet read or not initialised, is shown as "XXXX".
            return "XXXX";
        }

        /// <summary>
        /// A convenient overload to show a pretty formatted value in place of the internal value that an attribute may have (Eg, To show Celsius / fahrenheit units against a temperature value)
        /// </summary>
        /// <param name="doIncludeDesc">Flag to include the attribute's description in the returned string</param>
        /// <returns></returns>
        public string ToString(Boolean doIncludeDesc = false)
        {
            if (this.AttributeValue != null)
            {
                // The description is included whatever doIncludeDesc says.
                return string.Format("{0} : {1}", AttributeName, AttributeValue.ToString());
            }
            return "<null>";
        }

        #region CommEngine Functions

        private async Task<StatusCodes> ReadAttributeData(Boolean forceRead)
        {
            StatusCodes statusCode = StatusCodes.OK;

            try
            {
                byte bufferSize = 0;
                bufferSize = 0xFF;
                byte[] dataBytes = new byte[512]; // Max Block Size for 380/560 etc.
                // The cache may hand back a different array and size, so both are taken from the
                // response below; a non-OK status is returned as is and leaves AttributeValue
                // unchanged.
                ReadCacheEntryResponse response = await TBCache.DataCache.ReadCacheEntry(Address, TableNo, BlockNo, dataBytes, bufferSize, forceRead);
                statusCode = response.StatusCode;
                if (response.StatusCode == StatusCodes.OK )
                {
                    dataBytes = response.DataBytes;
                    bufferSize = response.BufferSize;
                    // The field must lie wholly inside the returned block; otherwise the attribute
                    // is reported as not initialised rather than decoded from a short buffer.
                    if ((bufferSize > 0) && (null != dataBytes) && (ByteOffset + ByteLength <= dataBytes.Length))
                    {
                        // The scratch buffer is sized from the block, not the field, so decoders
                        // that read a fixed number of bytes (two for BigEndiean, four for Float)
                        // still find zeros past a shorter ByteLength.
                        byte[] _tempBytes = new byte[bufferSize];
                        int ptrReceived = ByteOffset;
                        for (int iIndex = 0; iIndex < ByteLength; ++iIndex)
                        {
                            _tempBytes[iIndex] = dataBytes[ptrReceived];
                            ++ptrReceived;
                        }

                        object receivedValue = null;
                        DecodeData(_tempBytes, ByteLength, AttributeType, ref receivedValue);
                        // Values are stored in Celsius, cubic metres per hour and psi; they are
                        // converted here only for display in the selected units, and
                        // EncodeAttributeData reverses each conversion before writing.
                        if (!ConversionNotRequired && receivedValue !=null && ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                        {
                            if (DataSourceType == AttributeDataSourceType.TemperatureActual)
                            {
                                receivedValue = Utilities.DataConversion.ConvertCtoF(receivedValue);
                            }
                            else if (DataSourceType == AttributeDataSourceType.EconomizerFlow)
                            {
                                // Divide by 60.5 and multiple by 35.314
                                float flow = 0;
                                if (null != receivedValue)
                                {
                                    if (receivedValue.GetType() == typeof(UInt16))
                                    {
                                        // Example: raw 605 becomes 605 × 35.314 / 60.5 = 353.14.
                                        flow = ((UInt16)receivedValue * CMH_MULTIPLIER) / CMH_DIVISOR;
                                    }
                                    else
                                    {
                                        // A decoded value that is neither UInt16 nor float, such
                                        // as the int from Decimal or FixedPoint, throws here on
                                        // unboxing.
                                        flow = ((float)receivedValue * CMH_MULTIPLIER) / CMH_DIVISOR;
                                    }
                                }
                                receivedValue = flow;
                            }
                        }

                        // The pressure conversion runs independently of the temperature unit, so
                        // it applies in both Celsius and Fahrenheit modes.
                        if (!ConversionNotRequired && receivedValue != null && ApplicationOptions.PressureUnit == PressureUnits.Bar && (this.DataSourceType == AttributeDataSourceType.Pressure))
                        {
                            receivedValue = Utilities.DataConversion.ConvertPsitoBar(receivedValue);
                        }
                        AttributeValue = receivedValue;
                    }
                    else
                    {
                        // This attribute has not been initialized.
                        statusCode = StatusCodes.NOT_INITIALISED;
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return statusCode;
        }

        /// <summary>
        /// Workhorse for Reading an attribute from the controller. This method encapsulates all complexity in reading and decoding the data.
        /// </summary>
        /// <returns></returns>
        public async Task<StatusCodes> Read()
        {
            StatusCodes statusCode;
            try
            {
                statusCode = await ReadAttributeData(false);
            }
            catch
            {
                throw;
            }
            return statusCode;
        }

        public async Task<StatusCodes> Read(Boolean forceRead)
        {
            StatusCodes statusCode;
            try
            {
                statusCode = await ReadAttributeData(forceRead);
            }
            catch(Exception)
            {
                throw;
            }
            return statusCode;
        }

        /// <summary>
        /// Workhorse for writing an attribute locally (not pro-actively to the controller) . This method encapsulates all the complexity in encoding the attribute and writing it to the local cache,
        /// as well as optionally proactively updating the controller.
        /// </summary>
        /// <returns></returns>
        public async Task<StatusCodes> Write(bool autoCommitToController = false)
        {
            StatusCodes statusCode = StatusCodes.INVALID_OPERATION;

            // A read-only attribute is never written; the method then returns INVALID_OPERATION.
            if (ReadWrite != Common.Accessbility.ReadOnly)
            {
                // Encoding temporarily sets AttributeValue to its converted controller units
                // (Celsius, psi, cubic metres per hour) and restores the displayed value before
                // returning.
                byte[] dataBytes = this.EncodeAttributeData();
                MessageLogger.LogMessage(string.Format("Lock Enter : Writing to Cache for Attribute {0}, T/B({1}/{2}) : {3}", AttributeName, TableNo, BlockNo, AttributeValue));

                //
                // This is an SMP Class command, so serialize access before attempting to write to it.
                lock (TBCache.CacheLockObject)
                {
                    // -1 is passed through to WriteCacheEntry as the byte count for every
                    // attribute except 5, which sends its full ByteLength.
                    int numBytesToWrite = -1;
                    if (AttributeID == 5)
                    {
                        // This is the attribute delay to OCC_OFF, we need to generate SMP Control commands 1400/1500 for this attribute.
                        // So make sure we send the entire data, not just the first 4 bytes.
                        numBytesToWrite = ByteLength;
                    }
                    statusCode = TBCache.DataCache.WriteCacheEntry(Address, TableNo, BlockNo, ByteOffset, dataBytes, numBytesToWrite);
                }
                MessageLogger.LogMessage(string.Format("Lock Exit : Writing to Cache for Attribute {0}, T/B({1}/{2}) : {3}", AttributeName, TableNo, BlockNo, AttributeValue));

                if (autoCommitToController && statusCode == StatusCodes.OK)
                {
                    // The commit runs only after a successful cache write, and its status then
                    // replaces the cache-write status.
                    statusCode = await TBCache.DataCache.CommitCache();
                    if (AttributeType == AttributeType.Raw)
                    {
                        MessageLogger.LogMessage(string.Format("Writing to Controller, Attribute {0}, T/B({1}/{2}) : {3}", AttributeName, TableNo, BlockNo, MessageLogger.BytesToString((byte[])AttributeValue)));
                    }
                    else
                    {
                        MessageLogger.LogMessage(string.Format("Writing to Controller, Attribute {0}, T/B({1}/{2}) : {3}", AttributeName, TableNo, BlockNo, AttributeValue?.ToString()));
                    }
                }
            }
            return statusCode;
        }

        /// <summary>
        /// Encodes this attribute's data based on its type and other parameters.
        /// Only the known and implemented types are encoded. Best finally effort is made to encode for an
        /// unknown attribute data, but it is expected that the caller, ie: the model, will take note of this.
        /// </summary>
        /// <returns>Encoded value as a byte array</returns>
        public byte[] EncodeAttributeData()
        {
            DateTime dtVal = DateTime.Now;
            byte[] retBytes = new byte[ByteLength];
            short iTempAttribValue = 0;

            // A null value yields ByteLength zero bytes, and no unit conversion or type encoding
            // is done.
            if (AttributeValue == null)
            {
                return retBytes;
            }
            object displayValue = AttributeValue;

            // The conversions must run before the switch below, because the encoders unbox
            // AttributeValue to the controller's stored type.
            if (!ConversionNotRequired)
            {
                if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit && (null != AttributeValue))
                {
                    if (DataSourceType == AttributeDataSourceType.TemperatureActual)
                    {
                        object celsiusVal =Utilities.DataConversion.ConvertFtoC(AttributeValue);
                        
                        if (AttributeType == AttributeType.Float)
                        {
                            AttributeValue = Convert.ToSingle(celsiusVal);
                        }
                        else
                        {
                            AttributeValue = celsiusVal;
                        }
                    }
                    else if (DataSourceType == AttributeDataSourceType.EconomizerFlow)
                    {
                        // Reverse of the read conversion: multiply by 60.5 and divide by 35.314
                        float flow = ((float)AttributeValue * CMH_DIVISOR) / CMH_MULTIPLIER;
                        AttributeValue = flow;
                    }
                }

                if (ApplicationOptions.PressureUnit == PressureUnits.Bar && ((null != AttributeValue) && (this.DataSourceType == AttributeDataSourceType.Pressure)))
                {
                    object psiVal = Utilities.DataConversion.ConvertBartoPsi(AttributeValue);
                    if (AttributeType == AttributeType.Float)
                    {
                        AttributeValue = Convert.ToSingle(psiVal);
                    }
                    else
                    {
                        AttributeValue = psiVal;
                    }
                }
            }

            switch (AttributeType)
            {
                case AttributeType.Byte:
                    // Produces two bytes from a short regardless of ByteLength; the value must be
                    // boxed as a byte or the unbox throws.
                    iTempAttribValue = (byte)this.AttributeValue;
                    retBytes = BitConverter.GetBytes(iTempAttribValue);
                    break;

                case AttributeType.BitEncoded:
                    if (AttributeValue.GetType() == typeof(int))
                    {
                        retBytes[0] = (byte)((int)AttributeValue & 0xff);
                    }
                    else
                    {
                        retBytes[0] = (byte)((byte)AttributeValue & 0xff);
                    }
                    break;

                case AttributeType.Decimal:
                    UInt16 iDecimalVal = Convert.ToUInt16(this.AttributeValue);
                    retBytes = new byte[] { (byte)(iDecimalVal >> 8), (byte)(iDecimalVal & 0xFF) };
                    break;

                case AttributeType.BigEndiean:
                    UInt16 iTempAttribVal = Convert.ToUInt16(this.AttributeValue);
                    retBytes = BitConverter.GetBytes(iTempAttribVal);
                    break;

                case AttributeType.SignedHex:
                    iTempAttribValue = (short)this.AttributeValue;
                    retBytes = BitConverter.GetBytes(iTempAttribValue);
                    break;

                case AttributeType.FixedPoint:
                    // Writes four bytes from an int, regardless of ByteLength; 250 becomes 25.
                    retBytes = BitConverter.GetBytes(((int)AttributeValue) / 10);
                    break;

                case AttributeType.TempDivide100:
                    // 21.5 becomes 2150; values above 655.35 or below zero wrap in the UInt16
                    // cast.
                    retBytes = BitConverter.GetBytes((UInt16)(((float)AttributeValue) * 100));
                    if (AttributeID == 26)
                    {
                        var byteZero = retBytes[1];
                        retBytes[1] = retBytes[0];
                        retBytes[0] = byteZero;
                    }
                    break;

                case AttributeType.TempRes01F:
                    // Signed hundredths: -18.5 becomes 0xF8C6, the form DecodeData reads back.
                    retBytes = BitConverter.GetBytes((short)(((float.Parse(AttributeValue.ToString())) * 100)));
                    break;

                case AttributeType.Float:
                    retBytes = BitConverter.GetBytes((float)AttributeValue);
                    break;

                case AttributeType.Array:
                    retBytes = (byte[])AttributeValue;
                    break;

                case AttributeType.Ascii:
                    {
                        if (null == AttributeValue)
                        {
                            // Force an empty string
                            AttributeValue = string.Empty;
                        }
                        string strAttribValue = AttributeValue.ToString();
                        retBytes = Encoding.UTF8.GetBytes(strAttribValue);
                    }
                    break;

                case AttributeType.Raw:
                    retBytes = (byte[])AttributeValue;
                    break;

                case AttributeType.MMDDYY:
                    dtVal = Convert.ToDateTime(AttributeValue);
                    // The buffer is reallocated to ByteLength, which must be at least 3; the two
                    // longer date formats need 5 and 6 bytes.
                    retBytes = new byte[ByteLength];
                    retBytes[0] = (byte)dtVal.Month;
                    retBytes[1] = (byte)dtVal.Day;
                    retBytes[2] = (byte)Utilities.DataConversion.Get2DigitYear(dtVal);
                    break;

                case AttributeType.MMDDYYHHMM:
                    dtVal = Convert.ToDateTime(AttributeValue);
                    retBytes[0] = (byte)dtVal.Month;
                    retBytes[1] = (byte)dtVal.Day;
                    retBytes[2] = (byte)Utilities.DataConversion.Get2DigitYear(dtVal);
                    retBytes[3] = (byte)dtVal.Hour;
                    retBytes[4] = (byte)dtVal.Minute;
                    break;

                case AttributeType.HHMMDDMYY:
                    dtVal = Convert.ToDateTime(AttributeValue);
                    retBytes[0] = (byte)dtVal.Hour;
                    retBytes[1] = (byte)dtVal.Minute;
                    // Byte 2 is always written as zero; decoding skips it.
                    retBytes[2] = 0;
                    retBytes[3] = (byte)dtVal.Month;
                    retBytes[4] = (byte)dtVal.Day;
                    retBytes[5] = (byte)Utilities.DataConversion.Get2DigitYear(dtVal);
                    break;

                case AttributeType.FixedPoint10:
                    // Multiplies by 10, the inverse of the decoder's division by 10.
                    retBytes = BitConverter.GetBytes((UInt16)(((float)AttributeValue) * 10));
                    break;
            }
            AttributeValue = displayValue;
            return retBytes;
        }

        

        #endregion CommEngine Functions

        #region Data and Type Conversion Routines

        /// <summary>
        /// GetFloat
        /// </summary>
        /// <param name="bytes">Byte array containing data</param>
        /// <param name="length">Length of the field</param>
        /// <returns>Float type</returns>
        private Object GetFloat(Byte[] bytes, int length)
        {
            return BitConverter.ToSingle(bytes, 0);
        }

        private object GetValueFromBytes(byte[] bytes, int length)
        {
            int iTempVar = 0;
            for (int iLoop = 0; iLoop < length; ++iLoop)
            {
                // Little-endian accumulation: bytes 0x34 0x12 give 0x1234. More than four bytes
                // would shift past the int's width.
                iTempVar = iTempVar + (bytes[iLoop] << (iLoop * 8));
            }
            return iTempVar;
        }

        /// <summary>
        /// Takes an array of bytes and interprets it based on the type, and assigns the resultant value to the object.
        /// When using this method, please make sure that the size of the byte array matches the size of the attribute type.
        /// Eg, an Integer type will be made of up of 2 bytes and an Array type will have data whose is the lenght specified.
        /// </summary>
        /// <param name="arbyDataInbytes"></param>
        /// <param name="dataLength"></param>
        /// <param name="attribType"></param>
        /// <param name="varAttribData"></param>
        /// <returns></returns>
        public Common.StatusCodes DecodeData(byte[] arbyDataInbytes, int dataLength, AttributeType attribType, ref object varAttribData)
        {
            try
            {
                Int32 iVal;
                byte[] retBytes;
                string retString;
                DateTime dtTime;

                int iLength = dataLength;

                switch (attribType)
                {
                    case AttributeType.Byte:
                        varAttribData = arbyDataInbytes[0];
                        break;

                    case AttributeType.BitEncoded:
                        varAttribData = arbyDataInbytes[0];
                        break;

                    case AttributeType.Decimal:
                        // Byte 0 is the high byte here, unlike BigEndiean, which goes through
                        // BitConverter and so takes the machine's byte order; 0x01 0x2C gives 300.
                        // The result is an int, not a UInt16.
                        iVal = arbyDataInbytes[1] + (int)(Math.Pow(2, 8) * arbyDataInbytes[0]);
                        varAttribData = iVal;
                        break;

                    case AttributeType.BigEndiean:
                        varAttribData = BitConverter.ToUInt16(arbyDataInbytes, 0);
                        break;

                    case AttributeType.SignedHex:
                        varAttribData = BitConverter.ToInt16(arbyDataInbytes, 0);
                        break;

                    case AttributeType.FixedPoint:
                        varAttribData = GetValueFromBytes(arbyDataInbytes, iLength);
                        // Stored value is a tenth of the displayed one: raw 25 decodes to 250, and
                        // EncodeAttributeData divides by 10 to undo it.
                        varAttribData = ((int)varAttribData) * 10;
                        break;

                    // Attribute 26 is stored with its two bytes in the opposite order; the swap
                    // here must match the swap in EncodeAttributeData or the value round-trips
                    // wrongly.
                    case AttributeType.TempDivide100:
                        if (AttributeID == 26)
                        {
                            var byteZero = arbyDataInbytes[1];
                            arbyDataInbytes[1] = arbyDataInbytes[0];
                            arbyDataInbytes[0] = byteZero;
                        }

                        varAttribData = GetValueFromBytes(arbyDataInbytes, iLength);

                        // Stored in hundredths: raw 2150 decodes to 21.5.
                        varAttribData = (float)System.Math.Round((((int)varAttribData) / 100.0), 2);
                        break;

                    case AttributeType.TempRes01F:
                        varAttribData = GetValueFromBytes(arbyDataInbytes, iLength);
                        // The two stored bytes are a signed value in hundredths: raw 0x0866 gives
                        // 21.5, raw 0xF8C6 (-1850) gives -18.5.
                        float tempValue = (((short)(int)varAttribData) / 100.0f);
                        varAttribData = (float)System.Math.Round(tempValue, 1);
                        break;

                    case AttributeType.Float:
                        varAttribData = (float)GetFloat(arbyDataInbytes, iLength);
                        break;

                    case AttributeType.Array:
                        // The copy is as long as the whole input buffer, with only the first
                        // dataLength bytes filled; the rest stay zero.
                        retBytes = new byte[arbyDataInbytes.Length];
                        Buffer.BlockCopy(arbyDataInbytes, 0, retBytes, 0, iLength);
                        varAttribData = retBytes;
                        break;

                    case AttributeType.Ascii:
                        retString = "";
                        // Reads until the first zero byte or the end of the buffer, not
                        // ByteLength, so a field with no terminator runs on into the following
                        // bytes of the scratch buffer, which are zero.
                        for (int iIndex = 0; iIndex < arbyDataInbytes.Length; ++iIndex)
                        {
                            if (arbyDataInbytes[iIndex] == 0)
                            {
                                break;
                            }
                            // Each byte becomes one char directly, while EncodeAttributeData uses
                            // UTF-8, so non-ASCII text does not round-trip byte for byte.
                            retString += ((char)arbyDataInbytes[iIndex]).ToString();
                        }
                        varAttribData = retString;

                        break;

                    case AttributeType.Raw:
                        retBytes = new byte[arbyDataInbytes.Length];
                        Buffer.BlockCopy(arbyDataInbytes, 0, retBytes, 0, iLength);
                        varAttribData = retBytes;
                        break;

                    case AttributeType.MMDDYY:
                        iVal = (int)arbyDataInbytes[2];
                        DateTimeHelper.ConvertYear2To4(ref iVal);
                        // Month and day come from bytes 0 and 1; any out-of-range value throws and
                        // is then swallowed by the catch below.
                        dtTime = new DateTime(iVal, arbyDataInbytes[0], arbyDataInbytes[1]);
                        varAttribData = dtTime;
                        break;

                    case AttributeType.MMDDYYHHMM:
                        iVal = (int)arbyDataInbytes[2];
                        DateTimeHelper.ConvertYear2To4(ref iVal);
                        try
                        {
                            dtTime = new DateTime(iVal, arbyDataInbytes[0], arbyDataInbytes[1], arbyDataInbytes[3], arbyDataInbytes[4], 0);

                            varAttribData = dtTime;
                        }
                        catch (Exception)
                        { throw; }
                        break;

                    case AttributeType.HHMMDDMYY:
                        iVal = (int)arbyDataInbytes[5];
                        DateTimeHelper.ConvertYear2To4(ref iVal);
                        dtTime = new DateTime(iVal, arbyDataInbytes[3], arbyDataInbytes[4], arbyDataInbytes[0], arbyDataInbytes[1], 0);
                        varAttribData = dtTime;
                        break;

                    case AttributeType.FixedPoint10:
                        varAttribData = GetValueFromBytes(arbyDataInbytes, iLength);

                        // Stored in tenths: raw 215 decodes to 21.5; EncodeAttributeData
                        // multiplies by 10 to undo it.
                        varAttribData = (float)(((int)varAttribData) / 10.0f);
                        break;
                }
            }
            catch (Exception)
            {
            }
            // The status is always OK; callers cannot tell from it whether decoding succeeded.
            return StatusCodes.OK;
        }

        /// <summary>
        /// Method used to convert 2 digit year to 4 digit year. The wrap around scheme is -
        /// 00-79 is between 2000 to 2079, while 80-99 is between 1980 and 1999.
        /// </summary>
        /// <param name="iYear"></param>
        /// <returns>4 digit year</returns>
        public int ConvertYear2To4(ref int iYear)
        {
            // 00–79 map to 2000–2079 and 80–99 to 1980–1999; any other value is returned
            // unchanged, e.g. 45 → 2045, 85 → 1985, 120 → 120.
            if (iYear >= MIN_21st_CENTURY && iYear <= MAX_21st_CENTURY)
                iYear = iYear + TWO_THOUSAND;
            else
            if (iYear >= MIN_20th_CENTURY && iYear <= MAX_20th_CENTURY)
            {
                iYear = iYear + NINTEEN_HUNDRED;
            }
            return iYear;
        }

        #endregion Data and Type Conversion Routines

        public event PropertyChangedEventHandler PropertyChanged;

        // This method is called by the Set accessor of each property.
        private void OnPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
