/*
 * Supplies two fixed lookup tables for the DCX data plugin: one of SensorFormat rows keyed by a
 * small format number, and one of SensorProperties rows that describe each sensor channel for the
 * Mcs and ConnexMs system types. Neither method reads or writes shared state. Each call builds
 * fresh objects and wraps them in a new List, so a caller may sort, filter or edit its list
 * without affecting later calls. Property rows repeat the format numbers, widths and value pairs
 * of format rows, so a change to a shared value belongs in both tables.
 */
using System;
using System.Collections.Generic;
using DravoVio.Common;
using DravoVio.DomainObjects;


namespace DravoVio.DataPlugin
{
    public partial class DCXDataPlugin
    {
        /// <summary>
        /// Returns thirteen SensorFormat rows. The first argument is unique across rows, but the
        /// second is not: rows 5 and 9 both carry 9, and rows 4 and 7 both carry 4, with identical
        /// remaining values, so a lookup by the second argument finds more than one row. The third
        /// and fourth arguments are equal in every row except 254, where they are 0 and 4. Rows
        /// ascend by the first argument except the last two (255, then 254), so searching code must
        /// not assume the list is sorted.
        /// </summary>
        public static List<SensorFormat> GetSensorFormat()
        {
            // Copying the array into a new List gives each caller its own mutable list. Worked
            // match with the other overload: format 3 holds 1, 1, -127, 122, the same width and
            // value pair the Mcs air rows list after "One-Byte Thermistor". Format 4 holds 2, 2,
            // -5000, -5555, matching their "Two-Byte Thermistor" block. Format 15 holds 4, 4,
            // matching the width given for every "Unknown (15)" block.
            return new List<SensorFormat>(
            new SensorFormat[] {
                new SensorFormat(0, 0, 1, 1, 0, 0, 0),
                new SensorFormat(1, 1, 1, 1, 254, 255, 0),
                new SensorFormat(2, 2, 2, 2, 65534, 65535, 0),
                new SensorFormat(3, 3, 1, 1, -127, 122, 0),
                new SensorFormat(4, 4, 2, 2, -5000, -5555, 0),
                new SensorFormat(5, 9, 1, 1, -127, -128, 0),
                new SensorFormat(7, 4, 2, 2, -5000, -5555, 0),
                new SensorFormat(9, 9, 1, 1, -127, -128, 0),
                new SensorFormat(10, 10, 2, 2, -5000, -5555, 0),
                new SensorFormat(11, 11, 1, 1, 0, 0, 0),
                new SensorFormat(15, 15, 4, 4, 0, 0, 0),
                new SensorFormat(255, 255, 1, 1, 0, 0, 0),
                new SensorFormat(254, 7, 0, 4, 0, 0, 0)
            });
        }

        /// <summary>
        /// Returns the Mcs and ConnexMs rows together in one list, each row naming its own system
        /// type as its first argument. Within one system type, both the number after the system
        /// type (200, 201, 2, 6, ...) and the number after the short acronym are unique. The
        /// ConnexMs rows reuse 200 to 203 and 1 to 4 from the Mcs rows, so a lookup by either
        /// number that stops at the first match returns the Mcs row unless it also matches on
        /// system type. The second of these numbers does not follow list order: Compressor Current
        /// carries 42 and sits before CO2 at 33.
        /// </summary>
        public static List<SensorProperties> GetSensorFormat(SystemType sysType)
        {
            // After the acronym and three more numbers, each row holds two blocks of ten values: a
            // leading number (14, 15, 16, 17, 18, 20 or 24), a small number, a pair equal to a
            // SensorFormat row's first two arguments, two description strings each followed by a
            // width, and a closing pair. Example: Control Temperature has 20, 2, 7, 4, "Float
            // (Unsigned Int)", 2, ..., -5000, -5555, and SensorFormat 7 is (7, 4, 2, 2, -5000,
            // -5555), so its pair, width and closing values agree. Every Mcs row outside 200–209
            // ends with 24, 0, 15, 15, and ConnexMs rows end with 24, 2, 15, 15.
            return new List<SensorProperties>(
            new SensorProperties[] {
				new SensorProperties(SystemType.Mcs, 200 ,"Supply", "SupAir", 1, 1, 0, 17, 0, 3, 3,
                    "One-Byte Thermistor",1,"One-Byte Thermistor",1,-127,122,
                    18, 2, 4, 4, "Two-Byte Thermistor", 2, "Two-Byte Theristor/ Float", 2,
                    -5000, -5555),
			    new SensorProperties(SystemType.Mcs, 201 ,"Return", "RetAir", 2, 1, 0, 17, 0, 3, 3,
                    "One-Byte Thermistor",1,"One-Byte Thermistor",1,-127,122,
                    18, 2, 4, 4, "Two-Byte Thermistor", 2, "Two-Byte Theristor/ Float", 2,
                    -5000, -5555),
                new SensorProperties(SystemType.Mcs, 202 ,"USDA 1", "USDA1", 3, 1, 0, 17, 0, 3, 3,
                    "One-Byte Thermistor",1,"One-Byte Thermistor",1,-127,122,
                    18, 2, 4, 4, "Two-Byte Thermistor", 2, "Two-Byte Theristor/ Float", 2,
                    -5000, -5555),
				new SensorProperties(SystemType.Mcs, 203 ,"USDA 2", "USDA2", 4, 1, 0, 17, 0, 3, 3,
                    "One-Byte Thermistor",1,"One-Byte Thermistor",1,-127,122,
                    18, 2, 4, 4, "Two-Byte Thermistor", 2, "Two-Byte Theristor/ Float", 2,
                    -5000, -5555),
				new SensorProperties(SystemType.Mcs, 204 ,"USDA 3", "USDA3", 5, 1, 0, 17, 0, 3, 3,
                    "One-Byte Thermistor",1,"One-Byte Thermistor",1,-127,122,
                    18, 2, 4, 4, "Two-Byte Thermistor", 2, "Two-Byte Theristor/ Float", 2,
                    -5000, -5555),
				new SensorProperties(SystemType.Mcs, 209 ,"Cargo", "Cargo", 6, 1, 0, 17, 0, 3, 3,
                    "One-Byte Thermistor",1,"One-Byte Thermistor",1,-127,122,
                    18, 2, 4, 4, "Two-Byte Thermistor", 2, "Two-Byte Theristor/ Float", 2,
                    -5000, -5555),
				new SensorProperties(SystemType.Mcs, 2 ,"Control Mode", "CntlMd", 10, 0, 1, 15, 0, 1, 1,
                    "Unsigned Byte/Char",1,"Unsigned Byte/Char",1,254,255,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 6 ,"Control Temperature", "CntlTm", 11, 1, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 15 ,"Supply Line Frequency", "SupFre", 12, 0, 1, 16, 0, 2, 2,
                    "Unsigned Integer",2,"Unsigned Integer",2,65534,65535,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 16 ,"Humidity Sensor", "RH", 13, 0, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 17 ,"Ambient Air Temp", "Amb", 14, 1, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 18 ,"Suction Temperature", "SucTmp", 15, 1, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 19 ,"Discharge Temperature", "DisTmp", 16, 1, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 20 ,"Primary Return Temperature", "PrRtTm", 17, 1, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 21 ,"Primary Supply Temperature", "PrSuTm", 18, 1, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 23 ,"Phase A Current", "Ph_A", 19, 0, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 24 ,"Phase B Current", "Ph_B", 20, 0, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 25 ,"Phase C Current", "Ph_C", 21, 0, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 26 ,"Supply Line Voltage", "SupVlt", 22, 0, 1, 20, 1, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 27 ,"Defrost Sensor", "DefSen", 23, 0, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 32 ,"Discharge Pressure", "DisPre", 24, 2, 1, 20, 0, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 33 ,"Suction Pressure", "SucPre", 25, 2, 1, 20, 0, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 34 ,"CPC Pressure", "CPCPre", 26, 2, 1, 20, 0, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 37 ,"Suction Valve Percent", "SucVal", 27, 0, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 40 ,"Maximum SMV", "MaxSMV", 28, 0, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 41 ,"Discrete Output 1", "D_Out1", 29, 0, 1, 14, 0, 0, 0,
                    "Bitmap", 1, "Bitmap", 1, 0, 0,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 42 ,"Discrete Output 2", "D_Out2", 30, 0, 1, 14, 0, 0, 0,
                    "Bitmap", 1, "Bitmap", 1, 0, 0,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 43 ,"Discrete Input 1", "D_Inp1", 31, 0, 1, 14, 0, 0, 0,
                    "Bitmap", 1, "Bitmap", 1, 0, 0,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 44 ,"Discrete Input 2", "D_Inp2", 32, 0, 1, 14, 0, 0, 0,
                    "Bitmap", 1, "Bitmap", 1, 0, 0,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 45 ,"Compressor Current", "CmpCur", 42, 0, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 46 ,"CO2 Concentration", "CO2", 33, 0, 1, 20, 1, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 47 ,"O2 Concentration", "O2", 34, 0, 1, 20, 1, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 48 ,"Autofresh Vent Flow", "AFVent", 35, 0, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 49 ,"Fresh Air Vent Position Sensor", "VPS", 36, 0, 1, 16, 0, 2, 2,
                    "Unsigned Integer",2,"Unsigned Integer",2,65534,65535,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 50 ,"Remote Return Temperature", "RmRtTm", 37, 1, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 51 ,"Remote Defrost Temp Sensor", "RmDfTm", 38, 1, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 52 ,"Remote Supply Temperature 1", "RmSuT1", 39, 1, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 53 ,"Remote Supply Temperature 2", "RmSuT2", 40, 1, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 54 ,"Real Power", "RealP", 41, 0, 1, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 100 ,"CA Oxygen Con", "CA O2", 43, 0, 2, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 101 ,"CA CO2 Con", "CA CO2", 44, 0, 2, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 102 ,"CA N2 Con", "CA N2", 45, 0, 2, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 103 ,"CA Memb Temp", "Memb_T", 46, 1, 2, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 105 ,"CA Memb Press", "Memb_P", 47, 2, 2, 20, 2, 7, 4,
                    "Float (Unsigned Int)", 2, "Two-Byte Thermistor/ Float", 2, -5000, -5555,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),                    
                new SensorProperties(SystemType.Mcs, 108 ,"CA Dis In (L)", "D_In_L", 48, 0, 2, 14, 0, 0, 0,
                    "Bitmap", 1, "Bitmap", 1, 0, 0,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 109 ,"CA Dis In (H)", "D_In_H", 49, 0, 2, 14, 0, 0, 0,
                    "Bitmap", 1, "Bitmap", 1, 0, 0,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 110 ,"CA Dis Out (L)", "D_OutL", 50, 0, 2, 14, 0, 0, 0,
                    "Bitmap", 1, "Bitmap", 1, 0, 0,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.Mcs, 111 ,"CA Dis Out (H)", "D_OutH", 51, 0, 2, 14, 0, 0, 0,
                    "Bitmap", 1, "Bitmap", 1, 0, 0,
                    24, 0, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
                new SensorProperties(SystemType.ConnexMs, 200 ,"Supply", "SupAir", 1, 1, 0, 18, 2, 4, 4,
                    "Two-Byte Thermistor", 2, "Two-Byte Theristor/ Float", 2, -5000, -5555,
                    24, 2, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
			    new SensorProperties(SystemType.ConnexMs, 201 ,"Return", "RetAir", 2, 1, 0, 18, 2, 4, 4,
                    "Two-Byte Thermistor", 2, "Two-Byte Theristor/ Float", 2, -5000, -5555,
                    24, 2, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
                new SensorProperties(SystemType.ConnexMs, 202 ,"USDA 1", "USDA1", 3, 1, 0, 18, 2, 4, 4,
                    "Two-Byte Thermistor", 2, "Two-Byte Theristor/ Float", 2, -5000, -5555,
                    24, 2, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0),
				new SensorProperties(SystemType.ConnexMs, 203 ,"USDA 2", "USDA2", 4, 1, 0, 18, 2, 4, 4,
                    "Two-Byte Thermistor", 2, "Two-Byte Theristor/ Float", 2, -5000, -5555,
                    24, 2, 15, 15, "Unknown (15)", 4, "Unknown (15)", 4,0,0)
				
			});
        }
    }
}
