/*
 * Validates container IDs by their check digit, and also validates CHM values and temperature
 * setpoints. ValidateContainerID checks the length first. DoContIDValidation then checks each of
 * the first ten characters against the allowed set for its position and sums the characters'
 * CharToCheckSumNum values weighted by powers of two. The remainder of that sum is compared with
 * the eleventh character. The setpoint range depends on ApplicationOptions.TemperatureUnit.
 */
using System;
using Xamarin.Forms;
using DravoVio.CommonInterfaces;
using DravoVio.Common;

namespace DravoVio.Utilities
{
    public class Validation
    {
        /// <summary>
        /// Also serves as the checksum modulus in ValidateContainerID.
        /// </summary>
        public const int MAX_CONTID_LENGTH = 11;
        public static bool ValidateContainerID(string strID, bool bCalcEleventh = false)
        {
            bool retVal = false;

            int ValSum = 0;
            int quotient = 0;
            int remainder = 0;

            // With bCalcEleventh, ten characters suffice and no eleventh character is compared.
            if (bCalcEleventh)
            {
                if (strID.Length < (MAX_CONTID_LENGTH - 1))
                    return (retVal);
            }
            else
            {
                if (strID.Length < MAX_CONTID_LENGTH)
                    return (retVal);
            }

            if (DoContIDValidation(strID, out ValSum) == false)
                return (retVal);

            // Takes the sum modulo 11, then modulo 10, so a remainder of 10 maps to 0. For
            // 'ABCU123456' the sum is 5478 = 498 * 11, so the check digit is 0 and 'ABCU1234560'
            // passes.
            quotient = (ValSum / MAX_CONTID_LENGTH);
            quotient = quotient * MAX_CONTID_LENGTH;
            remainder = (ValSum - quotient) % 10;

            if (!bCalcEleventh)
            {
                if (strID.Substring(strID.Length - 1, 1) != Convert.ToString(remainder))
                    return (retVal);
            }
            else
            {
                strID = strID.Substring(0, (MAX_CONTID_LENGTH-1));
                strID = strID + Convert.ToString(remainder);
            }

            return (true);
        }

        private static bool DoContIDValidation(string strID, out int checkSum)
        {
            bool bRetVal = true;
            string strOneChar = null;

            string[] sCheckCharSets = { "ABCDEFGHIJKLMNOPQRSTUVWXYZ", "ABCDEFGHIJKLMNOPQRSTUVWXYZ",
                                            "ABCDEFGHIJKLMNOPQRSTUVWXYZ", "U",
                                            "0123456789", "0123456789", "0123456789", "0123456789",
                                            "0123456789", "0123456789"
                                      };

            int idx = 0;

            checkSum = 0;

            for (idx = 0; idx <= 9; idx++)
            {
                strOneChar = strID.Substring(idx, 1);
                // Each position has its own rule: three uppercase letters, then 'U', then six
                // digits. A lowercase letter or any other character stops the scan with false.
                if (!sCheckCharSets[idx].Contains(strOneChar))
                {
                    bRetVal = false;
                    break;
                }

                // The weights double per position: 1, 2, 4 and so on up to 512 for the tenth
                // character.
                checkSum += (int)(CharToCheckSumNum(strOneChar) * Math.Pow(2, idx));
            }
            return (bRetVal);
        }

        private static int CharToCheckSumNum(string strChar)
        {
            // Letter values skip 11, 22 and 33, so A is 10, K is 21 and U is 32. The character has
            // already passed its position check, so IndexOf finds it.
            int[] sCheckSumValues = {
                                      0,  1,  2,  3,  4,  5,  6,  7,  8,  9, //0-9
                                     10, 12, 13, 14, 15, 16, 17, 18, 19, 20, //A-J
                                     21, 23, 24, 25, 26, 27, 28, 29, 30, 31, //K-T
                                     32, 34, 35, 36, 37, 38                  //U-Z
                                    };
            string charSet = "0123456789" + "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            int idx = charSet.IndexOf(strChar);

            return (sCheckSumValues[idx]);
        }

        public static bool ValidateCHMValue(string chmValue)
        {
            bool ret = false;
            int iValue = 0;

            if (int.TryParse(chmValue,out iValue))
            {
                // True for any integer that is a multiple of 10, including 0 and negatives: '30'
                // and '-20' pass, while '35' and non-numeric text fail.
                ret = ((iValue % 10) == 0);
            }
            return (ret);
        }

        public static bool ValidateSetpoint(Single? value)
        {
            if (!value.HasValue)
                return (false);

            // The setpoint range is -35 to 30 C, or -31 to 86 F, which is the same range
            // converted.
            if (ApplicationOptions.TemperatureUnit == TemperatureUnits.CELCIUS)
            {
                if (value >= -35 && value <= 30)
                    return (true);
                return (false);
            }
            // Any unit other than CELCIUS takes the Fahrenheit bounds, and both ranges include
            // their ends.
            if (value >= -31 && value <= 86)
                return (true);
            return (false);
        }
    }
}
