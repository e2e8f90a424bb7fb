/*
 * Builds, on first use, one shared static list of DCXAlarm entries and returns either all of it or
 * the subset matching a requested SystemType. GetAlarmList fills the alarmList field only while it
 * is null, so the table is created once and every later call reads the same cached entries. Each
 * entry is made from three integers and two strings. Almost every entry in a model region shares
 * one third integer (5, 6, 7, 10, 11, 12 and 13 in turn). Above the SystemDOC region, the second
 * integer 1, 2 or 0 goes with a "Controller", "CA" or "DataCoder" label prefix. The last step
 * returns either the cached list itself or a new list from List.FindAll.
 */
using System;
using System.Collections.Generic;

using DravoVio.Common;
using DravoVio.DomainObjects;
using DravoVio.Utilities;

namespace DravoVio.DataPlugin
{
    public partial class DCXDataPlugin
    {
        #region List Getters

        /// <summary>
        /// Returns alarm entries for sysType, or every entry when the argument is omitted or is
        /// SystemType.Unknown. Only the first call builds the table, and sysType has no effect on
        /// what is built, only on what the last step returns. A first call asking for one model
        /// therefore still builds every model's entries. The result is never null: it is either the
        /// cached list or a new list that may be empty.
        /// </summary>
        public static List<DCXAlarm> GetAlarmList(SystemType sysType = SystemType.Unknown)
        {
            // The null test is the only guard around the build, so the Add calls below run once
            // for the life of the static field. If anything sets alarmList back to null, the next
            // call rebuilds the whole table from scratch. Any entries a caller had added to the
            // old list are then gone.
            if (alarmList == null)
            {
                // The new list is stored in the field before any entry is added, so the field is
                // already non-null while the Add calls run. If a DCXAlarm constructor threw part
                // way, the field would keep only the entries added so far. Because the null test
                // would then fail, later calls would return that partial table rather than build
                // it again.
                alarmList = new List<DCXAlarm>();
                #region Xtended Lines
                #region ML1
                // Code 1 is the only entry in the whole table whose third argument is 0 instead of
                // its region's value. A filter that selects on the value carried by the third
                // argument will not return it together with the rest of the ML1 block. Its fourth
                // string names the model rather than a specific fault.
                alarmList.Add(new DCXAlarm(1, 1, 0, "ML1 Controller Alarm", "Controller Alarm # 1"));
                // From here the ML1 controller entries follow one pattern: the second argument is
                // 1, the third is 5, and the fifth string is "Controller Alarm # " followed by the
                // first argument. For example, 3 gives "Controller Alarm # 3". A new entry has to
                // repeat the same number in both the first argument and the label, or the two will
                // disagree.
                alarmList.Add(new DCXAlarm(3, 1, 5, "Loss of Superheat Control", "Controller Alarm # 3"));
                alarmList.Add(new DCXAlarm(4, 1, 5, "Remote Evaporator Failure", "Controller Alarm # 4"));
                alarmList.Add(new DCXAlarm(5, 1, 5, "Manual Defrost Switch failure", "Controller Alarm # 5"));
                alarmList.Add(new DCXAlarm(6, 1, 5, "Keypad or Keypad harness fail", "Controller Alarm # 6"));
                alarmList.Add(new DCXAlarm(7, 1, 5, "Fresh Air Vent Open-Fzn Spt", "Controller Alarm # 7"));
                // ML1 has no entry for code 8; the run goes from 7 to 9. T600, PT-437 and PT-382
                // do add 8, so the same numeric code exists for some models and not for others. A
                // search by code within one model's filtered list can therefore find nothing.
                alarmList.Add(new DCXAlarm(9, 1, 5, "Xtend Fresh O2 Sensor Invalid", "Controller Alarm # 9"));
                alarmList.Add(new DCXAlarm(10, 1, 5, "CO2 Sensor Failure", "Controller Alarm # 10"));
                alarmList.Add(new DCXAlarm(11, 1, 5, "Evaporator Motor1 IP Trip", "Controller Alarm # 11"));
                alarmList.Add(new DCXAlarm(12, 1, 5, "Evaporator Motor2 IP Trip", "Controller Alarm # 12"));
                alarmList.Add(new DCXAlarm(13, 1, 5, "Expansion Module", "Controller Alarm # 13"));
                alarmList.Add(new DCXAlarm(14, 1, 5, "Phase Seq Fail-Electronic", "Controller Alarm # 14"));
                alarmList.Add(new DCXAlarm(15, 1, 5, "Loss Cooling", "Controller Alarm # 15"));
                alarmList.Add(new DCXAlarm(16, 1, 5, "Compressor Current High", "Controller Alarm # 16"));
                alarmList.Add(new DCXAlarm(17, 1, 5, "Phase Seq Fail-Pressure", "Controller Alarm # 17"));
                alarmList.Add(new DCXAlarm(18, 1, 5, "Discharge Pressure High", "Controller Alarm # 18"));
                alarmList.Add(new DCXAlarm(19, 1, 5, "Discharge Temp High", "Controller Alarm # 19"));
                alarmList.Add(new DCXAlarm(20, 1, 5, "Control Fuse (24vac)", "Controller Alarm # 20"));
                alarmList.Add(new DCXAlarm(21, 1, 5, "Micro Fuse (18vac)", "Controller Alarm # 21"));
                alarmList.Add(new DCXAlarm(22, 1, 5, "Evap Fan Motor Safety", "Controller Alarm # 22"));
                // Code 23 does not carry the same text everywhere. ML1, UL and PT-462 label it
                // "KA2-KB10 Jumpr Disconnect", while T600, PT-437, PT-382 and the SystemDOC block
                // use "Loss of Phase B". A lookup by code alone across the unfiltered list returns
                // several entries with differing texts, so the region has to be chosen first.
                alarmList.Add(new DCXAlarm(23, 1, 5, "KA2-KB10 Jumpr Disconnect", "Controller Alarm # 23"));
                alarmList.Add(new DCXAlarm(24, 1, 5, "Compressor Motor Safety", "Controller Alarm # 24"));
                alarmList.Add(new DCXAlarm(25, 1, 5, "Condenser Motor Safety", "Controller Alarm # 25"));
                alarmList.Add(new DCXAlarm(26, 1, 5, "SRS,RRS,STS,RTS Failure", "Controller Alarm # 26"));
                // Code 27 is another per-region label. It reads "Probe Circuit Cal Failure" here,
                // in UL and in PT-462, "A/D Accuracy Failure" for T600, PT-437 and PT-382, and "A
                // to D Accuracy Failure" in SystemDOC.
                alarmList.Add(new DCXAlarm(27, 1, 5, "Probe Circuit Cal Failure", "Controller Alarm # 27"));
                alarmList.Add(new DCXAlarm(28, 1, 5, "Low Suction Pressure", "Controller Alarm # 28"));
                // Code 29 closes the low controller range for ML1. The next entries switch the
                // second argument to 2 for codes 30 to 49, and the controller range then resumes
                // at 50.
                alarmList.Add(new DCXAlarm(29, 1, 5, "Loss of Atmospheric Control", "Controller Alarm # 29"));
                #region CA
                // The CA block uses 2 as the second argument and "CA Alarm # " as the label
                // prefix, and covers every code from 30 to 49 in ML1, twenty entries in all. These
                // codes do not collide with controller codes in this region. Several texts,
                // though, are close to controller texts, such as "Control Fuse(24vac)" at 30
                // against "Control Fuse (24vac)" at 20, so the text is not a unique key.
                alarmList.Add(new DCXAlarm(30, 2, 5, "Control Fuse(24vac)", "CA Alarm # 30"));
                alarmList.Add(new DCXAlarm(31, 2, 5, "Control Fuse(18vac)", "CA Alarm # 31"));
                alarmList.Add(new DCXAlarm(32, 2, 5, "Air Compressor Safety", "CA Alarm # 32"));
                alarmList.Add(new DCXAlarm(33, 2, 5, "Heater Safety", "CA Alarm # 33"));
                alarmList.Add(new DCXAlarm(34, 2, 5, "Oxygen Sensor Failure", "CA Alarm # 34"));
                // "CO2 Sensor Failure" appears twice in ML1, as controller code 10 and as CA code
                // 35. Only the code and the second argument tell them apart.
                alarmList.Add(new DCXAlarm(35, 2, 5, "CO2 Sensor Failure", "CA Alarm # 35"));
                alarmList.Add(new DCXAlarm(36, 2, 5, "A/D Converter Failure", "CA Alarm # 36"));
                alarmList.Add(new DCXAlarm(37, 2, 5, "Communication Error", "CA Alarm # 37"));
                alarmList.Add(new DCXAlarm(38, 2, 5, "Heater Thermistor Failure", "CA Alarm # 38"));
                alarmList.Add(new DCXAlarm(39, 2, 5, "Oxygen Solenoid Failure", "CA Alarm # 39"));
                alarmList.Add(new DCXAlarm(40, 2, 5, "Heater Control Failure", "CA Alarm # 40"));
                alarmList.Add(new DCXAlarm(41, 2, 5, "O2 Gas Cal Failure", "CA Alarm # 41"));
                alarmList.Add(new DCXAlarm(42, 2, 5, "O2 Air Cal Failure", "CA Alarm # 42"));
                alarmList.Add(new DCXAlarm(43, 2, 5, "Alarm 43", "CA Alarm # 43"));
                alarmList.Add(new DCXAlarm(44, 2, 5, "Alarm 44", "CA Alarm # 44"));
                // "Alarm List Failure" and "Alarm List Full" recur under CA (45, 46), controller
                // (51, 52) and DataCoder (91, Full only). The same text therefore maps to several
                // codes even within one region.
                alarmList.Add(new DCXAlarm(45, 2, 5, "Alarm List Failure", "CA Alarm # 45"));
                alarmList.Add(new DCXAlarm(46, 2, 5, "Alarm List Full", "CA Alarm # 46"));
                alarmList.Add(new DCXAlarm(47, 2, 5, "Pressure Sensor Failure", "CA Alarm # 47"));
                alarmList.Add(new DCXAlarm(48, 2, 5, "O2 Sensor Voltage Failure", "CA Alarm # 48"));
                // Code 49 closes the CA block. Only ML1 and PT-462 carry it; UL stops its CA run
                // at 48.
                alarmList.Add(new DCXAlarm(49, 2, 5, "Drain Valve Test", "CA Alarm # 49"));
                #endregion

                // Controller entries resume at 50 and run without gaps to 69 for ML1, all with
                // second argument 1 and third argument 5.
                alarmList.Add(new DCXAlarm(50, 1, 5, "Fresh Air VPS Failure", "Controller Alarm # 50"));
                alarmList.Add(new DCXAlarm(51, 1, 5, "Alarm List Failure", "Controller Alarm # 51"));
                alarmList.Add(new DCXAlarm(52, 1, 5, "Alarm List Full", "Controller Alarm # 52"));
                // Code 53 is "Battery Pack Failure" here and in most regions. SystemDOC has no 53
                // and lists its battery pack entry under 253.
                alarmList.Add(new DCXAlarm(53, 1, 5, "Battery Pack Failure", "Controller Alarm # 53"));
                alarmList.Add(new DCXAlarm(54, 1, 5, "Primary Supply Failure", "Controller Alarm # 54"));
                alarmList.Add(new DCXAlarm(55, 1, 5, "DataCORDER Failure", "Controller Alarm # 55"));
                alarmList.Add(new DCXAlarm(56, 1, 5, "Primary Return Failure", "Controller Alarm # 56"));
                alarmList.Add(new DCXAlarm(57, 1, 5, "Ambient Sensor Failure", "Controller Alarm # 57"));
                alarmList.Add(new DCXAlarm(58, 1, 5, "Comp High Press Safety", "Controller Alarm # 58"));
                alarmList.Add(new DCXAlarm(59, 1, 5, "Heater Term Thermostat", "Controller Alarm # 59"));
                alarmList.Add(new DCXAlarm(60, 1, 5, "Def Temp Sensor Failure", "Controller Alarm # 60"));
                alarmList.Add(new DCXAlarm(61, 1, 5, "Heaters Failure", "Controller Alarm # 61"));
                alarmList.Add(new DCXAlarm(62, 1, 5, "High O2 Level", "Controller Alarm # 62"));
                alarmList.Add(new DCXAlarm(63, 1, 5, "Current Over Limit", "Controller Alarm # 63"));
                alarmList.Add(new DCXAlarm(64, 1, 5, "Discharge Temp Over Limit", "Controller Alarm # 64"));
                alarmList.Add(new DCXAlarm(65, 1, 5, "Disch Press Trans Failure", "Controller Alarm # 65"));
                alarmList.Add(new DCXAlarm(66, 1, 5, "Suct Press Trans Failure", "Controller Alarm # 66"));
                alarmList.Add(new DCXAlarm(67, 1, 5, "Humidity Sensor Failure", "Controller Alarm # 67"));
                alarmList.Add(new DCXAlarm(68, 1, 5, "Cond Press Trans Failure", "Controller Alarm # 68"));
                // Code 69 ends the ML1 controller run. UL stops at 67 and has neither 68 nor 69.
                alarmList.Add(new DCXAlarm(69, 1, 5, "Suct Temp Sensor Failure", "Controller Alarm # 69"));

                #region Datalogger Alarms
                // Codes 70, 71 and 72 are each added twice in a row. One copy has second argument
                // 0 and a "DataCoder Alarm" label, the other has 1 and a "Controller Alarm" label.
                // Within ML1 the code alone therefore does not pick a single entry: code 70 has
                // two matches, and only the second argument separates them. A first-match search
                // such as List.Find on code and region would return the DataCoder copy, because it
                // was added first.
                alarmList.Add(new DCXAlarm(70, 0, 5, "Recorder Supply Temp OOR", "DataCoder Alarm # 70"));
                alarmList.Add(new DCXAlarm(70, 1, 5, "Recorder Supply Temp OOR", "Controller Alarm # 70"));
                alarmList.Add(new DCXAlarm(71, 0, 5, "Recorder Return Temp OOR", "DataCoder Alarm # 71"));
                alarmList.Add(new DCXAlarm(71, 1, 5, "Recorder Return Temp OOR", "Controller Alarm # 71"));
                alarmList.Add(new DCXAlarm(72, 0, 5, "USDA1 Temp OOR", "DataCoder Alarm # 72"));
                // For code 72 the two copies also differ in text: the DataCoder entry says "USDA1
                // Temp OOR" and the controller entry says "Out Of Range".
                alarmList.Add(new DCXAlarm(72, 1, 5, "Out Of Range", "Controller Alarm # 72"));
                alarmList.Add(new DCXAlarm(73, 0, 5, "USDA2 Temp OOR", "DataCoder Alarm # 73"));
                // From 73 to 91 only DataCoder entries exist, each with second argument 0. None of
                // these codes has a controller twin.
                alarmList.Add(new DCXAlarm(74, 0, 5, "USDA3 Temp OOR", "DataCoder Alarm # 74"));
                alarmList.Add(new DCXAlarm(75, 0, 5, "Cargo Temp OOR", "DataCoder Alarm # 75"));
                alarmList.Add(new DCXAlarm(76, 0, 5, "Voltage Input 1", "DataCoder Alarm # 76"));
                alarmList.Add(new DCXAlarm(77, 0, 5, "Voltage Input 2", "DataCoder Alarm # 77"));
                alarmList.Add(new DCXAlarm(78, 0, 5, "Network Sensor1 OOR", "DataCoder Alarm # 78"));
                alarmList.Add(new DCXAlarm(79, 0, 5, "Network Sensor2 OOR", "DataCoder Alarm # 79"));
                alarmList.Add(new DCXAlarm(80, 0, 5, "Network Sensor3 OOR", "DataCoder Alarm # 80"));
                alarmList.Add(new DCXAlarm(81, 0, 5, "Network Sensor4 OOR", "DataCoder Alarm # 81"));
                alarmList.Add(new DCXAlarm(82, 0, 5, "Network Sensor5 OOR", "DataCoder Alarm # 82"));
                alarmList.Add(new DCXAlarm(83, 0, 5, "Network Sensor6 OOR", "DataCoder Alarm # 83"));
                alarmList.Add(new DCXAlarm(84, 0, 5, "Network Sensor7 OOR", "DataCoder Alarm # 84"));
                alarmList.Add(new DCXAlarm(85, 0, 5, "Network Sensor8 OOR", "DataCoder Alarm # 85"));
                // Codes 86 to 91 keep the same DataCoder pattern. Entry 91, "Alarm List Full", is
                // the third ML1 entry with that text, after CA 46 and controller 52.
                alarmList.Add(new DCXAlarm(86, 0, 5, "RTC Battery Low", "DataCoder Alarm # 86"));
                alarmList.Add(new DCXAlarm(87, 0, 5, "RTC Failure", "DataCoder Alarm # 87"));
                alarmList.Add(new DCXAlarm(88, 0, 5, "DataCORDER EEPROM Failure", "DataCoder Alarm # 88"));
                alarmList.Add(new DCXAlarm(89, 0, 5, "Flash Memory Error", "DataCoder Alarm # 89"));
                alarmList.Add(new DCXAlarm(90, 0, 5, "A/D Error", "DataCoder Alarm # 90"));
                alarmList.Add(new DCXAlarm(91, 0, 5, "Alarm List Full", "DataCoder Alarm # 91"));

                #endregion
                #endregion

                #region T600
                // T600 entries carry third argument 6. Compared with ML1, this block has no code 1
                // and no code 4, adds code 8, and has no CA entries with second argument 2. It
                // also ends with controller codes 94 to 96 after the DataCoder run. The low
                // controller run here is 3, then 5 to 29.
                alarmList.Add(new DCXAlarm(3, 1, 6, "Loss of Superheat Control", "Controller Alarm # 3"));
                alarmList.Add(new DCXAlarm(5, 1, 6, "Manual Defrost Switch failure", "Controller Alarm # 5"));
                alarmList.Add(new DCXAlarm(6, 1, 6, "Keypad or Keypad harness fail", "Controller Alarm # 6"));
                alarmList.Add(new DCXAlarm(7, 1, 6, "Fresh Air Vent Open-Fzn Spt", "Controller Alarm # 7"));
                // Code 8, "Compressor Press Ratio High", appears only in the T600, PT-437 and
                // PT-382 blocks. SystemDOC lists a similarly worded entry under 208.
                alarmList.Add(new DCXAlarm(8, 1, 6, "Compressor Press Ratio High", "Controller Alarm # 8"));
                alarmList.Add(new DCXAlarm(9, 1, 6, "Xtend Fresh O2 Sensor Invalid", "Controller Alarm # 9"));
                alarmList.Add(new DCXAlarm(10, 1, 6, "CO2 Sensor Failure", "Controller Alarm # 10"));
                alarmList.Add(new DCXAlarm(11, 1, 6, "Evaporator Motor1 IP Trip", "Controller Alarm # 11"));
                alarmList.Add(new DCXAlarm(12, 1, 6, "Evaporator Motor2 IP Trip", "Controller Alarm # 12"));
                alarmList.Add(new DCXAlarm(13, 1, 6, "Expansion Module", "Controller Alarm # 13"));
                alarmList.Add(new DCXAlarm(14, 1, 6, "Phase Seq Fail-Electronic", "Controller Alarm # 14"));
                alarmList.Add(new DCXAlarm(15, 1, 6, "Loss Cooling", "Controller Alarm # 15"));
                alarmList.Add(new DCXAlarm(16, 1, 6, "Compressor Current High", "Controller Alarm # 16"));
                alarmList.Add(new DCXAlarm(17, 1, 6, "Phase Seq Fail-Pressure", "Controller Alarm # 17"));
                alarmList.Add(new DCXAlarm(18, 1, 6, "Discharge Pressure High", "Controller Alarm # 18"));
                alarmList.Add(new DCXAlarm(19, 1, 6, "Discharge Temp High", "Controller Alarm # 19"));
                alarmList.Add(new DCXAlarm(20, 1, 6, "Control Fuse (24vac)", "Controller Alarm # 20"));
                alarmList.Add(new DCXAlarm(21, 1, 6, "Micro Fuse (18vac)", "Controller Alarm # 21"));
                alarmList.Add(new DCXAlarm(22, 1, 6, "Evap Fan Motor Safety", "Controller Alarm # 22"));
                // T600 uses "Loss of Phase B" for 23 where ML1 uses the jumper text, although the
                // numeric code is the same.
                alarmList.Add(new DCXAlarm(23, 1, 6, "Loss of Phase B", "Controller Alarm # 23"));
                alarmList.Add(new DCXAlarm(24, 1, 6, "Compressor Motor Safety", "Controller Alarm # 24"));
                alarmList.Add(new DCXAlarm(25, 1, 6, "Condenser Motor Safety", "Controller Alarm # 25"));
                alarmList.Add(new DCXAlarm(26, 1, 6, "SRS,RRS,STS,RTS Failure", "Controller Alarm # 26"));
                alarmList.Add(new DCXAlarm(27, 1, 6, "A/D Accuracy Failure", "Controller Alarm # 27"));
                alarmList.Add(new DCXAlarm(28, 1, 6, "Low Suction Pressure", "Controller Alarm # 28"));
                alarmList.Add(new DCXAlarm(29, 1, 6, "Loss of Atmospheric Control", "Controller Alarm # 29"));
                // With no CA block, the T600 list jumps from controller 29 straight to 50, so
                // codes 30 to 49 match nothing for this region.
                alarmList.Add(new DCXAlarm(50, 1, 6, "Fresh Air VPS Failure", "Controller Alarm # 50"));
                alarmList.Add(new DCXAlarm(51, 1, 6, "Alarm List Failure", "Controller Alarm # 51"));
                alarmList.Add(new DCXAlarm(52, 1, 6, "Alarm List Full", "Controller Alarm # 52"));
                alarmList.Add(new DCXAlarm(53, 1, 6, "Battery Pack Failure", "Controller Alarm # 53"));
                alarmList.Add(new DCXAlarm(54, 1, 6, "Primary Supply Failure", "Controller Alarm # 54"));
                alarmList.Add(new DCXAlarm(55, 1, 6, "DataCORDER Failure", "Controller Alarm # 55"));
                alarmList.Add(new DCXAlarm(56, 1, 6, "Primary Return Failure", "Controller Alarm # 56"));
                alarmList.Add(new DCXAlarm(57, 1, 6, "Ambient Sensor Failure", "Controller Alarm # 57"));
                alarmList.Add(new DCXAlarm(58, 1, 6, "Comp High Press Safety", "Controller Alarm # 58"));
                alarmList.Add(new DCXAlarm(59, 1, 6, "Heater Term Thermostat", "Controller Alarm # 59"));
                alarmList.Add(new DCXAlarm(60, 1, 6, "Def Temp Sensor Failure", "Controller Alarm # 60"));
                alarmList.Add(new DCXAlarm(61, 1, 6, "Heaters Failure", "Controller Alarm # 61"));
                alarmList.Add(new DCXAlarm(62, 1, 6, "High O2 Level", "Controller Alarm # 62"));
                alarmList.Add(new DCXAlarm(63, 1, 6, "Current Over Limit", "Controller Alarm # 63"));
                alarmList.Add(new DCXAlarm(64, 1, 6, "Discharge Temp Over Limit", "Controller Alarm # 64"));
                alarmList.Add(new DCXAlarm(65, 1, 6, "Disch Press Trans Failure", "Controller Alarm # 65"));
                alarmList.Add(new DCXAlarm(66, 1, 6, "Suct Press Trans Failure", "Controller Alarm # 66"));
                alarmList.Add(new DCXAlarm(67, 1, 6, "Humidity Sensor Failure", "Controller Alarm # 67"));
                alarmList.Add(new DCXAlarm(68, 1, 6, "Cond Press Trans Failure", "Controller Alarm # 68"));
                alarmList.Add(new DCXAlarm(69, 1, 6, "Suct Temp Sensor Failure", "Controller Alarm # 69"));

                #region Datalogger Alarms
                // The DataCoder run repeats the ML1 pattern exactly, including the paired 0 and 1
                // entries for 70, 71 and 72. Only the third argument changes, to 6.
                alarmList.Add(new DCXAlarm(70, 0, 6, "Recorder Supply Temp OOR", "DataCoder Alarm # 70"));
                alarmList.Add(new DCXAlarm(70, 1, 6, "Recorder Supply Temp OOR", "Controller Alarm # 70"));
                alarmList.Add(new DCXAlarm(71, 0, 6, "Recorder Return Temp OOR", "DataCoder Alarm # 71"));
                alarmList.Add(new DCXAlarm(71, 1, 6, "Recorder Return Temp OOR", "Controller Alarm # 71"));
                alarmList.Add(new DCXAlarm(72, 0, 6, "USDA1 Temp OOR", "DataCoder Alarm # 72"));
                alarmList.Add(new DCXAlarm(72, 1, 6, "Out Of Range", "Controller Alarm # 72"));
                alarmList.Add(new DCXAlarm(73, 0, 6, "USDA2 Temp OOR", "DataCoder Alarm # 73"));
                alarmList.Add(new DCXAlarm(74, 0, 6, "USDA3 Temp OOR", "DataCoder Alarm # 74"));
                alarmList.Add(new DCXAlarm(75, 0, 6, "Cargo Temp OOR", "DataCoder Alarm # 75"));
                alarmList.Add(new DCXAlarm(76, 0, 6, "Voltage Input 1", "DataCoder Alarm # 76"));
                alarmList.Add(new DCXAlarm(77, 0, 6, "Voltage Input 2", "DataCoder Alarm # 77"));
                alarmList.Add(new DCXAlarm(78, 0, 6, "Network Sensor1 OOR", "DataCoder Alarm # 78"));
                alarmList.Add(new DCXAlarm(79, 0, 6, "Network Sensor2 OOR", "DataCoder Alarm # 79"));
                alarmList.Add(new DCXAlarm(80, 0, 6, "Network Sensor3 OOR", "DataCoder Alarm # 80"));
                alarmList.Add(new DCXAlarm(81, 0, 6, "Network Sensor4 OOR", "DataCoder Alarm # 81"));
                alarmList.Add(new DCXAlarm(82, 0, 6, "Network Sensor5 OOR", "DataCoder Alarm # 82"));
                alarmList.Add(new DCXAlarm(83, 0, 6, "Network Sensor6 OOR", "DataCoder Alarm # 83"));
                alarmList.Add(new DCXAlarm(84, 0, 6, "Network Sensor7 OOR", "DataCoder Alarm # 84"));
                alarmList.Add(new DCXAlarm(85, 0, 6, "Network Sensor8 OOR", "DataCoder Alarm # 85"));
                alarmList.Add(new DCXAlarm(86, 0, 6, "RTC Battery Low", "DataCoder Alarm # 86"));
                alarmList.Add(new DCXAlarm(87, 0, 6, "RTC Failure", "DataCoder Alarm # 87"));
                alarmList.Add(new DCXAlarm(88, 0, 6, "DataCORDER EEPROM Failure", "DataCoder Alarm # 88"));
                alarmList.Add(new DCXAlarm(89, 0, 6, "Flash Memory Error", "DataCoder Alarm # 89"));
                alarmList.Add(new DCXAlarm(90, 0, 6, "A/D Error", "DataCoder Alarm # 90"));
                alarmList.Add(new DCXAlarm(91, 0, 6, "Alarm List Full", "DataCoder Alarm # 91"));
                #endregion

                // Codes 94 to 96 exist for T600, PT-437 and PT-382. ML1, UL and PT-462 stop at 91,
                // and PT-382 alone also has 92 and 93.
                alarmList.Add(new DCXAlarm(94, 1, 6, "VFD Trip Alarm", "Controller Alarm # 94"));
                alarmList.Add(new DCXAlarm(95, 1, 6, "Gas Cooler Outlet Temp", "Controller Alarm # 95"));
                alarmList.Add(new DCXAlarm(96, 1, 6, "Scrubber Rotation Failure", "Controller Alarm # 96"));
                #endregion

                #region UL

                // UL entries carry third argument 7 and cover fewer controller codes than the
                // other regions. Controller codes start at 20, stop at 27 before the CA block, and
                // resume from 51 to 67. UL therefore has no entry for codes 3 to 19, 28, 29, 50,
                // 68 or 69.
                alarmList.Add(new DCXAlarm(20, 1, 7, "Control Fuse (24vac)", "Controller Alarm # 20"));
                alarmList.Add(new DCXAlarm(21, 1, 7, "Micro Fuse (18vac)", "Controller Alarm # 21"));
                alarmList.Add(new DCXAlarm(22, 1, 7, "Evap Fan Motor Safety", "Controller Alarm # 22"));
                alarmList.Add(new DCXAlarm(23, 1, 7, "KA2-KB10 Jumpr Disconnect", "Controller Alarm # 23"));
                alarmList.Add(new DCXAlarm(24, 1, 7, "Compressor Motor Safety", "Controller Alarm # 24"));
                alarmList.Add(new DCXAlarm(25, 1, 7, "Condensor Motor Safety", "Controller Alarm # 25"));
                alarmList.Add(new DCXAlarm(26, 1, 7, "SRS,RRS,STS,RTS Failure", "Controller Alarm # 26"));
                alarmList.Add(new DCXAlarm(27, 1, 7, "Probe Circuit Cal Failure", "Controller Alarm # 27"));
                #region CA
                // The UL CA block uses second argument 2 as ML1 does, but skips 43, 44 and 49.
                // Codes 30 to 42 and 45 to 48 are present.
                alarmList.Add(new DCXAlarm(30, 2, 7, "Control Fuse(24vac)", "CA Alarm # 30"));
                alarmList.Add(new DCXAlarm(31, 2, 7, "Control Fuse(18vac)", "CA Alarm # 31"));
                alarmList.Add(new DCXAlarm(32, 2, 7, "Air Compressor Safety", "CA Alarm # 32"));
                alarmList.Add(new DCXAlarm(33, 2, 7, "Heater Safety", "CA Alarm # 33"));
                alarmList.Add(new DCXAlarm(34, 2, 7, "Oxygen Sensor Failure", "CA Alarm # 34"));
                alarmList.Add(new DCXAlarm(35, 2, 7, "CO2 Sensor Failure", "CA Alarm # 35"));
                alarmList.Add(new DCXAlarm(36, 2, 7, "A/D Converter Failure", "CA Alarm # 36"));
                alarmList.Add(new DCXAlarm(37, 2, 7, "Communication Error", "CA Alarm # 37"));
                alarmList.Add(new DCXAlarm(38, 2, 7, "Heater Thermistor Failure", "CA Alarm # 38"));
                alarmList.Add(new DCXAlarm(39, 2, 7, "Oxygen Solenoid Failure", "CA Alarm # 39"));
                alarmList.Add(new DCXAlarm(40, 2, 7, "Heater Control Failure", "CA Alarm # 40"));
                alarmList.Add(new DCXAlarm(41, 2, 7, "O2 Gas Cal Failure", "CA Alarm # 41"));
                alarmList.Add(new DCXAlarm(42, 2, 7, "O2 Air Cal Failure", "CA Alarm # 42"));
                alarmList.Add(new DCXAlarm(45, 2, 7, "Alarm List Failure", "CA Alarm # 45"));
                alarmList.Add(new DCXAlarm(46, 2, 7, "Alarm List Full", "CA Alarm # 46"));
                alarmList.Add(new DCXAlarm(47, 2, 7, "Pressure Sensor Failure", "CA Alarm # 47"));
                alarmList.Add(new DCXAlarm(48, 2, 7, "O2 Sensor Voltage Failure", "CA Alarm # 48"));
                #endregion

                // Controller codes resume at 51, not 50, and end at 67.
                alarmList.Add(new DCXAlarm(51, 1, 7, "Alarm List Failure", "Controller Alarm # 51"));
                alarmList.Add(new DCXAlarm(52, 1, 7, "Alarm List Full", "Controller Alarm # 52"));
                // UL's text for 53 is "Nicad Batt Pack Failure". It is the only region where 53
                // differs from "Battery Pack Failure".
                alarmList.Add(new DCXAlarm(53, 1, 7, "Nicad Batt Pack Failure", "Controller Alarm # 53"));
                alarmList.Add(new DCXAlarm(54, 1, 7, "Primary Supply Failure", "Controller Alarm # 54"));
                alarmList.Add(new DCXAlarm(55, 1, 7, "DataCORDER Failure", "Controller Alarm # 55"));
                alarmList.Add(new DCXAlarm(56, 1, 7, "Primary Return Failure", "Controller Alarm # 56"));
                alarmList.Add(new DCXAlarm(57, 1, 7, "Ambient Sensor Failure", "Controller Alarm # 57"));
                alarmList.Add(new DCXAlarm(58, 1, 7, "Comp High Press Safety", "Controller Alarm # 58"));
                alarmList.Add(new DCXAlarm(59, 1, 7, "Heater Term Thermostat", "Controller Alarm # 59"));
                alarmList.Add(new DCXAlarm(60, 1, 7, "Def Temp Sensor Failure", "Controller Alarm # 60"));
                alarmList.Add(new DCXAlarm(61, 1, 7, "Heaters Failure", "Controller Alarm # 61"));
                alarmList.Add(new DCXAlarm(62, 1, 7, "High O2 Level", "Controller Alarm # 62"));
                alarmList.Add(new DCXAlarm(63, 1, 7, "Current Over Limit", "Controller Alarm # 63"));
                alarmList.Add(new DCXAlarm(64, 1, 7, "Discharge Temp Over Limit", "Controller Alarm # 64"));
                alarmList.Add(new DCXAlarm(65, 1, 7, "Disch Press Trans Failure", "Controller Alarm # 65"));
                alarmList.Add(new DCXAlarm(66, 1, 7, "Suct Press Trans Failure", "Controller Alarm # 66"));
                alarmList.Add(new DCXAlarm(67, 1, 7, "Humidity Sensor Failure", "Controller Alarm # 67"));

                #region Datalogger Alarms
                // UL's DataCoder run has only entries with second argument 0. Codes 70, 71 and 72
                // are not doubled with controller copies here, so within UL each code from 70 to
                // 91 matches exactly one entry.
                alarmList.Add(new DCXAlarm(70, 0, 7, "Recorder Supply Temp OOR", "DataCoder Alarm # 70"));
                alarmList.Add(new DCXAlarm(71, 0, 7, "Recorder Return Temp OOR", "DataCoder Alarm # 71"));
                alarmList.Add(new DCXAlarm(72, 0, 7, "USDA1 Temp OOR", "DataCoder Alarm # 72"));
                alarmList.Add(new DCXAlarm(73, 0, 7, "USDA2 Temp OOR", "DataCoder Alarm # 73"));
                alarmList.Add(new DCXAlarm(74, 0, 7, "USDA3 Temp OOR", "DataCoder Alarm # 74"));
                alarmList.Add(new DCXAlarm(75, 0, 7, "Cargo Temp OOR", "DataCoder Alarm # 75"));
                alarmList.Add(new DCXAlarm(76, 0, 7, "Voltage Input 1", "DataCoder Alarm # 76"));
                alarmList.Add(new DCXAlarm(77, 0, 7, "Voltage Input 2", "DataCoder Alarm # 77"));
                alarmList.Add(new DCXAlarm(78, 0, 7, "Network Sensor1 OOR", "DataCoder Alarm # 78"));
                alarmList.Add(new DCXAlarm(79, 0, 7, "Network Sensor2 OOR", "DataCoder Alarm # 79"));
                alarmList.Add(new DCXAlarm(80, 0, 7, "Network Sensor3 OOR", "DataCoder Alarm # 80"));
                alarmList.Add(new DCXAlarm(81, 0, 7, "Network Sensor4 OOR", "DataCoder Alarm # 81"));
                alarmList.Add(new DCXAlarm(82, 0, 7, "Network Sensor5 OOR", "DataCoder Alarm # 82"));
                alarmList.Add(new DCXAlarm(83, 0, 7, "Network Sensor6 OOR", "DataCoder Alarm # 83"));
                alarmList.Add(new DCXAlarm(84, 0, 7, "Network Sensor7 OOR", "DataCoder Alarm # 84"));
                alarmList.Add(new DCXAlarm(85, 0, 7, "Network Sensor8 OOR", "DataCoder Alarm # 85"));
                alarmList.Add(new DCXAlarm(86, 0, 7, "RTC Battery Low", "DataCoder Alarm # 86"));
                alarmList.Add(new DCXAlarm(87, 0, 7, "RTC Failure", "DataCoder Alarm # 87"));
                alarmList.Add(new DCXAlarm(88, 0, 7, "DataCORDER EEPROM Failure", "DataCoder Alarm # 88"));
                alarmList.Add(new DCXAlarm(89, 0, 7, "Flash Memory Error", "DataCoder Alarm # 89"));
                alarmList.Add(new DCXAlarm(90, 0, 7, "A/D Error", "DataCoder Alarm # 90"));
                alarmList.Add(new DCXAlarm(91, 0, 7, "Alarm List Full", "DataCoder Alarm # 91"));
                #endregion
                #endregion

                #region PT-462
                // PT-462 entries carry third argument 10 and repeat the ML1 block code for code,
                // with the same texts, except that there is no code 1 entry. The block holds 3, 4,
                // 5 to 7, 9 to 29, the full CA run from 30 to 49, controller codes 50 to 69 and
                // the doubled DataCoder run.
                alarmList.Add(new DCXAlarm(3, 1, 10, "Loss of Superheat Control", "Controller Alarm # 3"));
                alarmList.Add(new DCXAlarm(4, 1, 10, "Remote Evaporator Failure", "Controller Alarm # 4"));
                alarmList.Add(new DCXAlarm(5, 1, 10, "Manual Defrost Switch failure", "Controller Alarm # 5"));
                alarmList.Add(new DCXAlarm(6, 1, 10, "Keypad or Keypad harness fail", "Controller Alarm # 6"));
                alarmList.Add(new DCXAlarm(7, 1, 10, "Fresh Air Vent Open-Fzn Spt", "Controller Alarm # 7"));
                alarmList.Add(new DCXAlarm(9, 1, 10, "Xtend Fresh O2 Sensor Invalid", "Controller Alarm # 9"));
                alarmList.Add(new DCXAlarm(10, 1, 10, "CO2 Sensor Failure", "Controller Alarm # 10"));
                alarmList.Add(new DCXAlarm(11, 1, 10, "Evaporator Motor1 IP Trip", "Controller Alarm # 11"));
                alarmList.Add(new DCXAlarm(12, 1, 10, "Evaporator Motor2 IP Trip", "Controller Alarm # 12"));
                alarmList.Add(new DCXAlarm(13, 1, 10, "Expansion Module", "Controller Alarm # 13"));
                alarmList.Add(new DCXAlarm(14, 1, 10, "Phase Seq Fail-Electronic", "Controller Alarm # 14"));
                alarmList.Add(new DCXAlarm(15, 1, 10, "Loss Cooling", "Controller Alarm # 15"));
                alarmList.Add(new DCXAlarm(16, 1, 10, "Compressor Current High", "Controller Alarm # 16"));
                alarmList.Add(new DCXAlarm(17, 1, 10, "Phase Seq Fail-Pressure", "Controller Alarm # 17"));
                alarmList.Add(new DCXAlarm(18, 1, 10, "Discharge Pressure High", "Controller Alarm # 18"));
                alarmList.Add(new DCXAlarm(19, 1, 10, "Discharge Temp High", "Controller Alarm # 19"));
                alarmList.Add(new DCXAlarm(20, 1, 10, "Control Fuse (24vac)", "Controller Alarm # 20"));
                alarmList.Add(new DCXAlarm(21, 1, 10, "Micro Fuse (18vac)", "Controller Alarm # 21"));
                alarmList.Add(new DCXAlarm(22, 1, 10, "Evap Fan Motor Safety", "Controller Alarm # 22"));
                alarmList.Add(new DCXAlarm(23, 1, 10, "KA2-KB10 Jumpr Disconnect", "Controller Alarm # 23"));
                alarmList.Add(new DCXAlarm(24, 1, 10, "Compressor Motor Safety", "Controller Alarm # 24"));
                alarmList.Add(new DCXAlarm(25, 1, 10, "Condenser Motor Safety", "Controller Alarm # 25"));
                alarmList.Add(new DCXAlarm(26, 1, 10, "SRS,RRS,STS,RTS Failure", "Controller Alarm # 26"));
                alarmList.Add(new DCXAlarm(27, 1, 10, "Probe Circuit Cal Failure", "Controller Alarm # 27"));
                alarmList.Add(new DCXAlarm(28, 1, 10, "Low Suction Pressure", "Controller Alarm # 28"));
                alarmList.Add(new DCXAlarm(29, 1, 10, "Loss of Atmospheric Control", "Controller Alarm # 29"));
                #region CA
                // The PT-462 CA block matches ML1's: all twenty codes from 30 to 49, with second
                // argument 2.
                alarmList.Add(new DCXAlarm(30, 2, 10, "Control Fuse(24vac)", "CA Alarm # 30"));
                alarmList.Add(new DCXAlarm(31, 2, 10, "Control Fuse(18vac)", "CA Alarm # 31"));
                alarmList.Add(new DCXAlarm(32, 2, 10, "Air Compressor Safety", "CA Alarm # 32"));
                alarmList.Add(new DCXAlarm(33, 2, 10, "Heater Safety", "CA Alarm # 33"));
                alarmList.Add(new DCXAlarm(34, 2, 10, "Oxygen Sensor Failure", "CA Alarm # 34"));
                alarmList.Add(new DCXAlarm(35, 2, 10, "CO2 Sensor Failure", "CA Alarm # 35"));
                alarmList.Add(new DCXAlarm(36, 2, 10, "A/D Converter Failure", "CA Alarm # 36"));
                alarmList.Add(new DCXAlarm(37, 2, 10, "Communication Error", "CA Alarm # 37"));
                alarmList.Add(new DCXAlarm(38, 2, 10, "Heater Thermistor Failure", "CA Alarm # 38"));
                alarmList.Add(new DCXAlarm(39, 2, 10, "Oxygen Solenoid Failure", "CA Alarm # 39"));
                alarmList.Add(new DCXAlarm(40, 2, 10, "Heater Control Failure", "CA Alarm # 40"));
                alarmList.Add(new DCXAlarm(41, 2, 10, "O2 Gas Cal Failure", "CA Alarm # 41"));
                alarmList.Add(new DCXAlarm(42, 2, 10, "O2 Air Cal Failure", "CA Alarm # 42"));
                alarmList.Add(new DCXAlarm(43, 2, 10, "Alarm 43", "CA Alarm # 43"));
                alarmList.Add(new DCXAlarm(44, 2, 10, "Alarm 44", "CA Alarm # 44"));
                alarmList.Add(new DCXAlarm(45, 2, 10, "Alarm List Failure", "CA Alarm # 45"));
                alarmList.Add(new DCXAlarm(46, 2, 10, "Alarm List Full", "CA Alarm # 46"));
                alarmList.Add(new DCXAlarm(47, 2, 10, "Pressure Sensor Failure", "CA Alarm # 47"));
                alarmList.Add(new DCXAlarm(48, 2, 10, "O2 Sensor Voltage Failure", "CA Alarm # 48"));
                alarmList.Add(new DCXAlarm(49, 2, 10, "Drain Valve Test", "CA Alarm # 49"));
                #endregion

                alarmList.Add(new DCXAlarm(50, 1, 10, "Fresh Air VPS Failure", "Controller Alarm # 50"));
                alarmList.Add(new DCXAlarm(51, 1, 10, "Alarm List Failure", "Controller Alarm # 51"));
                alarmList.Add(new DCXAlarm(52, 1, 10, "Alarm List Full", "Controller Alarm # 52"));
                alarmList.Add(new DCXAlarm(53, 1, 10, "Battery Pack Failure", "Controller Alarm # 53"));
                alarmList.Add(new DCXAlarm(54, 1, 10, "Primary Supply Failure", "Controller Alarm # 54"));
                alarmList.Add(new DCXAlarm(55, 1, 10, "DataCORDER Failure", "Controller Alarm # 55"));
                alarmList.Add(new DCXAlarm(56, 1, 10, "Primary Return Failure", "Controller Alarm # 56"));
                alarmList.Add(new DCXAlarm(57, 1, 10, "Ambient Sensor Failure", "Controller Alarm # 57"));
                alarmList.Add(new DCXAlarm(58, 1, 10, "Comp High Press Safety", "Controller Alarm # 58"));
                alarmList.Add(new DCXAlarm(59, 1, 10, "Heater Term Thermostat", "Controller Alarm # 59"));
                alarmList.Add(new DCXAlarm(60, 1, 10, "Def Temp Sensor Failure", "Controller Alarm # 60"));
                alarmList.Add(new DCXAlarm(61, 1, 10, "Heaters Failure", "Controller Alarm # 61"));
                alarmList.Add(new DCXAlarm(62, 1, 10, "High O2 Level", "Controller Alarm # 62"));
                alarmList.Add(new DCXAlarm(63, 1, 10, "Current Over Limit", "Controller Alarm # 63"));
                alarmList.Add(new DCXAlarm(64, 1, 10, "Discharge Temp Over Limit", "Controller Alarm # 64"));
                alarmList.Add(new DCXAlarm(65, 1, 10, "Disch Press Trans Failure", "Controller Alarm # 65"));
                alarmList.Add(new DCXAlarm(66, 1, 10, "Suct Press Trans Failure", "Controller Alarm # 66"));
                alarmList.Add(new DCXAlarm(67, 1, 10, "Humidity Sensor Failure", "Controller Alarm # 67"));
                alarmList.Add(new DCXAlarm(68, 1, 10, "Cond Press Trans Failure", "Controller Alarm # 68"));
                alarmList.Add(new DCXAlarm(69, 1, 10, "Suct Temp Sensor Failure", "Controller Alarm # 69"));

                #region Datalogger Alarms
                // Codes 70 to 72 are doubled here as in ML1, so the second argument is needed to
                // pick one.
                alarmList.Add(new DCXAlarm(70, 0, 10, "Recorder Supply Temp OOR", "DataCoder Alarm # 70"));
                alarmList.Add(new DCXAlarm(70, 1, 10, "Recorder Supply Temp OOR", "Controller Alarm # 70"));
                alarmList.Add(new DCXAlarm(71, 0, 10, "Recorder Return Temp OOR", "DataCoder Alarm # 71"));
                alarmList.Add(new DCXAlarm(71, 1, 10, "Recorder Return Temp OOR", "Controller Alarm # 71"));
                alarmList.Add(new DCXAlarm(72, 0, 10, "USDA1 Temp OOR", "DataCoder Alarm # 72"));
                alarmList.Add(new DCXAlarm(72, 1, 10, "Out Of Range", "Controller Alarm # 72"));
                alarmList.Add(new DCXAlarm(73, 0, 10, "USDA2 Temp OOR", "DataCoder Alarm # 73"));
                alarmList.Add(new DCXAlarm(74, 0, 10, "USDA3 Temp OOR", "DataCoder Alarm # 74"));
                alarmList.Add(new DCXAlarm(75, 0, 10, "Cargo Temp OOR", "DataCoder Alarm # 75"));
                alarmList.Add(new DCXAlarm(76, 0, 10, "Voltage Input 1", "DataCoder Alarm # 76"));
                alarmList.Add(new DCXAlarm(77, 0, 10, "Voltage Input 2", "DataCoder Alarm # 77"));
                alarmList.Add(new DCXAlarm(78, 0, 10, "Network Sensor1 OOR", "DataCoder Alarm # 78"));
                alarmList.Add(new DCXAlarm(79, 0, 10, "Network Sensor2 OOR", "DataCoder Alarm # 79"));
                alarmList.Add(new DCXAlarm(80, 0, 10, "Network Sensor3 OOR", "DataCoder Alarm # 80"));
                alarmList.Add(new DCXAlarm(81, 0, 10, "Network Sensor4 OOR", "DataCoder Alarm # 81"));
                alarmList.Add(new DCXAlarm(82, 0, 10, "Network Sensor5 OOR", "DataCoder Alarm # 82"));
                alarmList.Add(new DCXAlarm(83, 0, 10, "Network Sensor6 OOR", "DataCoder Alarm # 83"));
                alarmList.Add(new DCXAlarm(84, 0, 10, "Network Sensor7 OOR", "DataCoder Alarm # 84"));
                alarmList.Add(new DCXAlarm(85, 0, 10, "Network Sensor8 OOR", "DataCoder Alarm # 85"));
                alarmList.Add(new DCXAlarm(86, 0, 10, "RTC Battery Low", "DataCoder Alarm # 86"));
                alarmList.Add(new DCXAlarm(87, 0, 10, "RTC Failure", "DataCoder Alarm # 87"));
                alarmList.Add(new DCXAlarm(88, 0, 10, "DataCORDER EEPROM Failure", "DataCoder Alarm # 88"));
                alarmList.Add(new DCXAlarm(89, 0, 10, "Flash Memory Error", "DataCoder Alarm # 89"));
                alarmList.Add(new DCXAlarm(90, 0, 10, "A/D Error", "DataCoder Alarm # 90"));
                alarmList.Add(new DCXAlarm(91, 0, 10, "Alarm List Full", "DataCoder Alarm # 91"));
                #endregion
                #endregion

                #region PT-437
                // PT-437 entries carry third argument 11 and match the T600 block code for code.
                // There is no 1 or 4, code 8 is present, there are no CA entries, and controller
                // codes 94 to 96 come at the end.
                alarmList.Add(new DCXAlarm(3, 1, 11, "Loss of Superheat Control", "Controller Alarm # 3"));
                alarmList.Add(new DCXAlarm(5, 1, 11, "Manual Defrost Switch failure", "Controller Alarm # 5"));
                alarmList.Add(new DCXAlarm(6, 1, 11, "Keypad or Keypad harness fail", "Controller Alarm # 6"));
                alarmList.Add(new DCXAlarm(7, 1, 11, "Fresh Air Vent Open-Fzn Spt", "Controller Alarm # 7"));
                alarmList.Add(new DCXAlarm(8, 1, 11, "Compressor Press Ratio High", "Controller Alarm # 8"));
                alarmList.Add(new DCXAlarm(9, 1, 11, "Xtend Fresh O2 Sensor Invalid", "Controller Alarm # 9"));
                alarmList.Add(new DCXAlarm(10, 1, 11, "CO2 Sensor Failure", "Controller Alarm # 10"));
                alarmList.Add(new DCXAlarm(11, 1, 11, "Evaporator Motor1 IP Trip", "Controller Alarm # 11"));
                alarmList.Add(new DCXAlarm(12, 1, 11, "Evaporator Motor2 IP Trip", "Controller Alarm # 12"));
                alarmList.Add(new DCXAlarm(13, 1, 11, "Expansion Module", "Controller Alarm # 13"));
                alarmList.Add(new DCXAlarm(14, 1, 11, "Phase Seq Fail-Electronic", "Controller Alarm # 14"));
                alarmList.Add(new DCXAlarm(15, 1, 11, "Loss Cooling", "Controller Alarm # 15"));
                alarmList.Add(new DCXAlarm(16, 1, 11, "Compressor Current High", "Controller Alarm # 16"));
                alarmList.Add(new DCXAlarm(17, 1, 11, "Phase Seq Fail-Pressure", "Controller Alarm # 17"));
                alarmList.Add(new DCXAlarm(18, 1, 11, "Discharge Pressure High", "Controller Alarm # 18"));
                alarmList.Add(new DCXAlarm(19, 1, 11, "Discharge Temp High", "Controller Alarm # 19"));
                alarmList.Add(new DCXAlarm(20, 1, 11, "Control Fuse (24vac)", "Controller Alarm # 20"));
                alarmList.Add(new DCXAlarm(21, 1, 11, "Micro Fuse (18vac)", "Controller Alarm # 21"));
                alarmList.Add(new DCXAlarm(22, 1, 11, "Evap Fan Motor Safety", "Controller Alarm # 22"));
                alarmList.Add(new DCXAlarm(23, 1, 11, "Loss of Phase B", "Controller Alarm # 23"));
                alarmList.Add(new DCXAlarm(24, 1, 11, "Compressor Motor Safety", "Controller Alarm # 24"));
                alarmList.Add(new DCXAlarm(25, 1, 11, "Condenser Motor Safety", "Controller Alarm # 25"));
                alarmList.Add(new DCXAlarm(26, 1, 11, "SRS,RRS,STS,RTS Failure", "Controller Alarm # 26"));
                alarmList.Add(new DCXAlarm(27, 1, 11, "A/D Accuracy Failure", "Controller Alarm # 27"));
                alarmList.Add(new DCXAlarm(28, 1, 11, "Low Suction Pressure", "Controller Alarm # 28"));
                alarmList.Add(new DCXAlarm(29, 1, 11, "Loss of Atmospheric Control", "Controller Alarm # 29"));
                alarmList.Add(new DCXAlarm(50, 1, 11, "Fresh Air VPS Failure", "Controller Alarm # 50"));
                alarmList.Add(new DCXAlarm(51, 1, 11, "Alarm List Failure", "Controller Alarm # 51"));
                alarmList.Add(new DCXAlarm(52, 1, 11, "Alarm List Full", "Controller Alarm # 52"));
                alarmList.Add(new DCXAlarm(53, 1, 11, "Battery Pack Failure", "Controller Alarm # 53"));
                alarmList.Add(new DCXAlarm(54, 1, 11, "Primary Supply Failure", "Controller Alarm # 54"));
                alarmList.Add(new DCXAlarm(55, 1, 11, "DataCORDER Failure", "Controller Alarm # 55"));
                alarmList.Add(new DCXAlarm(56, 1, 11, "Primary Return Failure", "Controller Alarm # 56"));
                alarmList.Add(new DCXAlarm(57, 1, 11, "Ambient Sensor Failure", "Controller Alarm # 57"));
                alarmList.Add(new DCXAlarm(58, 1, 11, "Comp High Press Safety", "Controller Alarm # 58"));
                alarmList.Add(new DCXAlarm(59, 1, 11, "Heater Term Thermostat", "Controller Alarm # 59"));
                alarmList.Add(new DCXAlarm(60, 1, 11, "Def Temp Sensor Failure", "Controller Alarm # 60"));
                alarmList.Add(new DCXAlarm(61, 1, 11, "Heaters Failure", "Controller Alarm # 61"));
                alarmList.Add(new DCXAlarm(62, 1, 11, "High O2 Level", "Controller Alarm # 62"));
                alarmList.Add(new DCXAlarm(63, 1, 11, "Current Over Limit", "Controller Alarm # 63"));
                alarmList.Add(new DCXAlarm(64, 1, 11, "Discharge Temp Over Limit", "Controller Alarm # 64"));
                alarmList.Add(new DCXAlarm(65, 1, 11, "Disch Press Trans Failure", "Controller Alarm # 65"));
                alarmList.Add(new DCXAlarm(66, 1, 11, "Suct Press Trans Failure", "Controller Alarm # 66"));
                alarmList.Add(new DCXAlarm(67, 1, 11, "Humidity Sensor Failure", "Controller Alarm # 67"));
                alarmList.Add(new DCXAlarm(68, 1, 11, "Cond Press Trans Failure", "Controller Alarm # 68"));
                alarmList.Add(new DCXAlarm(69, 1, 11, "Suct Temp Sensor Failure", "Controller Alarm # 69"));

                #region Datalogger Alarms
                alarmList.Add(new DCXAlarm(70, 0, 11, "Recorder Supply Temp OOR", "DataCoder Alarm # 70"));
                alarmList.Add(new DCXAlarm(70, 1, 11, "Recorder Supply Temp OOR", "Controller Alarm # 70"));
                alarmList.Add(new DCXAlarm(71, 0, 11, "Recorder Return Temp OOR", "DataCoder Alarm # 71"));
                alarmList.Add(new DCXAlarm(71, 1, 11, "Recorder Return Temp OOR", "Controller Alarm # 71"));
                alarmList.Add(new DCXAlarm(72, 0, 11, "USDA1 Temp OOR", "DataCoder Alarm # 72"));
                alarmList.Add(new DCXAlarm(72, 1, 11, "Out Of Range", "Controller Alarm # 72"));
                alarmList.Add(new DCXAlarm(73, 0, 11, "USDA2 Temp OOR", "DataCoder Alarm # 73"));
                alarmList.Add(new DCXAlarm(74, 0, 11, "USDA3 Temp OOR", "DataCoder Alarm # 74"));
                alarmList.Add(new DCXAlarm(75, 0, 11, "Cargo Temp OOR", "DataCoder Alarm # 75"));
                alarmList.Add(new DCXAlarm(76, 0, 11, "Voltage Input 1", "DataCoder Alarm # 76"));
                alarmList.Add(new DCXAlarm(77, 0, 11, "Voltage Input 2", "DataCoder Alarm # 77"));
                alarmList.Add(new DCXAlarm(78, 0, 11, "Network Sensor1 OOR", "DataCoder Alarm # 78"));
                alarmList.Add(new DCXAlarm(79, 0, 11, "Network Sensor2 OOR", "DataCoder Alarm # 79"));
                alarmList.Add(new DCXAlarm(80, 0, 11, "Network Sensor3 OOR", "DataCoder Alarm # 80"));
                alarmList.Add(new DCXAlarm(81, 0, 11, "Network Sensor4 OOR", "DataCoder Alarm # 81"));
                alarmList.Add(new DCXAlarm(82, 0, 11, "Network Sensor5 OOR", "DataCoder Alarm # 82"));
                alarmList.Add(new DCXAlarm(83, 0, 11, "Network Sensor6 OOR", "DataCoder Alarm # 83"));
                alarmList.Add(new DCXAlarm(84, 0, 11, "Network Sensor7 OOR", "DataCoder Alarm # 84"));
                alarmList.Add(new DCXAlarm(85, 0, 11, "Network Sensor8 OOR", "DataCoder Alarm # 85"));
                alarmList.Add(new DCXAlarm(86, 0, 11, "RTC Battery Low", "DataCoder Alarm # 86"));
                alarmList.Add(new DCXAlarm(87, 0, 11, "RTC Failure", "DataCoder Alarm # 87"));
                alarmList.Add(new DCXAlarm(88, 0, 11, "DataCORDER EEPROM Failure", "DataCoder Alarm # 88"));
                alarmList.Add(new DCXAlarm(89, 0, 11, "Flash Memory Error", "DataCoder Alarm # 89"));
                alarmList.Add(new DCXAlarm(90, 0, 11, "A/D Error", "DataCoder Alarm # 90"));
                alarmList.Add(new DCXAlarm(91, 0, 11, "Alarm List Full", "DataCoder Alarm # 91"));
                #endregion

                // These three entries close the PT-437 region. Their labels match the T600 ones
                // for the same codes.
                alarmList.Add(new DCXAlarm(94, 1, 11, "VFD Trip Alarm", "Controller Alarm # 94"));
                alarmList.Add(new DCXAlarm(95, 1, 11, "Gas Cooler Outlet Temp", "Controller Alarm # 95"));
                alarmList.Add(new DCXAlarm(96, 1, 11, "Scrubber Rotation Failure", "Controller Alarm # 96"));
                #endregion

                #region PT-382
                // PT-382 entries carry third argument 12. The region follows T600, except that
                // code 9 is missing and controller codes 92 and 93 are added before 94 to 96.
                alarmList.Add(new DCXAlarm(3, 1, 12, "Loss of Superheat Control", "Controller Alarm # 3"));
                alarmList.Add(new DCXAlarm(5, 1, 12, "Manual Defrost Switch failure", "Controller Alarm # 5"));
                alarmList.Add(new DCXAlarm(6, 1, 12, "Keypad or Keypad harness fail", "Controller Alarm # 6"));
                alarmList.Add(new DCXAlarm(7, 1, 12, "Fresh Air Vent Open-Fzn Spt", "Controller Alarm # 7"));
                alarmList.Add(new DCXAlarm(8, 1, 12, "Compressor Press Ratio High", "Controller Alarm # 8"));
                // The run goes from 8 straight to 10. Unlike T600 and PT-437, PT-382 has no code 9
                // entry, so a lookup by 9 finds nothing for it.
                alarmList.Add(new DCXAlarm(10, 1, 12, "CO2 Sensor Failure", "Controller Alarm # 10"));
                alarmList.Add(new DCXAlarm(11, 1, 12, "Evaporator Motor1 IP Trip", "Controller Alarm # 11"));
                alarmList.Add(new DCXAlarm(12, 1, 12, "Evaporator Motor2 IP Trip", "Controller Alarm # 12"));
                alarmList.Add(new DCXAlarm(13, 1, 12, "Expansion Module", "Controller Alarm # 13"));
                alarmList.Add(new DCXAlarm(14, 1, 12, "Phase Seq Fail-Electronic", "Controller Alarm # 14"));
                alarmList.Add(new DCXAlarm(15, 1, 12, "Loss Cooling", "Controller Alarm # 15"));
                alarmList.Add(new DCXAlarm(16, 1, 12, "Compressor Current High", "Controller Alarm # 16"));
                alarmList.Add(new DCXAlarm(17, 1, 12, "Phase Seq Fail-Pressure", "Controller Alarm # 17"));
                alarmList.Add(new DCXAlarm(18, 1, 12, "Discharge Pressure High", "Controller Alarm # 18"));
                alarmList.Add(new DCXAlarm(19, 1, 12, "Discharge Temp High", "Controller Alarm # 19"));
                alarmList.Add(new DCXAlarm(20, 1, 12, "Control Fuse (24vac)", "Controller Alarm # 20"));
                alarmList.Add(new DCXAlarm(21, 1, 12, "Micro Fuse (18vac)", "Controller Alarm # 21"));
                alarmList.Add(new DCXAlarm(22, 1, 12, "Evap Fan Motor Safety", "Controller Alarm # 22"));
                alarmList.Add(new DCXAlarm(23, 1, 12, "Loss of Phase B", "Controller Alarm # 23"));
                alarmList.Add(new DCXAlarm(24, 1, 12, "Compressor Motor Safety", "Controller Alarm # 24"));
                alarmList.Add(new DCXAlarm(25, 1, 12, "Condenser Motor Safety", "Controller Alarm # 25"));
                alarmList.Add(new DCXAlarm(26, 1, 12, "SRS,RRS,STS,RTS Failure", "Controller Alarm # 26"));
                alarmList.Add(new DCXAlarm(27, 1, 12, "A/D Accuracy Failure", "Controller Alarm # 27"));
                alarmList.Add(new DCXAlarm(28, 1, 12, "Low Suction Pressure", "Controller Alarm # 28"));
                alarmList.Add(new DCXAlarm(29, 1, 12, "Loss of Atmospheric Control", "Controller Alarm # 29"));
                alarmList.Add(new DCXAlarm(50, 1, 12, "Fresh Air VPS Failure", "Controller Alarm # 50"));
                alarmList.Add(new DCXAlarm(51, 1, 12, "Alarm List Failure", "Controller Alarm # 51"));
                alarmList.Add(new DCXAlarm(52, 1, 12, "Alarm List Full", "Controller Alarm # 52"));
                alarmList.Add(new DCXAlarm(53, 1, 12, "Battery Pack Failure", "Controller Alarm # 53"));
                alarmList.Add(new DCXAlarm(54, 1, 12, "Primary Supply Failure", "Controller Alarm # 54"));
                alarmList.Add(new DCXAlarm(55, 1, 12, "DataCORDER Failure", "Controller Alarm # 55"));
                alarmList.Add(new DCXAlarm(56, 1, 12, "Primary Return Failure", "Controller Alarm # 56"));
                alarmList.Add(new DCXAlarm(57, 1, 12, "Ambient Sensor Failure", "Controller Alarm # 57"));
                alarmList.Add(new DCXAlarm(58, 1, 12, "Comp High Press Safety", "Controller Alarm # 58"));
                alarmList.Add(new DCXAlarm(59, 1, 12, "Heater Term Thermostat", "Controller Alarm # 59"));
                alarmList.Add(new DCXAlarm(60, 1, 12, "Def Temp Sensor Failure", "Controller Alarm # 60"));
                alarmList.Add(new DCXAlarm(61, 1, 12, "Heaters Failure", "Controller Alarm # 61"));
                alarmList.Add(new DCXAlarm(62, 1, 12, "High O2 Level", "Controller Alarm # 62"));
                alarmList.Add(new DCXAlarm(63, 1, 12, "Current Over Limit", "Controller Alarm # 63"));
                alarmList.Add(new DCXAlarm(64, 1, 12, "Discharge Temp Over Limit", "Controller Alarm # 64"));
                alarmList.Add(new DCXAlarm(65, 1, 12, "Disch Press Trans Failure", "Controller Alarm # 65"));
                alarmList.Add(new DCXAlarm(66, 1, 12, "Suct Press Trans Failure", "Controller Alarm # 66"));
                alarmList.Add(new DCXAlarm(67, 1, 12, "Humidity Sensor Failure", "Controller Alarm # 67"));
                alarmList.Add(new DCXAlarm(68, 1, 12, "Cond Press Trans Failure", "Controller Alarm # 68"));
                alarmList.Add(new DCXAlarm(69, 1, 12, "Suct Temp Sensor Failure", "Controller Alarm # 69"));
                // The DataCoder entries here sit outside any nested region but keep the same
                // doubled pattern for 70 to 72, with second argument 0 first and then 1.
                alarmList.Add(new DCXAlarm(70, 0, 12, "Recorder Supply Temp OOR", "DataCoder Alarm # 70"));
                alarmList.Add(new DCXAlarm(70, 1, 12, "Recorder Supply Temp OOR", "Controller Alarm # 70"));
                alarmList.Add(new DCXAlarm(71, 0, 12, "Recorder Return Temp OOR", "DataCoder Alarm # 71"));
                alarmList.Add(new DCXAlarm(71, 1, 12, "Recorder Return Temp OOR", "Controller Alarm # 71"));
                alarmList.Add(new DCXAlarm(72, 0, 12, "USDA1 Temp OOR", "DataCoder Alarm # 72"));
                alarmList.Add(new DCXAlarm(72, 1, 12, "Out Of Range", "Controller Alarm # 72"));
                alarmList.Add(new DCXAlarm(73, 0, 12, "USDA2 Temp OOR", "DataCoder Alarm # 73"));
                alarmList.Add(new DCXAlarm(74, 0, 12, "USDA3 Temp OOR", "DataCoder Alarm # 74"));
                alarmList.Add(new DCXAlarm(75, 0, 12, "Cargo Temp OOR", "DataCoder Alarm # 75"));
                alarmList.Add(new DCXAlarm(76, 0, 12, "Voltage Input 1", "DataCoder Alarm # 76"));
                alarmList.Add(new DCXAlarm(77, 0, 12, "Voltage Input 2", "DataCoder Alarm # 77"));
                alarmList.Add(new DCXAlarm(78, 0, 12, "Network Sensor1 OOR", "DataCoder Alarm # 78"));
                alarmList.Add(new DCXAlarm(79, 0, 12, "Network Sensor2 OOR", "DataCoder Alarm # 79"));
                alarmList.Add(new DCXAlarm(80, 0, 12, "Network Sensor3 OOR", "DataCoder Alarm # 80"));
                alarmList.Add(new DCXAlarm(81, 0, 12, "Network Sensor4 OOR", "DataCoder Alarm # 81"));
                alarmList.Add(new DCXAlarm(82, 0, 12, "Network Sensor5 OOR", "DataCoder Alarm # 82"));
                alarmList.Add(new DCXAlarm(83, 0, 12, "Network Sensor6 OOR", "DataCoder Alarm # 83"));
                alarmList.Add(new DCXAlarm(84, 0, 12, "Network Sensor7 OOR", "DataCoder Alarm # 84"));
                alarmList.Add(new DCXAlarm(85, 0, 12, "Network Sensor8 OOR", "DataCoder Alarm # 85"));
                alarmList.Add(new DCXAlarm(86, 0, 12, "RTC Battery Low", "DataCoder Alarm # 86"));
                alarmList.Add(new DCXAlarm(87, 0, 12, "RTC Failure", "DataCoder Alarm # 87"));
                alarmList.Add(new DCXAlarm(88, 0, 12, "DataCORDER EEPROM Failure", "DataCoder Alarm # 88"));
                alarmList.Add(new DCXAlarm(89, 0, 12, "Flash Memory Error", "DataCoder Alarm # 89"));
                alarmList.Add(new DCXAlarm(90, 0, 12, "A/D Error", "DataCoder Alarm # 90"));
                alarmList.Add(new DCXAlarm(91, 0, 12, "Alarm List Full", "DataCoder Alarm # 91"));
                // Codes 92 and 93 appear in PT-382 only; no other region adds them.
                alarmList.Add(new DCXAlarm(92, 1, 12, "VFD Fault", "Controller Alarm # 92"));
                alarmList.Add(new DCXAlarm(93, 1, 12, "VFD Fan/Overheat Fault", "Controller Alarm # 93"));
                alarmList.Add(new DCXAlarm(94, 1, 12, "VFD Trip Alarm", "Controller Alarm # 94"));
                alarmList.Add(new DCXAlarm(95, 1, 12, "Gas Cooler Outlet Temp", "Controller Alarm # 95"));
                alarmList.Add(new DCXAlarm(96, 1, 12, "Scrubber Rotation Failure", "Controller Alarm # 96"));
                #endregion
                #endregion

                #region SystemDOC
                #region PX models
                // The SystemDOC PX block uses third argument 13 and a different numbering. Entries
                // whose texts resemble other regions' single and double digit codes appear here in
                // the 200s. The labels pad the number to three digits, so code 3 is labelled
                // "Controller Alarm # 003". A separate 900 range holds further entries. Only a few
                // two-digit codes remain (3, 15, 17, 20 to 28 and 72), so code lists written for
                // the other regions miss most SystemDOC entries.
                alarmList.Add(new DCXAlarm(3, 1, 13, "Loss of Superheat Control", "Controller Alarm # 003"));
                // Several SystemDOC texts word the same fault differently from the other regions.
                // For example, 15 reads "Loss of Cool" rather than "Loss Cooling".
                alarmList.Add(new DCXAlarm(15, 1, 13, "Loss of Cool", "Controller Alarm # 015"));
                alarmList.Add(new DCXAlarm(17, 1, 13, "Compressor Pressure Delta Fault", "Controller Alarm # 017"));
                alarmList.Add(new DCXAlarm(20, 1, 13, "Control Fuse (F3) Open", "Controller Alarm # 020"));
                alarmList.Add(new DCXAlarm(21, 1, 13, "Control Fuse (F1/F2) Open", "Controller Alarm # 021"));
                alarmList.Add(new DCXAlarm(22, 1, 13, "Evaporator IP Open", "Controller Alarm # 022"));
                alarmList.Add(new DCXAlarm(23, 1, 13, "Loss of Phase B", "Controller Alarm # 023"));
                alarmList.Add(new DCXAlarm(24, 1, 13, "Compressor IP Open", "Controller Alarm # 024"));
                alarmList.Add(new DCXAlarm(25, 1, 13, "Condenser IP Open", "Controller Alarm # 025"));
                alarmList.Add(new DCXAlarm(26, 1, 13, "All Supply/Return Probes Fail", "Controller Alarm # 026"));
                alarmList.Add(new DCXAlarm(27, 1, 13, "A to D Accuracy Failure", "Controller Alarm # 027"));
                alarmList.Add(new DCXAlarm(28, 1, 13, "Low Suction Pressure", "Controller Alarm # 028"));
                alarmList.Add(new DCXAlarm(72, 1, 13, "Control Temp Out of Range", "DataCoder Alarm # 072"));
                // From 206 upward the codes have three digits. The labels still repeat the code,
                // so "Controller Alarm # 206" goes with first argument 206.
                alarmList.Add(new DCXAlarm(206, 1, 13, "Keypad or Keypad Harness Fail", "Controller Alarm # 206"));
                alarmList.Add(new DCXAlarm(207, 1, 13, "FAV Open with Frozen Set Point", "Controller Alarm # 207"));
                alarmList.Add(new DCXAlarm(208, 1, 13, "High Compressor Pressure Ratio", "Controller Alarm # 208"));
                alarmList.Add(new DCXAlarm(214, 1, 13, "Phase Sequence Detect Fault", "Controller Alarm # 214"));
                alarmList.Add(new DCXAlarm(218, 1, 13, "Discharge Pressure High/Low", "Controller Alarm # 218"));
                alarmList.Add(new DCXAlarm(219, 1, 13, "Discharge Temperature High", "Controller Alarm # 219"));
                alarmList.Add(new DCXAlarm(250, 1, 13, "Air Vent Position Sensor Fail", "Controller Alarm # 250"));
                alarmList.Add(new DCXAlarm(251, 1, 13, "NV Data Store Failure", "Controller Alarm # 251"));
                alarmList.Add(new DCXAlarm(252, 1, 13, "Alarm List Full", "Controller Alarm # 252"));
                alarmList.Add(new DCXAlarm(253, 1, 13, "Battery Pack Failure", "Controller Alarm # 253"));
                alarmList.Add(new DCXAlarm(254, 1, 13, "Primary Supply Sensor Fail", "Controller Alarm # 254"));
                alarmList.Add(new DCXAlarm(256, 1, 13, "Primary Return Sensor Fail", "Controller Alarm # 256"));
                alarmList.Add(new DCXAlarm(257, 1, 13, "Ambient Sensor Fail", "Controller Alarm # 257"));
                alarmList.Add(new DCXAlarm(258, 1, 13, "Comp High Pressure Safety Open", "Controller Alarm # 258"));
                alarmList.Add(new DCXAlarm(259, 1, 13, "HTT Fail", "Controller Alarm # 259"));
                alarmList.Add(new DCXAlarm(260, 1, 13, "Defrost Temp Sensor Fail", "Controller Alarm # 260"));
                alarmList.Add(new DCXAlarm(261, 1, 13, "Heater Current Draw Fault", "Controller Alarm # 261"));
                alarmList.Add(new DCXAlarm(263, 1, 13, "Over Current Limit", "Controller Alarm # 263"));
                alarmList.Add(new DCXAlarm(264, 1, 13, "Discharge Temp Sensor Fail", "Controller Alarm # 264"));
                alarmList.Add(new DCXAlarm(265, 1, 13, "Discharge Press Trans Fail", "Controller Alarm # 265"));
                alarmList.Add(new DCXAlarm(266, 1, 13, "SPT / EPT Fail", "Controller Alarm # 266"));
                alarmList.Add(new DCXAlarm(267, 1, 13, "Humidity Sensor Fail", "Controller Alarm # 267"));
                alarmList.Add(new DCXAlarm(269, 1, 13, "Evaporator Temp Sensor Fail", "Controller Alarm # 269"));
                // Codes 270 to 289 are the SystemDOC entries with second argument 0 and DataCoder
                // labels. The run is not continuous: 276 to 285 and 288 are absent.
                alarmList.Add(new DCXAlarm(270, 0, 13, "Secondary Supply Temp Fail", "DataCoder Alarm # 270"));
                alarmList.Add(new DCXAlarm(271, 0, 13, "Secondary Return Temp Fail", "DataCoder Alarm # 271"));
                alarmList.Add(new DCXAlarm(272, 0, 13, "USDA Temp 1 Out of Range", "DataCoder Alarm # 272"));
                alarmList.Add(new DCXAlarm(273, 0, 13, "USDA Temp 2 Out of Range", "DataCoder Alarm # 273"));
                alarmList.Add(new DCXAlarm(274, 0, 13, "USDA Temp 3 Out of Range", "DataCoder Alarm # 274"));
                alarmList.Add(new DCXAlarm(275, 0, 13, "Cargo Probe 4 Out of Range", "DataCoder Alarm # 275"));
                alarmList.Add(new DCXAlarm(286, 0, 13, "RTC Battery Low", "DataCoder Alarm # 286"));
                alarmList.Add(new DCXAlarm(287, 0, 13, "RTC Failure", "DataCoder Alarm # 287"));
                alarmList.Add(new DCXAlarm(289, 0, 13, "DataCorder Failure", "DataCoder Alarm # 289"));
                // Code 296 returns to second argument 1 after the DataCoder entries.
                alarmList.Add(new DCXAlarm(296, 1, 13, "Scrubber Rotation Failure", "Controller Alarm # 296"));
                // The 900 range entries all use second argument 1 and controller labels. The codes
                // are sparse (907, 909, 910, 929, 962 and the run from 976 to 983), so a
                // code-to-text lookup here has to allow for gaps.
                alarmList.Add(new DCXAlarm(907, 1, 13, "FAV Open with CA active", "Controller Alarm # 907"));
                alarmList.Add(new DCXAlarm(909, 1, 13, "O2 Sensor Failure", "Controller Alarm # 909"));
                alarmList.Add(new DCXAlarm(910, 1, 13, "CO2 Sensor Failure", "Controller Alarm # 910"));
                alarmList.Add(new DCXAlarm(929, 1, 13, "Loss of Atmospheric Control [XtendFRESH Mode]", "Controller Alarm # 929"));
                alarmList.Add(new DCXAlarm(962, 1, 13, "O2 Out of Range", "Controller Alarm # 962"));
                #region IP
                // The nested IP region covers the contiguous codes 976 to 983, again with second
                // argument 1 and third argument 13. It ends the table; no entry is added after
                // 983.
                alarmList.Add(new DCXAlarm(976, 1, 13, "Air Compressor IP open", "Controller Alarm # 976"));
                alarmList.Add(new DCXAlarm(977, 1, 13, "Membrane Pressure Transducer (MPT) Failure", "Controller Alarm # 977"));
                alarmList.Add(new DCXAlarm(978, 1, 13, "Air Pressure Low", "Controller Alarm # 978"));
                alarmList.Add(new DCXAlarm(979, 1, 13, "Air Pressure High", "Controller Alarm # 979"));
                alarmList.Add(new DCXAlarm(980, 1, 13, "Fresh Air Valve (EA) Failure", "Controller Alarm # 980"));
                alarmList.Add(new DCXAlarm(981, 1, 13, "Water Drain Valve (WDV) Failure", "Controller Alarm # 981"));
                alarmList.Add(new DCXAlarm(982, 1, 13, "CO2 injection failure", "Controller Alarm # 982"));
                alarmList.Add(new DCXAlarm(983, 1, 13, "Injection Pressure Transducer Failure", "Controller Alarm # 983"));
                #endregion
                #endregion
                #endregion
            }


            // SystemType.Unknown, which is also the default when the argument is left out, means
            // no filtering at all. Any other value goes through FindAll, even one that no entry
            // matches.
            if (sysType == SystemType.Unknown)
            {
                // The cached field itself is returned, not a copy. A caller that adds, removes or
                // reorders items in it changes the table that every later call sees, including the
                // filtered results built from it. A caller that needs to change the list should
                // copy it first.
                return alarmList;
            }
            else
            {
                // List.FindAll walks every entry in insertion order and returns a new list of
                // those whose SysType equals sysType. The results therefore keep the order of the
                // Add calls, and within each region above codes never decrease, with the doubled
                // codes 70 to 72 side by side. No match gives an empty list, not null, and each
                // call repeats the full scan.
                return alarmList.FindAll(item => item.SysType == sysType);
            }
        }
        #endregion
    }
}
