/*
 * Converts dates between DateTime and the byte layouts kept in data-recorder buffers, and formats
 * dates and times as text. Each public ConvertDateTo* and Convert*ToDate method fixes one
 * enuDateArrFmts layout and delegates to the private ConvertDateToArray or ConvertArrayToDate.
 * Those keep day and month in the first two bytes and the year at offset 2, either as one
 * two-digit byte or as two bytes. ConvertYear2To4 and ConvertYear4To2 move two-digit years across
 * the 80 pivot. Text output follows either an explicit DateTimeConstants pattern or
 * ApplicationOptions.SelectedDateFormat.
 */
using System;
using DravoVio.Common;

namespace DravoVio.Utilities
{
    public class DateTimeHelper
    {
        private enum enuDateArrFmts
        {
            ARRFMT_DDMMYY = 1,
            ARRFMT_DDMMYYYY,
            ARRFMT_MMDDYY,
            ARRFMT_MMDDYYYY
        }

        /// <summary>
        /// Sets the pivot for two-digit years: 0-79 belong to 2000-2079 and 80-99 to 1900-1999.
        /// </summary>
        private const int MIN_21st_CENTURY = 0;
        private const int MAX_21st_CENTURY = 79;
        private const int MIN_20th_CENTURY = 80;
        private const int MAX_20th_CENTURY = 99;
        private const int NINTEEN_HUNDRED = 1900;
        private const int TWO_THOUSAND = 2000;

        public static int FormatDateTime(
            DateTimeConstants iFormatType,
            DateTime dtDateTimeVar,
            ref string strDateTime)
        {
            int retValue = 0;
            // The patterns go through DateTime.ToString with the current culture, so '/' and ':'
            // become the culture's separators and MMM/MMMM give its month names. The return value
            // is 0 for every format, and the text comes back through strDateTime.
            switch (iFormatType)
            {
                case DateTimeConstants.DATEFORMAT_MMDDYYYY:
                    strDateTime = dtDateTimeVar.ToString("MM/dd/yyyy");
                    break;
                case DateTimeConstants.DATEFORMAT_DDMMYYYY:
                    strDateTime = dtDateTimeVar.ToString("dd/MM/yyyy");
                    break;
                case DateTimeConstants.DATEFORMAT_MMDDYY:
                    strDateTime = dtDateTimeVar.ToString("MM/dd/yy");
                    break;
                case DateTimeConstants.DATEFORMAT_DDMMYY:
                    strDateTime = dtDateTimeVar.ToString("dd/MM/yy");
                    break;
                case DateTimeConstants.DATEFORMAT_MMDDYYYYHHMM:
                    strDateTime = dtDateTimeVar.ToString("MM/dd/yyyy HH:mm");
                    break;
                case DateTimeConstants.DATEFORMAT_DDMMYYYYHHMM:
                    strDateTime = dtDateTimeVar.ToString("dd/MM/yyyy HH:mm");
                    break;
                case DateTimeConstants.DATEFORMAT_MMDDYYHHMM:
                    strDateTime = dtDateTimeVar.ToString("MM/dd/yy HH:mm");
                    break;
                case DateTimeConstants.DATEFORMAT_DDMMYYHHMM:
                    strDateTime = dtDateTimeVar.ToString("dd/MM/yy HH:mm");
                    break;
                case DateTimeConstants.TIMEFORMAT_HHMM:
                    strDateTime = dtDateTimeVar.ToString("HH:mm");
                    break;
                case DateTimeConstants.TIMEFORMAT_HHMMSS:
                    strDateTime = dtDateTimeVar.ToString("HH:mm:ss");
                    break;
                case DateTimeConstants.DATEFORMAT_MMMMDDYYYY:
                    strDateTime = dtDateTimeVar.ToString("MMMM dd, yyyy");                    
                    break;
                case DateTimeConstants.DATEFORMAT_MMMDDYYYYHHMMSS:
                    strDateTime = dtDateTimeVar.ToString("MMM dd, yyyy HH:mm:ss");
                    break;
                case DateTimeConstants.DATEFORMAT_MMMDDYYYYHHMM:
                    strDateTime = dtDateTimeVar.ToString("MMM dd, yyyy HH:mm");
                    break;
                // An unlisted format yields an empty string instead of an error.
                default:
                    strDateTime = "";
                    break;
            }
            return retValue;
        }

        public static int ConvertYear2To4(ref int iYear)
        {
            int _retValue = 0;

            // Examples: 5 becomes 2005 and 85 becomes 1985. 1999 passes through with 0 returned.
            // 150 or 2100 stays as it is and -1400 is returned.
            if ((iYear >= 0) && (iYear <= MAX_21st_CENTURY))
                iYear += TWO_THOUSAND;
            else if ((iYear >= MIN_20th_CENTURY) && (iYear <= MAX_20th_CENTURY))
                iYear += NINTEEN_HUNDRED;
            else if ((iYear < 1980) || (iYear > 2079))
                _retValue = -1400;

            return (_retValue);
        }

        public static int ConvertYear4To2(ref int iYear)
        {
            int _retValue = 0;

            // Two-digit input already fits and comes back unchanged. 1985 becomes 85 and 2024
            // becomes 24. Anything outside 0-99 and 1980-2079 returns -1400 without changing
            // iYear.
            if ((iYear >= 0) && (iYear <= MAX_20th_CENTURY))
                return (_retValue);
            else if ((iYear >= 1980) && (iYear <= 1999))
                iYear = iYear - NINTEEN_HUNDRED;
            else if ((iYear >= TWO_THOUSAND) && (iYear <= 2079))
                iYear = (iYear - TWO_THOUSAND);
            else
                _retValue = -1400;

            return (_retValue);
        }

        public static DateTime GetEventDateTime(ref byte[] arbyData, int iEventOffset)
        {
            // The event record layout, counted from iEventOffset, is byte 0 month, byte 1 day,
            // byte 2 two-digit year, byte 5 hour and byte 6 minute. Bytes 3 and 4 are not read,
            // and seconds are 0.
            int year = 0;
            year = Convert.ToInt32(arbyData[iEventOffset + 2]);

            ConvertYear2To4(ref year);

            // A month or day byte that is 0 or out of range makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            return (new DateTime(year,
                Convert.ToInt32(arbyData[iEventOffset]),
                Convert.ToInt32(arbyData[iEventOffset + 1]),
                Convert.ToInt32(arbyData[iEventOffset + 5]),
                Convert.ToInt32(arbyData[iEventOffset + 6]),
                0
                ));
        }

        // Converts DateTime to the various fmts stored into the data recorders
        private static int ConvertDateToArray(
            DateTime dtDate,
            ref byte[] arrBytes,
            int iOffset,
            enuDateArrFmts iFmt)
        {
            int retValue = 0;

            int year = 0;
            int dIdx = 0;
            int mIdx = 0;

            year = dtDate.Year;

            // Despite the names, mIdx ends up as the day's position and dIdx as the month's. DD
            // formats store the day at byte 0 and the month at byte 1, and MM formats the reverse.
            if ((iFmt == enuDateArrFmts.ARRFMT_DDMMYY) || (iFmt == enuDateArrFmts.ARRFMT_DDMMYYYY))
            {
                dIdx = 1;
                mIdx = 0;
            }
            else
            {
                dIdx = 0;
                mIdx = 1;
            }

            if ((iFmt == enuDateArrFmts.ARRFMT_DDMMYY) |
                (iFmt == enuDateArrFmts.ARRFMT_MMDDYY))
            {
                // Years outside 1980-2079 keep four digits here, and Convert.ToByte then throws
                // OverflowException.
                ConvertYear4To2(ref year);
                arrBytes[iOffset + 2] = Convert.ToByte(year);
            }
            else
            {
                // BitConverter uses the machine's byte order, and only the first two bytes of the
                // int are copied to offsets 2 and 3.
                byte[] yearBytes = BitConverter.GetBytes(year); //year is int4byte

                Buffer.BlockCopy(yearBytes, 0, arrBytes, (iOffset + 2), 2);
            }

            // Example: day 14, month 3 and year 2024 in MMDDYY at offset 0 give the bytes 3, 14,
            // 24.
            arrBytes[iOffset + mIdx] = Convert.ToByte(dtDate.Day);
            arrBytes[iOffset + dIdx] = Convert.ToByte(dtDate.Month);

            return (retValue);
        }

        // Converts the various fmts stored into the data recorders to DateTime
        private static DateTime ConvertArrayToDate(
            ref byte[] varDate,
            int iOffset,            
            enuDateArrFmts iFmt, bool bAddTime = false)
        {
            int year = 0;
            int dIdx = 0;
            int mIdx = 0;
            int hh = 0;
            int mm = 0;
            DateTime dtRet;

            dtRet = new DateTime();

            // Uses the same positions as ConvertDateToArray, so bytes it wrote read back as the
            // same day and month.
            if ((iFmt == enuDateArrFmts.ARRFMT_DDMMYY) || (iFmt == enuDateArrFmts.ARRFMT_DDMMYYYY))
            {
                dIdx = 1;
                mIdx = 0;
            }
            else
            {
                dIdx = 0;
                mIdx = 1;
            }

            if ((iFmt == enuDateArrFmts.ARRFMT_DDMMYY) |
                (iFmt == enuDateArrFmts.ARRFMT_MMDDYY))
            {
                // A one-byte two-digit year is widened through the same 80 pivot. The four-digit
                // branch reads a 16-bit year in machine byte order.
                year = varDate[iOffset + 2];
                ConvertYear2To4(ref year);
                // When bAddTime is set, bytes 3 and 4 supply the hour and minute that are added to
                // the date.
                if (bAddTime)
                {
                    hh = varDate[iOffset + 3];
                    mm = varDate[iOffset + 4];
                }
            }
            else
            {
                year = (BitConverter.ToInt16(varDate, iOffset + 2));
                if (bAddTime)
                {
                    hh = varDate[iOffset + 3];
                    mm = varDate[iOffset + 4];
                }
            }

            // If either the day or the month byte is 0, the date counts as empty and
            // DateTime.MinValue is returned.
            if ((varDate[iOffset + dIdx] != 0) && (varDate[iOffset + mIdx] != 0))
                dtRet = new DateTime(
                    year,
                    varDate[iOffset + dIdx],
                    varDate[iOffset + mIdx]);

            if (bAddTime)
            {
                dtRet = dtRet.AddHours(hh);
                dtRet = dtRet.AddMinutes(mm);
                dtRet = dtRet.AddSeconds(0);
            }

            return (dtRet);
        }

        /// <summary>
        /// Each wrapper fixes one layout for ConvertDateToArray. iOffset defaults to 0, the start
        /// of the buffer.
        /// </summary>
        public static int ConvertDateToMMDDYY(DateTime dtDate, ref byte[] arrBytes, int iOffset = 0)
        {
            return (ConvertDateToArray(dtDate, ref arrBytes, iOffset, enuDateArrFmts.ARRFMT_MMDDYY));
        }

        public static int ConvertDateToMMDDYYYY(DateTime dtDate, ref byte[] arrBytes, int iOffset = 0)
        {
            return (ConvertDateToArray(dtDate, ref arrBytes, iOffset, enuDateArrFmts.ARRFMT_MMDDYYYY));
        }

        public static int ConvertDateToDDMMYY(DateTime dtDate, ref byte[] arrBytes, int iOffset = 0)
        {
            return (ConvertDateToArray(dtDate, ref arrBytes, iOffset, enuDateArrFmts.ARRFMT_DDMMYY));
        }

        public static int ConvertDateToDDMMYYYY(DateTime dtDate, ref byte[] arrBytes, int iOffset = 0)
        {
            return (ConvertDateToArray(dtDate, ref arrBytes, iOffset, enuDateArrFmts.ARRFMT_DDMMYYYY));
        }

        /// <summary>
        /// The read wrappers never set bAddTime, so the dates they return fall at midnight.
        /// </summary>
        public static DateTime ConvertMMDDYYToDate(ref byte[] varDate, int iOffset = 0)
        {
            return (ConvertArrayToDate(ref varDate, iOffset, enuDateArrFmts.ARRFMT_MMDDYY));
        }

        public static DateTime ConvertMMDDYYYYToDate(ref byte[] varDate, int iOffset = 0)
        {
            return (ConvertArrayToDate(ref varDate, iOffset, enuDateArrFmts.ARRFMT_MMDDYYYY));
        }

        public static DateTime ConvertDDMMYYToDate(ref byte[] varDate, int iOffset = 0)
        {
            return (ConvertArrayToDate(ref varDate, iOffset, enuDateArrFmts.ARRFMT_DDMMYY));
        }

        public static DateTime ConvertDDMMYYYYToDate(ref byte[] varDate, int iOffset = 0)
        {
            return (ConvertArrayToDate(ref varDate, iOffset, enuDateArrFmts.ARRFMT_DDMMYYYY));
        }

        public static DateTime GetEventTimeHHMM(byte HH, byte MM)
        {
            DateTime dtRet = DateTime.Now;

            try
            {
                // Out-of-range parts fall back to 0, so hour 25 and minute 30 give 00:30 on
                // DateTime.MinValue's date.
                if (HH >= 24) HH = 0;
                if (MM > 59) MM = 0;

                dtRet = new DateTime(1, 1, 1, HH, MM, 0);
            }
            catch (Exception)
            {
            }

            return (dtRet);
        }

        public static string GetDateTimeString(DateTime? dateTime)
        {
            // A null date gives the placeholder text. Otherwise DD_MM_YYYY selects the day-first
            // pattern and every other setting the month-first one.
            string dateTimeString = "XX/XX/XXXX XX:XX";
            //shows as date/month/year in UK ,and month/date/year in US. Format of date is same as uiDate in date picker
            if (dateTime != null && dateTime.HasValue)
            {
                if (ApplicationOptions.SelectedDateFormat == DateFormat.DD_MM_YYYY)
                {
                    dateTimeString =  string.Format("{0:dd/MM/yyyy HH:mm}", dateTime);
                }
                else
                {
                    dateTimeString =  string.Format("{0:MM/dd/yyyy HH:mm}", dateTime); 
                }
            }
            return dateTimeString;
        }

        public static string GetDateString(DateTime? dateTime)
        {
            // Makes the same choice as GetDateTimeString, without the time part.
            string dateString = "XX/XX/XXXX";
            //shows as date/month/year in UK ,and month/date/year in US. Format of date is same as uiDate in date picker
            if (dateTime != null && dateTime.HasValue)
            {
                if (ApplicationOptions.SelectedDateFormat == DateFormat.DD_MM_YYYY)
                {
                    dateString =  string.Format("{0:dd/MM/yyyy}", dateTime);
                }
                else
                {
                    dateString = string.Format("{0:MM/dd/yyyy}", dateTime);
                }
            }
            return dateString;
        }
    }
}
