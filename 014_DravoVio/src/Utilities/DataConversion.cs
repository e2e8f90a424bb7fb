/*
 * Static numeric helpers for recorder data. They trim years to two digits and swap the bytes of
 * 16-bit words. They unpack up to seven little-endian words from a byte buffer and pack words back
 * low byte first. They also convert Celsius to Fahrenheit, inches to centimetres and psi to bar
 * and back, taking and returning boxed values whose results are Single.
 */
using System;
using Xamarin.Forms;
using DravoVio.CommonInterfaces;

namespace DravoVio.Utilities
{
    public class DataConversion
    {
        public static int Get2DigitYear(DateTime date)
        {
            // Subtracts the whole hundreds, so 2024 - 2000 = 24.
            return date.Year - ((date.Year / 100) * 100);
        }

        public static int Get2DigitYear(int year4Digits)
        {
            return year4Digits - ((year4Digits / 100) * 100);
        }

        public static int Get4DigitYear(int year2Digits)
        {
            return 0;
        }

        public static void SwapBytesinWord(ref ushort word)
        {
            ushort wValue = word;
            // Exchanges the high and low bytes: 0x1234 becomes 0x3412.
            word = (ushort)(((wValue & 0xFF00) >> 8) + ((wValue & 0x00FF) << 8));
        }
       
        public static int XpowerY(int baseValue, int power)
        {
            // Math.Pow works in double and the cast truncates toward zero, so (2, 10) gives 1024
            // but (2, -1) gives 0.
            return (int)Math.Pow(baseValue, power);
        }

        public static object ConvertCtoF(object cValue)
        {
            Type sysType = cValue.GetType();
            Single result = 0;
            // Parsing the ToString text accepts any boxed numeric type. Text that fails to parse
            // leaves 0, which gives 32.
            Single.TryParse(cValue.ToString(), out result);
            return (Single)(result * 1.8) + 32;
        }

        public static object ConvertFtoC(object fValue)
        {
            // Unboxing needs fValue to be a boxed Single, and any other boxed type throws
            // InvalidCastException. An input of 212 gives 100.
            return (Single)(((Single)fValue - 32) / 1.8);
        }

        public static object ConvertCtoFDelta(object cValue)
        {

            Type sysType = cValue.GetType();
            Single result = 0;
            Single.TryParse(cValue.ToString(), out result);
            // A temperature difference takes the scale factor but not the 32 offset, so 10 gives
            // 18.
            return (Single)(result * 1.8);
        }

        public static Single ConvertShortToFloat(short shortValue)
        {            
            // Scales the signed value by 1/100 to one decimal place, for example -100 gives
            // -100 / 100 = -1.0.
            return (Single)Math.Round((Single)(shortValue) / 100, 1);
        }

        public static ushort[] GetWordsFromBytes(byte[] bytes)
        {
            ushort[] wordsArr = new ushort[7];

            ushort word = 0;
            int byteOffset = 0;
            int itr = 0;

            // Reads at most 14 bytes into the fixed seven-word array. An odd trailing byte is
            // skipped, and words with no input stay 0.
            while ((byteOffset < (bytes.Length - 1)) && (byteOffset < 14))
            {
                word = (ushort)((bytes[byteOffset] << 8) + bytes[byteOffset + 1]);
                // With the big-endian shift above, the swap yields a little-endian read: bytes
                // 0x34, 0x12 become 0x1234.
                SwapBytesinWord(ref word);
                wordsArr[itr] = (ushort)(word);
                byteOffset += 2;
                itr++;
            }
            return wordsArr;
        }

        public static byte[] GetBytesFromWords(ushort[] words)
        {
            var bytes = new byte[words.Length * 2];            
            byte nMSByte = 0;
            byte nLSByte = 0;
            int w = 0;
            int byteOffset = 0;
            while (w < words.Length)
            {
                nLSByte = (byte)((words[w]) & (int)ByteMasks.BYTE0_MASK);
                nMSByte = (byte)(((words[w]) & (int)ByteMasks.BYTE1_MASK) >> 8);
                // Writes the low byte first, so 0x1234 becomes 0x34, 0x12, the layout
                // GetWordsFromBytes reads back.
                bytes[byteOffset] = nLSByte;
                bytes[byteOffset + 1] = nMSByte;
                w++;
                byteOffset = byteOffset + 2;
            }
            return bytes;
        }

        public static object ConvertInchtoCM(object InchValue)
        {
            Type sysType = InchValue.GetType();
            // Like the other unboxing conversions below, this needs a boxed Single; 2 gives 5.08.
            return (Single)((Single)InchValue * 2.54);
        }
        public static object ConverCMtoInch(object CMValue)
        {
            return (Single)((Single)CMValue * 0.3937);
        }
       
        public static object ConvertPsitoBar(object PsiValue)
        {
            return (Single)((Single)PsiValue * 0.0689475728);
        }
        public static object ConvertBartoPsi(object BarValue)
        {
            Type sysType = BarValue.GetType();
            return (Single)((Single)BarValue * 14.5037738007221);
        }
    }
}
