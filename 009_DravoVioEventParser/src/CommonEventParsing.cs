/*
 * Turns raw event payload bytes into display text. GetValue and GetFloatValue pull a bit field or
 * a run of bytes out of a byte array as a number, and the string overload of GetValue reads a
 * zero-terminated run of bytes as characters. GetData and GetFloatData sit on top of them: they
 * pick the reader from the field width and format, then append the text for one DataFormats value
 * to a StringBuilder the caller supplies, so a message is built by calling them in turn on the
 * same builder. Temperature formats check the global ApplicationOptions.TemperatureUnit setting on
 * every call and convert through DataConversion. GetSbyteData formats a value the caller has
 * already extracted, using the same unit setting, without reading the array.
 */
using System;
using System.Text;
using DravoVio.Utilities;
using DravoVio.Common;

namespace DravoVio.EventParser
{
    public class CommonEventParsing
    {
        /// <summary>
        /// Single-bit masks for bits 0 to 15. The sub-byte readers add up BitMasks[bitOffset]
        /// through BitMasks[bitOffset + noBits - 1], so bitOffset + noBits must not exceed 16, or
        /// the lookup throws IndexOutOfRangeException.
        /// </summary>
        public static int[] BitMasks = { 1, 2, 4, 8, 16, 32, 64, 128, 256, 512, 1024, 2048, 4096, 8192, 16384, 32768 };

        /// <summary>
        /// Reads a field of noBits bits starting at byteOffset and returns it as an int. Fields of
        /// 8 bits or more are read as whole bytes, ceil(noBits / 8) of them, and bitOffset is not
        /// used. Narrower fields are masked out of the first byte and shifted down to bit 0. Any
        /// failure, such as an offset past the end of eventData, is logged and rethrown.
        /// </summary>
        public static int GetValue(byte[] eventData, int byteOffset, int bitOffset, int noBits, bool isVolts = false)
        {
            int noBytes = 0;
            int val = 0;
            int bitmask = 0;
            try
            {
                // Builds the mask for a sub-byte field. For bitOffset 2 and noBits 3 it is 4 + 8 +
                // 16 = 28.
                if (noBits < 8)
                {
                    int j = 0;
                    do
                    {
                        bitmask = bitmask + BitMasks[bitOffset + j];
                        j++;
                    } while (noBits > j);
                }

                // Rounds the bit count up to whole bytes: 12 bits take 2 bytes, 16 take 2, and 17
                // take 3.
                if (noBits % 8 == 0)
                {
                    noBytes = Convert.ToInt32(noBits / 8);
                }
                else
                {
                    noBytes = Convert.ToInt32(noBits / 8) + 1;
                }
                // For fields up to 32 bits the buffer is 4 bytes, so the BitConverter reads below
                // always have 4 bytes to decode. Bytes that are not copied stay zero, which
                // zero-extends 1- and 3-byte fields. BlockCopy throws if byteOffset + noBytes runs
                // past eventData.
                var data = new byte[noBits <= 32 ? 4 : noBytes];
                Buffer.BlockCopy(eventData, byteOffset, data, 0, noBytes);

                // BitConverter uses the machine's byte order. isVolts forces a 32-bit read.
                // Otherwise a 2-byte field is read as a signed Int16, so bytes 0x18, 0xFC come
                // back as -1000 on a little-endian machine, while 1-, 3- and 4-byte fields are
                // read as Int32 from the zero-padded buffer.
                if (isVolts)
                    val = BitConverter.ToInt32(data, 0);
                else if (noBytes == 2)
                    val = BitConverter.ToInt16(data, 0);
                else
                    val = BitConverter.ToInt32(data, 0);

                // A one-bit field returns 1 only when its masked bit is set, otherwise 0. For
                // wider sub-byte fields the masked value is cast to byte before shifting, so only
                // bits 0 to 7 survive. The field therefore comes out whole only when bitOffset +
                // noBits is at most 8.
                if (noBits < 8)
                {
                    if (noBits == 1)
                    {
                        if ((bitmask & val) == bitmask)
                        {
                            return 1;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        // Example: a first byte of 108 (binary 01101100) with bitOffset 2 and
                        // noBits 3 gives 108 & 28 = 12, and shifting right by 2 gives 3.
                        return (Byte)((byte)(bitmask & val) >> bitOffset);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the error, then rethrows it; throw; keeps the original stack trace.
                MessageLogger.HandleException(ex);
                val = 0;
                throw;
            }
            return val;
        }

        /// <summary>
        /// Uses the same width rules and buffer layout as the int GetValue, but returns a float and
        /// does no sub-byte masking, so a field narrower than 8 bits yields its whole first byte as
        /// a number. Errors are rethrown without logging.
        /// </summary>
        public static float GetFloatValue(byte[] eventData, int byteOffset, int bitOffset, int noBits, bool isVolts = false)
        {
            int noBytes = 0;
            float val = 0f;
            int bitmask = 0;
            try
            {
                if (noBits < 8)
                {
                    int j = 0;
                    do
                    {
                        bitmask = bitmask + BitMasks[bitOffset + j];
                        j++;
                    } while (noBits > j);
                }

                if (noBits % 8 == 0)
                {
                    noBytes = Convert.ToInt32(noBits / 8);
                }
                else
                {
                    noBytes = Convert.ToInt32(noBits / 8) + 1;
                }
                var data = new byte[noBits <= 32 ? 4 : noBytes];
                Buffer.BlockCopy(eventData, byteOffset, data, 0, noBytes);

                // Only a 4-byte field (25 to 32 bits) is decoded as an IEEE single. isVolts and 1-
                // or 3-byte fields give the Int32 value, and 2-byte fields give the signed Int16
                // value, each converted to float.
                if (isVolts)
                    val = BitConverter.ToInt32(data, 0);
                else if (noBytes == 2)
                    val = BitConverter.ToInt16(data, 0);
                else if (noBytes == 4)
                    val = BitConverter.ToSingle(data, 0);
                else
                    val = BitConverter.ToInt32(data, 0);
            }
            catch (Exception)
            {
                val = 0;
                throw;
            }
            return val;
        }

        /// <summary>
        /// Reads ceil(noBits / 8) bytes from byteOffset as text, one character per byte, and stops
        /// at the first zero byte. Unlike the numeric readers it catches every error and returns an
        /// empty string. It also returns an empty string when the first byte is zero.
        /// </summary>
        public static string GetValue(byte[] eventData, int byteOffset, int noBits)
        {
            int noBytes = 0;
            string val = string.Empty;
            StringBuilder builder = new StringBuilder();
            try
            {
                if (noBits % 8 == 0)
                {
                    noBytes = Convert.ToInt32(noBits / 8);
                }
                else
                {
                    noBytes = Convert.ToInt32(noBits / 8) + 1;
                }

                // Caps the count at eventData.Length; a copy that still runs past the end throws
                // and ends in the empty result from the catch.
                if (noBytes > eventData.Length)
                    noBytes = eventData.Length;

                var data = new byte[noBytes];
                Buffer.BlockCopy(eventData, byteOffset, data, 0, noBytes);

                // Each byte widens to the char with the same code (0 to 255), so bytes 0x41, 0x42,
                // 0x00, 0x43 give "AB".
                foreach (char c in data)
                {
                    if (c == 0)
                        break;
                    builder.Append(c);
                }

                if (builder.Length >= 1)
                {
                    val = builder.ToString();
                }
            }
            catch (Exception)
            {
                val = string.Empty;
            }
            return val;
        }

        /// <summary>
        /// Reads one field and appends its text to sb according to format; the return value is
        /// always 0, so callers take their output from sb. stringsetData, avoidSpaces and
        /// useDefaultValue matter only for STRINGSET. isConvert and isTempDelta matter only for the
        /// TEMP100, UINT100 and SINT100 branch. isVolts matters only for the read. Reading errors
        /// are rethrown.
        /// </summary>
        public static int GetData(byte[] eventData, int byteoffset, int bitoffset, int noofBits, DataFormats format, ref StringBuilder sb, int DECIMALPOINTS = 0, string stringsetData = "", bool avoidSpaces = false, bool useDefaultValue = true, bool isConvert = true, bool isVolts = false, bool isTempDelta = false)
        {
            string strList = string.Empty;
            int currentValue = 0;
            try
            {
                // BYTE fields wider than 32 bits are appended as text by the string GetValue,
                // which reports a failure as an empty string instead of throwing.
                if (noofBits > 32 && format == DataFormats.BYTE)
                {
                    sb.Append(CommonEventParsing.GetValue(eventData, byteoffset, noofBits));
                }
                else
                {
                    // Every other format reads the number first, including LOGIC and formats with
                    // no case. A bad offset therefore throws even when nothing would be appended.
                    currentValue = GetValue(eventData, byteoffset, bitoffset, noofBits, isVolts);

                    switch (format)
                    {
                        case DataFormats.LOGIC:
                            break;
                        // stringsetData lists code=label pairs separated by commas, such as "0=
                        // Off ,1= On ,2= Auto". Splitting on '=' puts each label in the same piece
                        // as the next pair's code: "0", " Off ,1", " On ,2", " Auto". The loop
                        // reads the code at the end of each piece and, once a code equals
                        // currentValue, appends the label from the start of the following piece.
                        case DataFormats.STRINGSET:
                            if (stringsetData != string.Empty)
                            {
                                bool breakflag = false;
                                string defaultString = string.Empty;
                                int counter = 0;
                                string[] stList = stringsetData.Trim().TrimEnd().Split('=');
                                for (int i = 0; i < stList.Length; i++)
                                {
                                    string[] choices = stList[i].Split(',');
                                    // counter is 1 on the second piece, so defaultString becomes
                                    // the label of the first listed code, " Off " in the example
                                    // above.
                                    if (counter == 1)
                                        defaultString = choices[0];
                                    if (!String.IsNullOrEmpty(choices[0]))
                                    {
                                        // breakflag means the previous piece's code matched, so
                                        // this piece's leading text is the label to append. Commas
                                        // inside a label are kept by rejoining the split parts.
                                        // The trailing code is left out, except in the last piece,
                                        // which has no code.
                                        if (breakflag)
                                        {
                                            strList = choices[0];
                                            int n = 0;
                                            if (i == stList.Length - 1)
                                                n = choices.Length;
                                            else
                                                n = choices.Length - 1;

                                            for (int j = 1; j < n; j++)
                                                strList = string.Format("{0},{1}", strList, choices[j]);

                                            // With avoidSpaces, a label that is only whitespace
                                            // appends nothing. Either way the loop ends after the
                                            // first match.
                                            if (avoidSpaces)
                                            {
                                                if (strList.Trim().Length > 0)
                                                {
                                                    sb.Append(strList);
                                                    break;
                                                }
                                                break;
                                            }
                                            sb.Append(strList);
                                            break;
                                        }
                                    }

                                    int val1 = -1;
                                    try
                                    {
                                        // A trailing part that is not a number, such as the last
                                        // piece " Auto", ends the search. If no earlier code
                                        // matched, the first label is appended when
                                        // useDefaultValue is set, and GetData returns at once.
                                        // With the example list, a value of 7 appends " Off ".
                                        val1 = Convert.ToInt32(choices[choices.Length - 1].Trim());
                                    }
                                    catch (Exception)
                                    {
                                        if (useDefaultValue)
                                            sb.Append(defaultString);
                                        return 0;
                                    }

                                    // Only codes of 0 or more can match.
                                    if (val1 > -1 && val1 == currentValue)
                                        breakflag = true;
                                    counter++;
                                }
                            }
                            break;
                        case DataFormats.TEMP100:
                        case DataFormats.UINT100:
                        case DataFormats.SINT100:
                            // Values above 60000 are read as negative 16-bit numbers and moved
                            // below zero. A 2-byte read is already signed, so this applies only to
                            // wider reads and to isVolts.
                            if (currentValue > 60000)
                                currentValue -= 65535;
                            // Scales hundredths to units, rounded to two places: raw 2150 gives
                            // 21.50 and raw -1000 gives -10.00, before any Fahrenheit conversion.
                            var result = Math.Round(((float)currentValue / 100), 2);

                            if (isConvert)
                            {
                                // The stored reading is in Celsius; when the setting is
                                // Fahrenheit it is converted with ConvertCtoF. Deltas use the
                                // delta conversion, which has no offset.
                                if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                                {
                                    if (!isTempDelta)
                                        result = (float)DataConversion.ConvertCtoF(result);
                                    else
                                        result = (float)DataConversion.ConvertCtoFDelta(result);
                                }
                            }

                            // string.Format uses the current culture, so the decimal separator
                            // follows the machine's regional settings.
                            sb.Append(string.Format("{0:0.00}", result));
                            break;

                        case DataFormats.UINT:
                            // In the default unchecked context the cast keeps the low 16 bits, so
                            // a signed 2-byte reading of -1 prints as 65535.
                            UInt16 uint1 = (UInt16)currentValue;
                            sb.Append(uint1);
                            break;
                        case DataFormats.SBYTE:
                        case DataFormats.UBYTE:
                        case DataFormats.SINT:
                        case DataFormats.DD:
                            sb.Append(currentValue);
                            break;
                        // Pads to at least three digits: 7 becomes "007", and 1234 stays "1234".
                        case DataFormats.UINT_PAD_LEFT_ZERO:
                            string s = currentValue.ToString("000");
                            sb.Append(s);
                            break;
                        case DataFormats.HEX:
                            // Writes at least four lowercase hex digits after an uppercase "0X":
                            // 255 becomes "0X00ff".
                            string s1 = "0X" + string.Format("{0:x4}", currentValue);
                            sb.Append(s1);
                            break;
                        case DataFormats.HH:
                            // Two digits: 5 becomes "05". MM below is formatted the same way.
                            sb.Append(string.Format("{0:00}", currentValue));
                            break;
                        case DataFormats.MM:
                            sb.Append(string.Format("{0:00}", currentValue));
                            break;
                        case DataFormats.YYYY:
                            // Two-digit years: values below 80 go into the 2000s (23 becomes
                            // "2023") and values above 80 into the 1900s (95 becomes "1995").
                            if (currentValue < 80)
                            {
                                sb.Append(string.Format("{0}{1:00}", 20, currentValue));
                            }
                            else if (currentValue > 80)
                            { 
                                sb.Append(string.Format("{0}{1:00}", 19, currentValue));
                            }

                            break;
                        case DataFormats.MMM:
                            // Values 1 to 12 append the matching MonthFormats name; any other
                            // value appends nothing.
                            switch (currentValue)
                            {
                                case 1:
                                    sb.Append(MonthFormats.Jan);
                                    break;
                                case 2:
                                    sb.Append(MonthFormats.Feb);
                                    break;
                                case 3:
                                    sb.Append(MonthFormats.Mar);
                                    break;
                                case 4:
                                    sb.Append(MonthFormats.Apr);
                                    break;
                                case 5:
                                    sb.Append(MonthFormats.May);
                                    break;
                                case 6:
                                    sb.Append(MonthFormats.Jun);
                                    break;
                                case 7:
                                    sb.Append(MonthFormats.July);
                                    break;
                                case 8:
                                    sb.Append(MonthFormats.Aug);
                                    break;
                                case 9:
                                    sb.Append(MonthFormats.Sep);
                                    break;
                                case 10:
                                    sb.Append(MonthFormats.Oct);
                                    break;
                                case 11:
                                    sb.Append(MonthFormats.Nov);
                                    break;
                                case 12:
                                    sb.Append(MonthFormats.Dec);
                                    break;

                            }
                            break;
                        case DataFormats.UINT10:
                            // Divides by 10 and appends with default float formatting: 215 becomes
                            // 21.5, and 200 becomes 20.
                            var temp4 = (float)(currentValue / 10f);
                            if (DECIMALPOINTS > 0)
                                Math.Round(temp4, DECIMALPOINTS);
                            sb.Append(temp4);
                            break;
                        case DataFormats.SINT10:
                            float temp1 = (float)currentValue / 10;
                            if (DECIMALPOINTS > 0)
                                Math.Round(temp1, DECIMALPOINTS);
                            sb.Append(temp1);
                            break;
                        case DataFormats.UINT_DIV10:
                            // Multiplies by 10: 25 becomes 250.
                            float temp5 = (currentValue *10);
                            if (DECIMALPOINTS > 0)
                                Math.Round(temp5, DECIMALPOINTS);
                            sb.Append(temp5);
                            break;
                        
                        case DataFormats.UBYTE_DIV05:
                            // Scales by 0.05 and shows two decimals: 200 becomes 10.00, and 7
                            // becomes 0.35.
                            float temp6 = (float)((currentValue) * 0.05);
                            if (DECIMALPOINTS > 0)
                                Math.Round(temp6, DECIMALPOINTS);
                            sb.Append(string.Format("{0:0.00}", temp6));
                            break;
                        case DataFormats.SINT1000:
                            // Divides by 1000: 1500 becomes 1.5.
                            float temp3 = (float)currentValue / 1000;
                            if (DECIMALPOINTS > 0)
                                Math.Round(temp3, DECIMALPOINTS);
                            sb.Append(temp3);
                            break;
                        // This integer path appends the read value unchanged for FLOAT;
                        // GetFloatData is the variant that decodes a float.
                        case DataFormats.FLOAT:
                            sb.Append(currentValue);
                            break;
                        case DataFormats.TEMP:
                            // The raw value is whole degrees Celsius. Unlike the hundredths
                            // formats, it is converted whenever the setting is Fahrenheit,
                            // whatever isConvert says.
                            float temp = currentValue;
                            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                                temp = (float)DataConversion.ConvertCtoF(currentValue);
                            sb.Append(temp);
                            break;
                        case DataFormats.TEMPOFF100:
                            // Hundredths of an offset shown with one decimal: 250 gives "2.5" in
                            // Celsius. In Fahrenheit, 32 is taken off the ConvertCtoF result.
                            float temp2 = Convert.ToSingle(currentValue / 100.0);
                            if (DECIMALPOINTS > 0)
                                Math.Round(temp2, DECIMALPOINTS);
                            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                                temp2 = (float)((float)DataConversion.ConvertCtoF(temp2) - 32);
                            sb.Append(string.Format("{0:0.0}", temp2));

                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged; unlike GetFloatData, nothing is logged here.
                throw;
            }
            return 0;
        }

         /// <summary>
         /// Float variant of GetData. For FLOAT fields it reads an IEEE single.
         /// </summary>
         public static float GetFloatData(byte[] eventData, int byteoffset, int bitoffset, int noofBits, DataFormats format, ref StringBuilder sb, int DECIMALPOINTS = 0, string stringsetData = "", bool avoidSpaces = false, bool useDefaultValue = true, bool isConvert = true, bool isVolts = false, bool isTempDelta = false)
        {
            string strList = string.Empty;
            // Holds the read value as a float through the same format switch as GetData, so
            // integer reads are converted on assignment.
            float currentValue = 0;
            try
            {
                if (noofBits > 32 && format == DataFormats.BYTE)
                {
                    sb.Append(CommonEventParsing.GetValue(eventData, byteoffset, noofBits));
                }
                else
                {
                    // Only FLOAT goes through GetFloatValue, and that decodes an IEEE single only
                    // for 25 to 32 bit fields. Narrower FLOAT fields come back as the integer read
                    // converted to float.
                    if (format == DataFormats.FLOAT)
                    {
                        var data = CommonEventParsing.GetFloatValue(eventData, byteoffset, bitoffset, noofBits, isVolts);
                        // Round-trips the value through text with at most two decimals: 3.14159
                        // formats as "03.14" and parses back as 3.14. Both steps use the current
                        // culture, so the parse accepts the separator the format produced.
                        currentValue = Convert.ToSingle(string.Format("{0:00.##}", data));
                    }
                    else
                        currentValue = GetValue(eventData, byteoffset, bitoffset, noofBits, isVolts);

                    switch (format)
                    {
                        case DataFormats.LOGIC:
                            break;
                        case DataFormats.STRINGSET:
                            if (stringsetData != string.Empty)
                            {
                                bool breakflag = false;
                                string defaultString = string.Empty;
                                int counter = 0;
                                string[] stList = stringsetData.Trim().TrimEnd().Split('=');
                                for (int i = 0; i < stList.Length; i++)
                                {
                                    string[] choices = stList[i].Split(',');
                                    if (counter == 1)
                                        defaultString = choices[0];
                                    if (!String.IsNullOrEmpty(choices[0]))
                                    {
                                        if (breakflag)
                                        {
                                            strList = choices[0];
                                            int n = 0;
                                            if (i == stList.Length - 1)
                                                n = choices.Length;
                                            else
                                                n = choices.Length - 1;

                                            for (int j = 1; j < n; j++)
                                                strList = string.Format("{0},{1}", strList, choices[j]);

                                            if (avoidSpaces)
                                            {
                                                if (strList.Trim().Length > 0)
                                                {
                                                    sb.Append(strList);
                                                    break;
                                                }
                                                break;
                                            }
                                            sb.Append(strList);
                                            break;
                                        }
                                    }

                                    int val1 = -1;
                                    try
                                    {
                                        val1 = Convert.ToInt32(choices[choices.Length - 1].Trim());
                                    }
                                    catch (Exception)
                                    {
                                        if (useDefaultValue)
                                            sb.Append(defaultString);
                                        return 0;
                                    }

                                    // currentValue is a float here, so the integer code is
                                    // compared after conversion; a FLOAT value of 1.5 matches no
                                    // code.
                                    if (val1 > -1 && val1 == currentValue)
                                        breakflag = true;
                                    counter++;
                                }
                            }
                            break;
                        case DataFormats.TEMP100:
                        case DataFormats.UINT100:
                        case DataFormats.SINT100:
                            if (currentValue > 60000)
                                currentValue -= 65535;
                            var result = Math.Round(((float)currentValue/100), 2);
                            
                            if (isConvert)
                            {
                                if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                                {
                                    if (!isTempDelta)
                                        result = (float)DataConversion.ConvertCtoF(result);
                                    else
                                        result = (float)DataConversion.ConvertCtoFDelta(result);
                                }
                            }
                            
                            sb.Append(string.Format("{0:0.00}", result));
                            break;

                        case DataFormats.UINT:
                            UInt16 uint1 = (UInt16)currentValue;
                            sb.Append(uint1);
                            break;
                        case DataFormats.SBYTE:
                        case DataFormats.UBYTE:
                        case DataFormats.SINT:
                        case DataFormats.DD:
                            sb.Append(currentValue);
                            break;
                        case DataFormats.UINT_PAD_LEFT_ZERO:
                            string s = currentValue.ToString("000");
                            sb.Append(s);
                            break;
                        case DataFormats.HEX:
                            // Casts back to int first, because the x4 format applies only to
                            // integer types.
                            string s1 = "0X" + string.Format("{0:x4}", (int)currentValue);
                            sb.Append(s1);
                            break;
                        case DataFormats.HH:
                            sb.Append(string.Format("{0:00}", currentValue));
                            break;
                        case DataFormats.MM:
                            sb.Append(string.Format("{0:00}", currentValue));
                            break;
                        case DataFormats.YYYY:
                            if (currentValue < 80)
                            {
                                sb.Append(string.Format("{0}{1:00}", 20, currentValue));
                            }
                            else if (currentValue > 80)
                            {
                                sb.Append(string.Format("{0}{1:00}", 19, currentValue));
                            }

                            break;
                        case DataFormats.MMM:
                            switch (currentValue)
                            {
                                case 1:
                                    sb.Append(MonthFormats.Jan);
                                    break;
                                case 2:
                                    sb.Append(MonthFormats.Feb);
                                    break;
                                case 3:
                                    sb.Append(MonthFormats.Mar);
                                    break;
                                case 4:
                                    sb.Append(MonthFormats.Apr);
                                    break;
                                case 5:
                                    sb.Append(MonthFormats.May);
                                    break;
                                case 6:
                                    sb.Append(MonthFormats.Jun);
                                    break;
                                case 7:
                                    sb.Append(MonthFormats.July);
                                    break;
                                case 8:
                                    sb.Append(MonthFormats.Aug);
                                    break;
                                case 9:
                                    sb.Append(MonthFormats.Sep);
                                    break;
                                case 10:
                                    sb.Append(MonthFormats.Oct);
                                    break;
                                case 11:
                                    sb.Append(MonthFormats.Nov);
                                    break;
                                case 12:
                                    sb.Append(MonthFormats.Dec);
                                    break;

                            }
                            break;
                        case DataFormats.UINT10:
                            var temp4 = (float)(currentValue / 10f);
                            if (DECIMALPOINTS > 0)
                                Math.Round(temp4, DECIMALPOINTS);
                            sb.Append(temp4);
                            break;
                        case DataFormats.SINT10:
                            float temp1 = (float)currentValue / 10;
                            if (DECIMALPOINTS > 0)
                                Math.Round(temp1, DECIMALPOINTS);
                            sb.Append(temp1);
                            break;
                        case DataFormats.UINT_DIV10:
                            var temp5 = (currentValue * 10);
                            if (DECIMALPOINTS > 0)
                                Math.Round(temp5, DECIMALPOINTS);
                            sb.Append(temp5);
                            break;
                        
                        case DataFormats.UBYTE_DIV05:
                            float temp6 = (float)((currentValue) * 0.05);
                            if (DECIMALPOINTS > 0)
                                Math.Round(temp6, DECIMALPOINTS);
                            sb.Append(string.Format("{0:0.00}", temp6));
                            break;
                        case DataFormats.SINT1000:
                            float temp3 = (float)currentValue / 1000;
                            if (DECIMALPOINTS > 0)
                                Math.Round(temp3, DECIMALPOINTS);
                            sb.Append(temp3);
                            break;
                        case DataFormats.FLOAT:
                            sb.Append(currentValue);
                            break;
                        case DataFormats.TEMP:
                            float temp = currentValue;
                            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                                temp = (float)DataConversion.ConvertCtoF(currentValue);
                            sb.Append(temp);
                            break;
                        case DataFormats.TEMPOFF100:
                            float temp2 = Convert.ToSingle(currentValue / 100.0);
                            if (DECIMALPOINTS > 0)
                                Math.Round(temp2, DECIMALPOINTS);
                            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                                temp2 = (float)((float)DataConversion.ConvertCtoF(temp2) - 32);
                            sb.Append(string.Format("{0:0.0}", temp2));

                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs the error, then rethrows it to the caller.
                MessageLogger.HandleException(ex);
                throw;
            }
            return 0;
        }

        /// <summary>
        /// Formats a one-byte offset in hundredths in which bit 7 marks the sign, then appends it
        /// with one decimal, converted when the setting is Fahrenheit. The result is always 0, and
        /// errors are silently ignored.
        /// </summary>
        public static int GetSbyteData(int val, ref StringBuilder sby)
        {
            try
            {
                double retVal = 0.0;
                // Bit 7 marks a negative value: 156 has it set, and 50 does not.
                var md1 = val & 128;

                double val1 = Math.Round(((float)val / 100), 2);

                if (md1 == 128)
                {
                    // For a negative value the magnitude is 256 - val, the two's-complement
                    // negation of the byte. 156 gives 100, which is 1.00 and prints as "-1.0" in
                    // Celsius.
                    double val2 = Math.Round(((float)(128 - (val - 128)) / 100), 2);
                    if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                    {
                        ConvertFarenheit(val2, ref retVal);
                        // The minus sign is added as text in front of the formatted magnitude, and
                        // a magnitude of zero is printed without it.
                        if (retVal == 0.0)
                            sby.Append(string.Format("{0:0.0}", retVal));
                        else
                            sby.Append("-" + string.Format("{0:0.0}", retVal));
                    }
                    else
                    {
                        if (val2 == 0.0)
                            sby.Append(string.Format("{0:0.0}", val2));
                        else
                            sby.Append("-" + string.Format("{0:0.0}", val2));
                    }
                }
                else
                {
                    // Positive values: 50 gives 0.50, which prints as "0.5" in Celsius.
                    if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Fahrenheit)
                    {
                        ConvertFarenheit(val1, ref retVal);
                        sby.Append(string.Format("{0:0.0}", retVal));
                    }
                    else
                    {
                        sby.Append(string.Format("{0:0.0}", val1));
                    }
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// Takes 32 off the ConvertCtoF result and narrows it to float. On an exception
        /// afterConversion keeps its previous value, which is 0.0 for the callers here.
        /// </summary>
        private static void ConvertFarenheit(double beforeConversion, ref double afterConversion)
        {
            try
            {
                double val = (float)DataConversion.ConvertCtoF(beforeConversion);
                afterConversion = (float)(val - 32);
            }
            catch (Exception)
            {
            }
        }
    }

}
