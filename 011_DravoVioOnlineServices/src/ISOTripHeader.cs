/*
 * Holds the fifteen text fields of a trip header and converts them to and from a fixed 128-byte
 * record in controller attribute 61. WriteDataCorder checks the fields for null and for total
 * length, builds the record through ParseObjectToByteArray and AddToHeader, and then writes it.
 * ReadFromDataCorder clears every field, reads the attribute and splits the bytes back into fields
 * through ParseByteArrayToISOHeaderObject. The record is three 255 preamble bytes, one 255 control
 * byte, then each field's characters followed by a 170 delimiter, then 170 padding up to 128
 * bytes. Every field setter goes through ContentChanged, which only turns true while connected and
 * not read-only, so loading data can also mark the header as changed.
 */
using DravoVio.Common;
using DravoVio.DomainObjects;
using System;
using System.Threading.Tasks;

namespace DravoVio.OnlineServices
{
    /// <summary>
    /// Raises PropertyChanged through the base class for every field and for ContentChanged, but
    /// not for ISOHeaderOffBy.
    /// </summary>
    public class ISOTripHeader : NotifyPropertyChangedBase
    {
        #region Constants
        /// <summary>
        /// The preamble and control bytes are both 255, and the reader rejects a record whose first
        /// four bytes differ from that.
        /// </summary>
        private const int ISO_PREAMBLE_VAL = 255;
        private const int ISO_CONTROLWORD_VAL = 255;
        /// <summary>
        /// Byte 170 ends each field on write and splits fields on read, and it also fills the
        /// record after the last field.
        /// </summary>
        private const int ISO_FIELD_DELIMITER_VAL = 170;
        private const int ISO_PADDING_VAL = 170;
        /// <summary>
        /// Fifteen fields, which match the fifteen string properties in both write and read order.
        /// </summary>
        private const int ISO_TOTAL_HEADER_FIELDS = 15;
        /// <summary>
        /// Fixed record size: writes always produce 128 bytes, and the reader never scans past
        /// index 127 even if the buffer is longer.
        /// </summary>
        private const int ISO_MAX_LEN = 128;
        private const int ISO_PREAMBLE_LEN = 3;
        private const int ISO_CONTROLWORD_LEN = 1;
        /// <summary>
        /// Equals the field count, because each field gets one delimiter; the reader uses it to set
        /// every field slot to an empty string.
        /// </summary>
        private const int ISO_FIELD_DELIMITER_LEN = 15;
        /// <summary>
        /// 109 = 128 - 3 preamble - 1 control - 15 delimiters, which is the most field characters
        /// that fit in one record.
        /// </summary>
        private const int ISO_USER_ENTER_LEN = 109;
        #endregion Constants

        #region Private Members
        private String _containerNumber;
        private String _vesselVoyage;
        private String _origin;
        private String _shipper;
        private String _tempSetpoint;
        private String _airExchangeSetpoint;
        private String _humiditySetpoint;
        private String _operator;
        private String _headerDate;
        private String _headerTime;
        private String _product;
        private String _intermediateDestination;
        private String _finalDestination;
        private String _booking;
        private String _comment;
        /// <summary>
        /// Number of characters by which the last length check went over 109, or 0 if the fields
        /// fit; only IsValidHeaderLen sets it.
        /// </summary>
        private int _iSOHeaderOffBy;
        private bool _contentChanged;
        #endregion Private Members

        #region Public Members

        /// <summary>
        /// Each field setter stores the value, asks ContentChanged to become true and raises
        /// PropertyChanged for that field; null and length checks happen only at write time.
        /// </summary>
        public String ContainerNumber
        {
            get
            {
                return _containerNumber;
            }
            set
            {
                _containerNumber = value;
                ContentChanged = true;
                OnPropertyChanged("ContainerNumber");
            }
        }
        public String VesselVoyage
        {
            get
            {
                return _vesselVoyage;
            }
            set
            {
                _vesselVoyage = value;
                ContentChanged = true;
                OnPropertyChanged("VesselVoyage");
            }
        }

        public String Origin
        {
            get
            {
                return _origin;
            }
            set
            {
                _origin = value;
                ContentChanged = true;
                OnPropertyChanged("Origin");
            }
        }

        public String Shipper
        {
            get
            {
                return _shipper;
            }
            set
            {
                _shipper = value;
                ContentChanged = true;
                OnPropertyChanged("Shipper");
            }
        }

        public String TempSetpoint
        {
            get
            {
                return _tempSetpoint;
            }
            set
            {
                _tempSetpoint = value;
                ContentChanged = true;
                OnPropertyChanged("TempSetpoint");
            }
        }

        public String AirExchangeSetpoint
        {
            get
            {
                return _airExchangeSetpoint;
            }
            set
            {
                _airExchangeSetpoint = value;
                ContentChanged = true;
                OnPropertyChanged("AirExchangeSetpoint");
            }
        }

        public String HumiditySetpoint
        {
            get
            {
                return _humiditySetpoint;
            }
            set
            {
                _humiditySetpoint = value;
                ContentChanged = true;
                OnPropertyChanged("HumiditySetpoint");
            }
        }

        public String Operator
        {
            get
            {
                return _operator;
            }
            set
            {
                _operator = value;
                ContentChanged = true;
                OnPropertyChanged("Operator");
            }
        }

        public String HeaderDate
        {
            get
            {
                return _headerDate;
            }
            set
            {
                _headerDate = value;
                ContentChanged = true;
                OnPropertyChanged("HeaderDate");
            }
        }

        public String HeaderTime
        {
            get
            {
                return _headerTime;
            }
            set
            {
                _headerTime = value;
                ContentChanged = true;
                OnPropertyChanged("HeaderTime");
            }
        }

        public String Product
        {
            get
            {
                return _product;
            }
            set
            {
                _product = value;
                ContentChanged = true;
                OnPropertyChanged("Product");
            }
        }

        public String IntermediateDestination
        {
            get
            {
                return _intermediateDestination;
            }
            set
            {
                _intermediateDestination = value;
                ContentChanged = true;
                OnPropertyChanged("IntermediateDestination");
            }
        }

        public String FinalDestination
        {
            get
            {
                return _finalDestination;
            }
            set
            {
                _finalDestination = value;
                ContentChanged = true;
                OnPropertyChanged("FinalDestination");
            }
        }

        public String Booking
        {
            get
            {
                return _booking;
            }
            set
            {
                _booking = value;
                ContentChanged = true;
                OnPropertyChanged("Booking");
            }
        }

        public String Comment
        {
            get
            {
                return _comment;
            }
            set
            {
                _comment = value;
                ContentChanged = true;
                OnPropertyChanged("Comment");
            }
        }
        /// <summary>
        /// IsValidHeaderLen leaves this set so that a caller can report how many characters to
        /// remove after WriteDataCorder returns false.
        /// </summary>
        public int ISOHeaderOffBy
        {
            get
            {
                return _iSOHeaderOffBy;
            }
            set
            {
                _iSOHeaderOffBy = value;
            }
        }
        /// <summary>
        /// The setter ignores a true request unless the connection state is Connected and the
        /// application is not read-only, stores false in that case, and raises PropertyChanged
        /// either way.
        /// </summary>
        public bool ContentChanged
        {
            get
            {
                return _contentChanged;
            }
            set
            {
                if(value == true &&
                   CommonData.ConnState == ConnectionState.Connected &&
                   !ApplicationOptions.IsReadOnly)
                {
                    _contentChanged = value;
                }
                else
                    _contentChanged = false;
                OnPropertyChanged("ContentChanged");
            }
        }

        #endregion Public Members

        #region Public Methods

        /// <summary>
        /// Returns true only when the header serialises and attribute 61 for the current software
        /// revision and system type is found and written with SUCCESS or the written-changed
        /// warning; a null field, an overlong header or a missing attribute all give false with no
        /// write.
        /// </summary>
        public async Task<bool> WriteDataCorder()
        {

            var bRetStatus = false;
            byte[] iSOHeader = null;

            // When this fails because of length, ISOHeaderOffBy holds the number of surplus
            // characters.
            if (ParseObjectToByteArray(ref iSOHeader) == ISOParseResult.ISO_PARSE_SUCCESS)
            {
                var oMLAttributesList = MLControllerInfo.GetAttribute(61, CommonData.DatacorderSoftwareRev,
                                                                      CommonData.SysType,
                                                                      Common.Accessbility.Write);
                if (oMLAttributesList != null)
                {
                    // The whole 128-byte record becomes the attribute value.
                    oMLAttributesList.AttributeValue = iSOHeader;
                    StatusCodes statusCode = await oMLAttributesList.Write(true);
                    if (statusCode == StatusCodes.SUCCESS
                        || statusCode == StatusCodes.WARNING_ATTRIB_HAS_BEEN_WRITTEN_CHANGED)
                    {
                        bRetStatus = true;
                    }
                }
            }
            return bRetStatus;
        }

        #endregion Public Methods

        #region Private Members

        /// <summary>
        /// Any null field returns ISO_NOT_STD_HEADER before any byte is written.
        /// </summary>
        private ISOParseResult ParseObjectToByteArray(ref byte[] iSOHeader)
        {
            // The array is allocated before validation, so the caller gets a zeroed 128-byte
            // buffer even when a check fails.
            ISOParseResult iRetStatus = ISOParseResult.ISO_PARSE_SUCCESS;
            iSOHeader = new byte[ISO_MAX_LEN];
            int loopCount = 0;
            int iCurPos = 0;

            // This check has to run before IsValidHeaderLen, which reads Length on every field.
            if (Array.IndexOf(new String[] { ContainerNumber, VesselVoyage, Origin, Shipper, TempSetpoint,
                                             AirExchangeSetpoint, HumiditySetpoint, Operator, HeaderDate,
                                             HeaderTime, Product, IntermediateDestination, FinalDestination,
                                             Booking, Comment }, null) >= 0)
            {
                return ISOParseResult.ISO_NOT_STD_HEADER;
            }

            // More than 109 characters would push delimiters past index 127; the excess is kept in
            // ISOHeaderOffBy.
            if (IsValidHeaderLen() == false)
            {
                return ISOParseResult.ISO_MORE_CHARS;
            }

            for (iCurPos = 0; iCurPos < ISO_PREAMBLE_LEN; iCurPos++)
            {
                iSOHeader[iCurPos] = ISO_PREAMBLE_VAL;
            }

            // Index 3 holds the single control byte, and iCurPos finishes at 4, where AddToHeader
            // writes the first field.
            for (iCurPos = 3; iCurPos < (ISO_PREAMBLE_LEN + ISO_CONTROLWORD_LEN); iCurPos++)
            {
                iSOHeader[iCurPos] = ISO_CONTROLWORD_VAL;
            }

            // This order sets each field's place in the record and must match the index order in
            // ParseByteArrayToISOHeaderObject.
            AddToHeader(ref iSOHeader, ref iCurPos, ContainerNumber);
            AddToHeader(ref iSOHeader, ref iCurPos, VesselVoyage);
            AddToHeader(ref iSOHeader, ref iCurPos, Origin);
            AddToHeader(ref iSOHeader, ref iCurPos, Shipper);
            AddToHeader(ref iSOHeader, ref iCurPos, TempSetpoint);
            AddToHeader(ref iSOHeader, ref iCurPos, AirExchangeSetpoint);
            AddToHeader(ref iSOHeader, ref iCurPos, HumiditySetpoint);
            AddToHeader(ref iSOHeader, ref iCurPos, Operator);
            AddToHeader(ref iSOHeader, ref iCurPos, HeaderDate);
            AddToHeader(ref iSOHeader, ref iCurPos, HeaderTime);
            AddToHeader(ref iSOHeader, ref iCurPos, Product);
            AddToHeader(ref iSOHeader, ref iCurPos, IntermediateDestination);
            AddToHeader(ref iSOHeader, ref iCurPos, FinalDestination);
            AddToHeader(ref iSOHeader, ref iCurPos, Booking);
            AddToHeader(ref iSOHeader, ref iCurPos, Comment);

            loopCount = iCurPos;

            // Example: fields totalling 20 characters end with a delimiter at index 4 + 20 + 15 -
            // 1 = 38, so indices 39 to 127 are filled with 170; at 109 characters no padding is
            // left.
            for (loopCount = iCurPos; loopCount < ISO_MAX_LEN; loopCount++)
            {
                iSOHeader[loopCount] = ISO_FIELD_DELIMITER_VAL;
            }
            return iRetStatus;
        }

        /// <summary>
        /// Copies each character as its low 8 bits, so a character above 255 loses its high byte,
        /// then appends one 170 delimiter and leaves iStartLoc at the next free index; an empty
        /// field adds only the delimiter.
        /// </summary>
        private void AddToHeader(ref byte[] arbyISOHeader, ref int iStartLoc, String strField)
        {
            foreach (char c in strField.ToCharArray())
            {
                arbyISOHeader[iStartLoc] = (byte)c;
                iStartLoc = iStartLoc + 1;
            }
            arbyISOHeader[iStartLoc] = ISO_FIELD_DELIMITER_VAL;
            iStartLoc = iStartLoc + 1;
        }

        /// <summary>
        /// Adds up the lengths of all fifteen fields, without delimiters or preamble, and compares
        /// the total with 109; for example, a total of 115 returns false and sets ISOHeaderOffBy to
        /// 6. A null field would throw here.
        /// </summary>
        private bool IsValidHeaderLen()
        {
            bool bValidHeaderLen = false;
            int iUserEnterLen = 0;

            iUserEnterLen = iUserEnterLen + ContainerNumber.Length;
            iUserEnterLen = iUserEnterLen + VesselVoyage.Length;
            iUserEnterLen = iUserEnterLen + Origin.Length;
            iUserEnterLen = iUserEnterLen + Shipper.Length;
            iUserEnterLen = iUserEnterLen + TempSetpoint.Length;
            iUserEnterLen = iUserEnterLen + AirExchangeSetpoint.Length;
            iUserEnterLen = iUserEnterLen + HumiditySetpoint.Length;
            iUserEnterLen = iUserEnterLen + Operator.Length;
            iUserEnterLen = iUserEnterLen + HeaderDate.Length;
            iUserEnterLen = iUserEnterLen + HeaderTime.Length;
            iUserEnterLen = iUserEnterLen + Product.Length;
            iUserEnterLen = iUserEnterLen + IntermediateDestination.Length;
            iUserEnterLen = iUserEnterLen + FinalDestination.Length;
            iUserEnterLen = iUserEnterLen + Booking.Length;
            iUserEnterLen = iUserEnterLen + Comment.Length;

            if (iUserEnterLen > ISO_USER_ENTER_LEN)
            {
                ISOHeaderOffBy = iUserEnterLen - ISO_USER_ENTER_LEN;
                bValidHeaderLen = false;
            }
            else
            {
                bValidHeaderLen = true;
                ISOHeaderOffBy = 0;
            }
            return bValidHeaderLen;
        }

        /// <summary>
        /// Clears every field to null first, so when attribute 61 is not found or the connection is
        /// not Connected the method makes no read and returns ISO_PARSE_SUCCESS with all fields
        /// null.
        /// </summary>
        public async Task<ISOParseResult> ReadFromDataCorder()
        {
            ISOParseResult iRetStatus = ISOParseResult.ISO_PARSE_SUCCESS;
            ContainerNumber = VesselVoyage = Origin = Shipper = TempSetpoint = AirExchangeSetpoint = HumiditySetpoint =
                Operator = HeaderDate = HeaderTime = Product = IntermediateDestination = FinalDestination =
                Booking = Comment = null;
            MLAttribute iSOHeaderAttribute = MLControllerInfo.GetAttribute(61, CommonData.DatacorderSoftwareRev,
                                                                            CommonData.SysType , 
                                                                            Common.Accessbility.Read);
            if (iSOHeaderAttribute != null && CommonData.ConnState == ConnectionState.Connected)
            {
                var statusCode = await iSOHeaderAttribute.Read(true);
                // The written-changed warning counts as a good read, as it does in
                // WriteDataCorder.
                if (statusCode == StatusCodes.SUCCESS
                    || statusCode == StatusCodes.WARNING_ATTRIB_HAS_BEEN_WRITTEN_CHANGED)
                {
                    iRetStatus = ParseByteArrayToISOHeaderObject(iSOHeaderAttribute.AttributeValue);
                }
                else
                {
                    // After a failed read the fields stay null from the clearing step above.
                    return ISOParseResult.ISO_READ_FAILD;
                }
            }
            return iRetStatus;
        }

        /// <summary>
        /// Any object that is not an array returns ISO_NOT_STD_HEADER and leaves the fields as they
        /// were.
        /// </summary>
        public ISOParseResult ParseByteArrayToISOHeaderObject(Object objISOHeader)
        {
            ISOParseResult iRetStatus = ISOParseResult.ISO_PARSE_SUCCESS;
            String[] arbyFields = new String[ISO_TOTAL_HEADER_FIELDS];
            int iCurPos = 0;
            int iStartLoc = 0;
            int iStopLoc = 0;
            int iCurFeildNum = 0;
            string strCurString = null;

            if (!(objISOHeader is System.Array))
            {
                iRetStatus = ISOParseResult.ISO_NOT_STD_HEADER;
                return iRetStatus;
            }
            byte[] arbyISOHeader = (byte[])objISOHeader;

            // A record shorter than the three preamble bytes is rejected.
            if (arbyISOHeader.Length == -1 || arbyISOHeader.Length < ISO_PREAMBLE_LEN)
            {
                iRetStatus = ISOParseResult.ISO_NOT_STD_HEADER;
                return iRetStatus;
            }

            // Any preamble byte other than 255 rejects the record before any field is changed.
            for (iCurPos = 0; iCurPos < ISO_PREAMBLE_LEN; iCurPos++)
            {
                if (arbyISOHeader[iCurPos] != ISO_PREAMBLE_VAL)
                {
                    iRetStatus = ISOParseResult.ISO_NOT_STD_HEADER;
                    return iRetStatus;
                }
            }

            for (iCurPos = 3; iCurPos < (ISO_PREAMBLE_LEN + ISO_CONTROLWORD_LEN); iCurPos++)
            {
                if (arbyISOHeader[iCurPos] != ISO_CONTROLWORD_VAL)
                {
                    iRetStatus = ISOParseResult.ISO_NOT_STD_HEADER;
                    return iRetStatus;
                }
            }

            // Every slot starts empty, so fields missing from a short record come back as empty
            // strings, not null.
            for (iCurPos = 0; iCurPos <= ISO_FIELD_DELIMITER_LEN - 1; iCurPos++)
            {
                arbyFields[iCurPos] = "";
            }

            iStartLoc = (ISO_PREAMBLE_LEN + ISO_CONTROLWORD_LEN);
            // Last index to scan: the end of a shorter buffer, or 127 for a buffer of 128 bytes or
            // more.
            iStopLoc = arbyISOHeader.Length < ISO_MAX_LEN ? arbyISOHeader.Length - 1 : ISO_MAX_LEN - 1;
            iCurFeildNum = 0;
            strCurString = "";

            // Bytes build up the current field until a 170 byte closes it, and scanning stops once
            // fifteen fields are closed, so the 170 padding is never read as extra fields;
            // characters after the last delimiter that no delimiter closes are dropped.
            for (iCurPos = iStartLoc; iCurPos <= iStopLoc && iCurFeildNum < ISO_TOTAL_HEADER_FIELDS; iCurPos++)
            {
                if (arbyISOHeader[iCurPos] != ISO_FIELD_DELIMITER_VAL)
                {
                    // Each byte becomes the char of the same value, which reverses AddToHeader for
                    // characters up to 255.
                    strCurString = strCurString + ((char)arbyISOHeader[iCurPos]).ToString();
                }
                else
                {
                    arbyFields[iCurFeildNum] = strCurString;
                    strCurString = "";
                    iCurFeildNum++;
                }
            }
            // Each assignment goes through its setter, so a successful parse sets ContentChanged
            // to true when connected and writable, and raises PropertyChanged for every field.
            ContainerNumber = arbyFields[0];
            VesselVoyage = arbyFields[1];
            Origin = arbyFields[2];
            Shipper = arbyFields[3];
            TempSetpoint = arbyFields[4];
            AirExchangeSetpoint = arbyFields[5];
            HumiditySetpoint = arbyFields[6];
            Operator = arbyFields[7];
            HeaderDate = arbyFields[8];
            HeaderTime = arbyFields[9];
            Product = arbyFields[10];
            IntermediateDestination = arbyFields[11];
            FinalDestination = arbyFields[12];
            Booking = arbyFields[13];
            Comment = arbyFields[14];
            return iRetStatus;
        }

        #endregion Private Members
    }
}
