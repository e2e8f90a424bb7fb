/*
 * Fills the strategy's Attributes list with a fixed table of MLAttribute rows for one controller
 * family. Intialize replaces any earlier list and then appends each row in source order, so list
 * order follows these calls rather than the numeric identifiers. Every row passes
 * SystemType.COMPRESSOR and the pair 6301 and 6399, then an access mode from the nested Access
 * enum (aliased as Accessbility), a source flag, five numbers, three boolean flags, a numeric
 * code, a display name and a data-source type with its unit. Many identifiers appear twice, as a
 * Read row and a Save row with the same name, so a lookup by identifier alone matches both. The
 * comments below call the first argument the identifier and the five numbers after AttrSRC the
 * seventh to eleventh values.
 */
using System.Collections.Generic;

using DravoVio.CommEngine;
using DravoVio.Common;
using DravoVio.DataPlugin;
using DravoVio.DomainObjects;
using DravoVio.Utilities;
using Xamarin.Forms.Internals;

namespace DravoVio.OnlineServices
{
    using Accessbility = ML5ScrollStrategy.Access;

    public partial class ML5ScrollStrategy : Strategy
    {
        /// <summary>
        /// Overrides the base Strategy hook under the name as the base declares it, so renaming it
        /// here alone would stop it overriding. Each call builds the whole table again from
        /// nothing, so calling it twice still leaves one copy of each row. Code that kept a
        /// reference to the earlier Attributes list keeps the old rows, because the property is
        /// pointed at a new list rather than cleared. The method takes no arguments and reads no
        /// outside state. Its only effects are one allocation and the Add calls below, made in the
        /// order they are written.
        /// </summary>
        public override void Intialize()
        {
            // A fresh list must be assigned before the first Add. Appending to whatever Attributes
            // held before would double every row on a second call, and identifier lookups would
            // then return extra matches. The list starts empty and grows as each Add runs, so
            // nothing may read it as complete until this method returns.
            Attributes = new List<MLAttribute>();

            // Identifier 1 has two rows. The Read row uses 15, 2, 30, 4, 9 and the Save row uses
            // 18, 1, 0, 2, 8, so one name maps to different seventh to eleventh values depending
            // on the access mode. Both carry Temp with unit C. Identifier 410 further down repeats
            // exactly these two sets of values, so editing one pair without the other makes them
            // disagree.
            Attributes.Add(new MLAttribute(1, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 2, 30, 4, 9, false, false, false, 176, "Controller Temperature Setpoint", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(1, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.UNDEFINED, 18, 1, 0, 2, 8, false, false, false, 177, "Controller Temperature Setpoint", -1, AttributeDataSourceType.Temp, "C"));
            // Identifiers 2 and 3 use 7, 9 with ninth values 18 and 22 and tenth value 4.
            // Identifiers 206 and 207 in the ML5 block use the same numbers. These two rows differ
            // from those by carrying AttrSRC.UNDEFINED and a false first flag, and each exists
            // only as a Read row.
            Attributes.Add(new MLAttribute(2, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 7, 9, 18, 4, 9, false, false, false, 178, "Primary Return Temp", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(3, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 7, 9, 22, 4, 9, false, false, false, 179, "Primary Supply Temp", -1, AttributeDataSourceType.Temp, "C"));
            // Control Mode reads one value wide (tenth value 1, eleventh 3) at ninth value 10 in
            // the 15, 2 group. Other rows in that group sit at 13 (Dehumidification, identifier
            // 962) and 18 (Control Probe, identifier 954), and the setpoint Read row of identifier
            // 1 sits at 30 with width 4. None of them overlap, as long as the ninth and tenth
            // values are read as a start and a width.
            Attributes.Add(new MLAttribute(4, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 2, 10, 1, 3, false, false, false, 180, "Control Mode", -1, AttributeDataSourceType.None, ""));
            // The Read row sits in the 5, 12 group at ninth value 25. The serial-number rows of
            // identifiers 29 and 55 start at 14 with tenth value 11, so 14 + 11 = 25 and this row
            // follows them directly. The Save row moves to the 18, 8 group at 0. Both rows keep
            // tenth and eleventh values of 11.
            Attributes.Add(new MLAttribute(5, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 5, 12, 25, 11, 11, false, false, false, 181, "Container ID S", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(5, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.UNDEFINED, 18, 8, 0, 11, 11, false, false, false, 182, "Container ID S", -1, AttributeDataSourceType.None, ""));
            // The hour meter is the only row in the table whose eleventh value is 5. It is a Write
            // row in the 18, 6 group at 0 with tenth value 2, and no Read or Save row shares its
            // identifier. The identifiers then skip 7 and resume at 8.
            Attributes.Add(new MLAttribute(6, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 6, 0, 2, 5, false, false, false, 183, "Compressor Hour Meter (10-hour ticks)", -1, AttributeDataSourceType.None, ""));
            // The All Words row spans tenth value 14 from 0 in the 18, 5 group. The single words
            // below each take 2, starting at 0, 2, 4, 6 and 8. Words 6 and 7 (identifiers 855 and
            // 856, near the end) continue at 10 and 12. Seven words × 2 = 14, so the single words
            // cover exactly the span of this row. Changing a word's width or start means checking
            // this total again.
            Attributes.Add(new MLAttribute(8, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 5, 0, 14, 12, false, false, false, 3677, "Controller Config.All Words", -1, AttributeDataSourceType.None, ""));
            // The config word rows share the 18, 5 group, tenth value 2 and eleventh value 4. The
            // ninth value steps by 2 per word, so word n starts at 2 × (n − 1): word 1 at 0, word
            // 5 at 8, word 7 at 12. All are Write rows with AttrSRC.UNDEFINED and all three flags
            // false.
            Attributes.Add(new MLAttribute(9, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 5, 0, 2, 4, false, false, false, 185, "Controller Config Word 1", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(10, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 5, 2, 2, 4, false, false, false, 186, "Controller Config Word 2", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(11, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 5, 4, 2, 4, false, false, false, 187, "Controller Config Word 3", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(12, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 5, 6, 2, 4, false, false, false, 242, "Controller Config Word 4", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(13, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 5, 8, 2, 4, false, false, false, 243, "Controller Config Word 5", -1, AttributeDataSourceType.None, ""));
            // The model number spans 0 through 13 of the 18, 14 group (tenth value 14, eleventh
            // 11). Identifier 858, Custom Config Identifier, reads one value at ninth value 14 in
            // the same group, which is the first value after this row ends.
            Attributes.Add(new MLAttribute(14, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 14, 0, 14, 11, false, false, false, 188, "Controller Config Model Number", -1, AttributeDataSourceType.None, ""));
            // Rows whose name marks a whole block carry eleventh value 12 with a large tenth
            // value: Controller Config All Words (14), this ContParam row (25), ProbeCal All Data
            // (58), DataCorder Configuration (24) and the current-probe-temperature row (16). The
            // ContParam fields below address single members of the same 18, 2 group.
            Attributes.Add(new MLAttribute(15, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 0, 25, 12, false, false, false, 2422, "ContParam.All Data (All Controller Parameters)", -1, AttributeDataSourceType.None, ""));
            // From here, each ContParam field has its own ninth value in the 18, 2 group: 0
            // through 9 with tenth value 1 each, then Variable Defrost at 10 with tenth value 2.
            // 10 + 2 = 12 is where Autofresh Mode (identifier 105) continues the sequence further
            // down. Most of these rows set the second and third flags true; the exceptions are
            // marked where they occur.
            Attributes.Add(new MLAttribute(16, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 0, 1, 3, false, true, true, 190, "ContParam.Defrost Interval", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(17, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 1, 1, 3, false, true, true, 1229, "ContParam.Temp Units", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(18, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 2, 1, 3, false, true, true, 192, "ContParam.Shutdown Mode", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(19, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 3, 1, 3, false, true, true, 193, "ContParam.In Range Tolerance", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(20, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 4, 1, 3, false, true, true, 194, "ContParam.Stagger Start Time", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(21, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 5, 1, 3, false, true, true, 195, "ContParam.Current Limit", -1, AttributeDataSourceType.None, ""));
            // This row calls a different constructor overload. After the name come four numbers,
            // then the unit string, then the data-source type, where most rows pass -1 followed by
            // the data-source type and then the unit. Because the trailing argument order depends
            // on the overload, copying a neighbouring row and editing only its numbers would not
            // keep this shape.
            Attributes.Add(new MLAttribute(22, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 6, 1, 3, false, true, true, 196, "ContParam.Humidity Setpoint", 65, 65, 95, 1, "C", AttributeDataSourceType.None));
            Attributes.Add(new MLAttribute(23, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 7, 1, 3, false, true, true, 1232, "ContParam.Economy Mode", -1, AttributeDataSourceType.None, ""));
            // Bulb Mode and Evap Fan Speed are the only ContParam writes with identifiers 16 to 25
            // whose second flag is false. Their third flag stays true like their neighbours. Their
            // ninth values, 8 and 9, keep the single-width sequence of that range unbroken.
            Attributes.Add(new MLAttribute(24, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 8, 1, 3, false, false, true, 198, "ContParam.Bulb Mode", -1, AttributeDataSourceType.None, ""));
            // Evap Fan Speed also uses the four-number overload, written here with double literals
            // (0d, -18.1, 0d, 0d), with unit C before AttributeDataSourceType.Temp. It is the one
            // 18, 2 write carrying Temp whose third flag is true. Its ninth value 9 closes the
            // single-width run that starts at 0.
            Attributes.Add(new MLAttribute(25, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 9, 1, 3, false, false, true, 199, "ContParam.Evap Fan Speed", 0d, -18.1, 0d, 0d, "C", AttributeDataSourceType.Temp));
            // Variable Defrost has tenth value 2, eleventh value 6, Temp and C. Among the 18, 2
            // writes, the rows with a false third flag are this one and identifiers 108, 109 and
            // 779. They carry eleventh values 6, 16, 6 and 8, while the rows with a true third
            // flag carry 3 or 4.
            Attributes.Add(new MLAttribute(26, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 10, 2, 6, false, true, false, 200, "ContParam.Variable Defrost", -1, AttributeDataSourceType.Temp, "C"));
            // Identifiers 27 and 44 pass identical numbers (5, 12, 6, 2, 4) and differ only in
            // identifier, code and name, so both names resolve to the same values. Identifier 28
            // does not appear; the sequence goes from 27 to 29.
            Attributes.Add(new MLAttribute(27, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 5, 12, 6, 2, 4, false, false, false, 201, "DataCorder Software Rev (DC desc Block)", -1, AttributeDataSourceType.None, ""));
            // Serial-number rows 29 and 55 likewise share 5, 12, 14 with tenth and eleventh values
            // 11. So two display names again resolve to the same values, told apart only by
            // identifier and code.
            Attributes.Add(new MLAttribute(29, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 5, 12, 14, 11, 11, false, false, false, 204, "Controller Serial Number (DC desc Block)", -1, AttributeDataSourceType.None, ""));
            // The three memory-config rows in the 5, 3 group start at 0, 7 and 9 with tenth values
            // 5, 2 and 3, so they cover 0–4, 7–8 and 9–11. No row here addresses 5 or 6. Their
            // eleventh values, 14, 4 and 13, all differ from one another.
            Attributes.Add(new MLAttribute(30, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 5, 3, 0, 5, 14, false, false, false, 205, "Last Trip Start (DC Mem Config Block)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(31, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 5, 3, 7, 2, 4, false, false, false, 206, "Num Records Recorded (DC Mem Config Block)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(32, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 5, 3, 9, 3, 13, false, false, false, 207, "First Day Recorded (DC Mem Config Block)", -1, AttributeDataSourceType.None, ""));
            // ProbeCal All Data spans 0 through 57 of the 8, 2 group. The ice-bath row takes 0–3.
            // The flag and offset rows for the four probes fill ranges from 22 upward. The
            // thermistor rows near the end (identifiers 880–891) use other ranges of the same
            // group.
            Attributes.Add(new MLAttribute(33, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 0, 58, 12, false, false, false, 208, "ProbeCal.All Data (Current Probe Cal Values)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(34, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 0, 4, 9, false, false, false, 209, "ProbeCal.Ice Bath Temperature", -1, AttributeDataSourceType.Temp, "C"));
            // The four probe groups repeat every 9 values. The flags sit at 22, 31, 40 and 49, and
            // each is followed by a 4-wide offset at 23, 32, 41 and 50 (identifiers 39–42). For
            // USDA 2, for example, the flag is at 31 and the offset covers 32–35. The flags are
            // one wide, with eleventh value 3.
            Attributes.Add(new MLAttribute(35, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 22, 1, 3, false, false, false, 210, "ProbeCal.USDA 1 Flag", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(36, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 31, 1, 3, false, false, false, 211, "ProbeCal.USDA 2 Flag", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(37, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 40, 1, 3, false, false, false, 212, "ProbeCal.USDA 3 Flag", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(38, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 49, 1, 3, false, false, false, 213, "ProbeCal.Cargo Flag", -1, AttributeDataSourceType.None, ""));
            // The offset rows carry AttributeDataSourceType.None with an empty unit, while the
            // ice-bath row above uses the same tenth and eleventh values (4, 9) with Temp and C.
            // So rows with the same numeric shape can still carry different data-source types.
            Attributes.Add(new MLAttribute(39, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 23, 4, 9, false, false, false, 214, "ProbeCal.USDA 1 offSet", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(40, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 32, 4, 9, false, false, false, 215, "ProbeCal.USDA 2 offSet", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(41, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 41, 4, 9, false, false, false, 216, "ProbeCal.USDA 3 offSet", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(42, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 50, 4, 9, false, false, false, 217, "ProbeCal.Cargo offSet", -1, AttributeDataSourceType.None, ""));
            // The date/time row is the only row in the 3, 1 group and the only one with eleventh
            // value 15. It is a Write row with tenth value 6 and AttrSRC.UNDEFINED.
            Attributes.Add(new MLAttribute(43, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 3, 1, 0, 6, 15, false, false, false, 218, "DataCorder Date/Time", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(44, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 5, 12, 6, 2, 4, false, false, false, 219, "Controller Software Rev (DC desc Block)", -1, AttributeDataSourceType.None, ""));
            // The configuration row spans 24 values of the 5, 2 group. The fields below fill 0
            // through 23 exactly: four one-wide at 0–3, two eight-wide at 4 and 12, two one-wide
            // at 20 and 21, and one two-wide at 22, so 22 + 2 = 24.
            Attributes.Add(new MLAttribute(45, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 5, 2, 0, 24, 12, false, false, false, 220, "DataCorder Configuration", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(46, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 5, 2, 0, 1, 3, false, false, false, 221, "DCConfig.Controller Address", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(47, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 5, 2, 1, 1, 3, false, false, false, 222, "DCConfig.CA Address", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(48, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 5, 2, 2, 1, 3, false, false, false, 223, "DCConfig.Config Option Number", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(49, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 5, 2, 3, 1, 3, false, false, false, 224, "DCConfig.Logging Interval", -1, AttributeDataSourceType.None, ""));
            // The two sensor-index rows are the only ones with eleventh value 10, each spanning 8
            // (4–11 and 12–19). The log-type rows that follow use eleventh value 1 and the
            // alarm-flag row uses 2. So within this group the eleventh value changes with the
            // field even where the widths match.
            Attributes.Add(new MLAttribute(50, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 5, 2, 4, 8, 10, false, false, false, 225, "DCConfig.Local Sensor Indices", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(51, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 5, 2, 12, 8, 10, false, false, false, 226, "DCConfig.Network Sensor Indices", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(52, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 5, 2, 20, 1, 1, false, false, false, 227, "DCConfig.Local Sensor Log Types", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(53, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 5, 2, 21, 1, 1, false, false, false, 228, "DCConfig.Network Sensor Log Types", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(54, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 5, 2, 22, 2, 2, false, false, false, 229, "DCConfig.Local Sensor Alarm Flags", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(55, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 5, 12, 14, 11, 11, false, false, false, 230, "Datacorder Serial Number (DC desc Block)", -1, AttributeDataSourceType.None, ""));
            // These rows are the first to carry AttrSRC.ACTIVE_SNAPSHOT. The All row starts at 74
            // with tenth value 16, covering 74–89, which is the four 4-wide rows that follow at
            // 74, 78, 82 and 86. The same four ranges reappear in the ML5 block as identifiers 226
            // to 229.
            Attributes.Add(new MLAttribute(56, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 74, 16, 12, false, false, false, 231, "CurrProbeTemps.All (Current Probe Temperatures)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(57, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 74, 4, 9, false, false, false, 232, "CurrProbeTemps.USDA1", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(58, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 78, 4, 9, false, false, false, 233, "CurrProbeTemps.USDA2", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(59, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 82, 4, 9, false, false, false, 234, "CurrProbeTemps.USDA3", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(60, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 86, 4, 9, false, false, false, 235, "CurrProbeTemps.Cargo", -1, AttributeDataSourceType.Temp, "C"));
            // The trip header has a Read row in the 5, 7 group and a Save row in the 5, 11 group.
            // Both start at 0 with tenth value 128 and eleventh value 12, the largest tenth value
            // in the table.
            Attributes.Add(new MLAttribute(61, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 5, 7, 0, 128, 12, false, false, false, 236, "ISO Trip Header", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(61, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.UNDEFINED, 5, 11, 0, 128, 12, false, false, false, 246, "ISO Trip Header", -1, AttributeDataSourceType.None, ""));
            // This Read row spans 30 values from 0 in the 5, 5 group. It is the only row in that
            // group among the rows before the ML5 block.
            Attributes.Add(new MLAttribute(62, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 5, 5, 0, 30, 12, false, false, false, 203, "Probe Cals Data for Interrogation", -1, AttributeDataSourceType.None, ""));

            // Identifiers 101 and 102 both start at 0 in the 4, 1 group, with tenth values 3 and
            // 82, so they share a starting point. Only the identifier, code and name tell them
            // apart. Both are Save rows whose names end in Write Only, and no Read or Write row
            // exists for either.
            Attributes.Add(new MLAttribute(101, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.UNDEFINED, 4, 1, 0, 3, 12, false, false, false, 238, "New Trip Start - Write Only", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(102, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.UNDEFINED, 4, 1, 0, 82, 12, false, false, false, 239, "USDA Trip Comment-Write Only", -1, AttributeDataSourceType.None, ""));
            // This Save row takes a single value (tenth value 1) at 4 in the 18, 13 group, the
            // only row in that group. Its eleventh value, 3, matches most other one-wide rows.
            Attributes.Add(new MLAttribute(103, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.UNDEFINED, 18, 13, 4, 1, 3, false, false, false, 240, "Inactivate Alarm #88-Write Only", -1, AttributeDataSourceType.None, ""));
            // This Save row spans 17 from 0 in the 8, 1 group. It sits beside the 8, 2 rows used
            // for ProbeCal reads but in a different eighth value.
            Attributes.Add(new MLAttribute(104, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.UNDEFINED, 8, 1, 0, 17, 12, false, false, false, 241, "New Probe Calibration Values-Write Only", -1, AttributeDataSourceType.None, ""));

            // Autofresh Mode picks up the ContParam sequence at 12, where Variable Defrost ended.
            // Values 12 through 22 are then covered end to end: 12, 13–14, 15–16, 17–18, 19–20, 21
            // and 22 for identifiers 105 to 111. The next ContParam fields, 778 to 780 and 871,
            // continue at 23, 24–25, 26 and 27.
            Attributes.Add(new MLAttribute(105, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 12, 1, 3, false, true, true, 1223, "ContParam.Autofresh Mode", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(106, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 13, 2, 4, false, true, true, 1224, "ContParam.Autofresh Flow", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(107, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 15, 2, 4, false, true, true, 1225, "ContParam.Autofresh Timer", -1, AttributeDataSourceType.None, ""));
            // Variable Autofresh Temperature is the only row in the table with eleventh value 16.
            // Like the other Temp rows in this ContParam run, its third flag is false.
            Attributes.Add(new MLAttribute(108, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 17, 2, 16, false, true, false, 1226, "ContParam.Variable Autofresh Temperature", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(109, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 19, 2, 6, false, true, false, 1227, "ContParam.Variable Economy Temperature", -1, AttributeDataSourceType.Temp, "C"));

            // The CO2 and O2 limits use the four-number overload, with unit % and
            // AttributeDataSourceType.Percentage given in that order after the numbers. Each takes
            // one value, at 21 and 22, with eleventh value 3.
            Attributes.Add(new MLAttribute(110, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 21, 1, 3, false, true, true, 1235, "ContParam.Max CO2 Limit", 0, 0, 19, 1, "%", AttributeDataSourceType.Percentage));
            Attributes.Add(new MLAttribute(111, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 22, 1, 3, false, true, true, 1236, "ContParam.Min O2 Limit", 0, 2, 21, 1, "%", AttributeDataSourceType.Percentage));
            //ML5 
            Attributes.Add(new MLAttribute(200, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 0, 2, 4, true, false, false, 601, "Supply Line Frequency", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(200, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 0, 2, 4, true, false, false, 635, "Supply Line Frequency", -1, AttributeDataSourceType.None, ""));
            // From Humidity on, each reading starts where the previous one ended: 2, 6, 10 and so
            // on. For the k-th pair in this block (k ≥ 2), the ninth value is 4k − 6. Return
            // Temperature 1 is the 6th pair, giving 4 × 6 − 6 = 18. Gaps in the identifiers (205,
            // 208, 216–217, 220–221, 223) leave no gaps in the ninth values.
            Attributes.Add(new MLAttribute(201, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 2, 4, 9, true, false, false, 602, "Humidity ", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(201, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 2, 4, 9, true, false, false, 636, "Humidity ", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(202, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 6, 4, 9, true, false, false, 603, "Ambient Temperature", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(202, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 6, 4, 9, true, false, false, 637, "Ambient Temperature", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(203, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 10, 4, 9, true, false, false, 604, "Compressor Suction Temp", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(203, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 10, 4, 9, true, false, false, 638, "Compressor Suction Temp", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(204, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 14, 4, 9, true, false, false, 605, "Compressor Discharge Temp", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(204, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 14, 4, 9, true, false, false, 639, "Compressor Discharge Temp", -1, AttributeDataSourceType.Temp, "C"));
            // Return Temperature 1 and Supply Temperature 1 at 18 and 22 repeat the numbers of
            // identifiers 2 and 3 at the top. The ML5 rows add Save counterparts and the
            // ACTIVE_SNAPSHOT flag.
            Attributes.Add(new MLAttribute(206, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 18, 4, 9, true, false, false, 606, "Return Temperature 1", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(206, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 18, 4, 9, true, false, false, 640, "Return Temperature 1", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(207, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 22, 4, 9, true, false, false, 607, "Supply Temperature 1", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(207, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 22, 4, 9, true, false, false, 641, "Supply Temperature 1", -1, AttributeDataSourceType.Temp, "C"));
            // The current rows carry AttributeDataSourceType.None with an empty unit. In this
            // block, only rows tagged Temp, Voltage, Pressure or CMH pass a non-empty unit, and
            // each None row passes an empty string.
            Attributes.Add(new MLAttribute(209, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 26, 4, 9, true, false, false, 608, "Current-Phase A", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(209, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 26, 4, 9, true, false, false, 642, "Current-Phase A", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(210, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 30, 4, 9, true, false, false, 609, "Current-Phase B", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(210, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 30, 4, 9, true, false, false, 643, "Current-Phase B", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(211, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 34, 4, 9, true, false, false, 610, "Current-Phase C (calculated)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(211, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 34, 4, 9, true, false, false, 644, "Current-Phase C (calculated)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(212, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 38, 4, 9, true, false, false, 611, "Supply Line Volts (Calculated)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(212, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 38, 4, 9, true, false, false, 645, "Supply Line Volts (Calculated)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(213, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 42, 4, 9, true, false, false, 612, "Defrost Thermistor Temperature", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(213, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 42, 4, 9, true, false, false, 646, "Defrost Thermistor Temperature", -1, AttributeDataSourceType.Temp, "C"));
            // The battery and power-supply rows use AttributeDataSourceType.Voltage with unit V.
            // They follow the 4k − 6 rule: Battery Pack Voltage is the 13th pair, so 4 × 13 − 6 =
            // 46.
            Attributes.Add(new MLAttribute(214, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 46, 4, 9, true, false, false, 613, "Battery Pack Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(214, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 46, 4, 9, true, false, false, 647, "Battery Pack Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(215, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 50, 4, 9, true, false, false, 614, "Power Supply DC Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(215, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 50, 4, 9, true, false, false, 648, "Power Supply DC Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            // The three pressure readings carry AttributeDataSourceType.Pressure with unit Bar.
            // Discharge Pressure is the 15th pair at 54, Suction Pressure the 16th at 58 and
            // Pressure 3 the 17th at 62. The identifiers skip 220 and 221 between the last two.
            Attributes.Add(new MLAttribute(218, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 54, 4, 9, true, false, false, 615, "Discharge Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(218, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 54, 4, 9, true, false, false, 649, "Discharge Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(219, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 58, 4, 9, true, false, false, 616, "Suction Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(219, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 58, 4, 9, true, false, false, 650, "Suction Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(222, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 62, 4, 9, true, false, false, 617, "Pressure 3", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(222, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 62, 4, 9, true, false, false, 651, "Pressure 3", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(224, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 66, 4, 9, true, false, false, 618, "Supply Temperature 2", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(224, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 66, 4, 9, true, false, false, 652, "Supply Temperature 2", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(225, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 70, 4, 9, true, false, false, 619, "Return Temperature 2", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(225, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 70, 4, 9, true, false, false, 653, "Return Temperature 2", -1, AttributeDataSourceType.Temp, "C"));
            // The USDA and cargo readings at 74, 78, 82 and 86 use the same 7, 9 values as the
            // CurrProbeTemps rows (identifiers 57–60) near the top. Any change to one set moves it
            // away from the other.
            Attributes.Add(new MLAttribute(226, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 74, 4, 9, true, false, false, 620, "USDA 1 Temperature", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(226, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 74, 4, 9, true, false, false, 654, "USDA 1 Temperature", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(227, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 78, 4, 9, true, false, false, 621, "USDA 2 Temperature", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(227, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 78, 4, 9, true, false, false, 655, "USDA 2 Temperature", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(228, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 82, 4, 9, true, false, false, 622, "USDA 3 Temperature", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(228, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 82, 4, 9, true, false, false, 656, "USDA 3 Temperature", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(229, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 86, 4, 9, true, false, false, 623, "Cargo 4 Temperature ", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(229, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 86, 4, 9, true, false, false, 657, "Cargo 4 Temperature ", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(230, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 90, 4, 9, true, false, false, 624, "Internal Thermistor Temperature", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(230, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 90, 4, 9, true, false, false, 658, "Internal Thermistor Temperature", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(231, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 94, 4, 9, true, false, false, 625, "RTC Battery Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(231, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 94, 4, 9, true, false, false, 659, "RTC Battery Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(232, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 98, 4, 9, true, false, false, 626, "Humidity water temp.", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(232, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 98, 4, 9, true, false, false, 660, "Humidity water temp.", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(233, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 102, 4, 9, true, false, false, 627, "Composite supply", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(233, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 102, 4, 9, true, false, false, 661, "Composite supply", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(234, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 106, 4, 9, true, false, false, 628, "Composite return", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(234, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 106, 4, 9, true, false, false, 662, "Composite return", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(235, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 110, 4, 9, true, false, false, 629, "Compressor Current", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(235, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 110, 4, 9, true, false, false, 663, "Compressor Current", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(236, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 114, 4, 9, true, false, false, 630, "Saturation Suction Temperature (calculated)", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(236, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 114, 4, 9, true, false, false, 664, "Saturation Suction Temperature (calculated)", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(237, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 118, 4, 9, true, false, false, 631, "System Current Limit (calculated)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(237, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 118, 4, 9, true, false, false, 665, "System Current Limit (calculated)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(238, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 122, 4, 9, true, false, false, 632, "Compressor Current limit (calculated)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(238, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 122, 4, 9, true, false, false, 666, "Compressor Current limit (calculated)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(239, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 126, 4, 9, true, false, false, 633, "Pressure  Limit (calculated)", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(239, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 126, 4, 9, true, false, false, 667, "Pressure  Limit (calculated)", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(240, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 130, 4, 9, true, false, false, 634, "Dome Temperature (calculated)", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(240, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 130, 4, 9, true, false, false, 668, "Dome Temperature (calculated)", -1, AttributeDataSourceType.Temp, "C"));
            // The identifiers jump from 240 to 255 here, but the ninth value continues from 130 to
            // 134 without a gap. The CO2 and O2 readings carry None with an empty unit.
            Attributes.Add(new MLAttribute(255, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 134, 4, 9, true, false, false, 1258, "CO2 Sensor", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(255, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 134, 4, 9, true, false, false, 1259, "CO2 Sensor", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(256, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 138, 4, 9, true, false, false, 1260, "O2 (Calculated)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(256, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 138, 4, 9, true, false, false, 1261, "O2 (Calculated)", -1, AttributeDataSourceType.None, ""));



            // Vent Position Sensor is the 37th and last pair, at 4 × 37 − 6 = 142 and ending at
            // 146. It carries AttributeDataSourceType.CMH with unit CMH. Identifier 964 further
            // down continues the 7, 9 and 7, 10 groups at 170.
            Attributes.Add(new MLAttribute(257, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 142, 4, 9, true, false, false, 1251, "Vent Position Sensor", -1, AttributeDataSourceType.CMH, "CMH"));
            Attributes.Add(new MLAttribute(257, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 142, 4, 9, true, false, false, 1252, "Vent Position Sensor", -1, AttributeDataSourceType.CMH, "CMH"));

            // Each override row is a Write row in the 7, 11 group with tenth value 1, eleventh
            // value 3 and the same ACTIVE_SNAPSHOT flag. The overrides follow the reading pairs in
            // the same order, and the k-th override's ninth value is k − 1. For example, Return
            // Temperature 1-O is 6th at 5 while its reading sits at 18. The identifiers are not a
            // fixed offset from the readings (265 pairs with 206, 266 with 207), so list order,
            // not the identifiers, matches each override to its reading.
            Attributes.Add(new MLAttribute(260, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 0, 1, 3, true, false, false, 669, "Line Frequency-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(261, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 1, 1, 3, true, false, false, 670, "Humidity-O", -1, AttributeDataSourceType.None, ""));
            // The temperature overrides pass unit C with AttributeDataSourceType.None, while their
            // readings pass Temp. The voltage and pressure overrides keep Voltage and Pressure
            // with V and Bar, matching their readings.
            Attributes.Add(new MLAttribute(262, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 2, 1, 3, true, false, false, 671, "Ambient Temperature-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(263, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 3, 1, 3, true, false, false, 672, "Compressor Suction Temp-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(264, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 4, 1, 3, true, false, false, 673, "Compressor Discharge Temp-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(265, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 5, 1, 3, true, false, false, 674, "Return Temperature 1-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(266, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 6, 1, 3, true, false, false, 675, "Supply Temperature 1-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(268, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 7, 1, 3, true, false, false, 676, "Current-Phase A-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(269, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 8, 1, 3, true, false, false, 677, "Current-Phase B-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(270, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 9, 1, 3, true, false, false, 678, "Current-Phase C (calculated)-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(271, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 10, 1, 3, true, false, false, 679, "Supply Line Volts (Calculated)-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(272, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 11, 1, 3, true, false, false, 680, "Defrost Thermistor Temperature-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(273, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 12, 1, 3, true, false, false, 681, "Battery Pack Voltage-O", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(274, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 13, 1, 3, true, false, false, 682, "Power Supply DC Voltage-O", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(277, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 14, 1, 3, true, false, false, 683, "Discharge Pressure-O", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(278, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 15, 1, 3, true, false, false, 684, "Suction Pressure-O", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(281, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 16, 1, 3, true, false, false, 685, "Pressure 3-O", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(283, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 17, 1, 3, true, false, false, 686, "Supply Temperature 2-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(284, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 18, 1, 3, true, false, false, 687, "Return Temperature 2-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(285, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 19, 1, 3, true, false, false, 688, "USDA 1 Temperature-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(286, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 20, 1, 3, true, false, false, 689, "USDA 2 Temperature-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(287, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 21, 1, 3, true, false, false, 690, "USDA 3 Temperature-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(289, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 22, 1, 3, true, false, false, 691, "Cargo 4 Temperature-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(290, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 23, 1, 3, true, false, false, 692, "Internal Thermistor Temperature-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(291, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 24, 1, 3, true, false, false, 693, "RTC Battery Voltage-O", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(292, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 25, 1, 3, true, false, false, 694, "Humidity water temp-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(293, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 26, 1, 3, true, false, false, 695, "Composite supply-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(294, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 27, 1, 3, true, false, false, 696, "Composite return-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(295, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 28, 1, 3, true, false, false, 697, "Compressor Current-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(296, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 29, 1, 3, true, false, false, 698, "Saturation Suction Temperature (calculated)-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(297, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 30, 1, 3, true, false, false, 699, "System Current Limit (calculated)-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(298, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 31, 1, 3, true, false, false, 700, "Compressor Current limit (calculated)-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(299, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 32, 1, 3, true, false, false, 701, "Pressure  Limit (calculated)-O", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(300, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 33, 1, 3, true, false, false, 702, "Dome Temperature (calculated)-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(315, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 34, 1, 3, true, false, false, 1257, "CO2 Sensor-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(316, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 35, 1, 3, true, false, false, 1262, "O2 (Calculated)-O", -1, AttributeDataSourceType.None, ""));

            // Vent Position Sensor-O is the 37th override, at 36, which closes the run 0 through
            // 36. It passes None with an empty unit, while its reading rows pass CMH.
            Attributes.Add(new MLAttribute(317, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 11, 36, 1, 3, true, false, false, 1253, "Vent Position Sensor-O", -1, AttributeDataSourceType.None, ""));


            // The digital inputs come in pairs: a Read row in the 7, 1 group and a Save row in the
            // 7, 2 group with the same identifier and ninth value. Each is one wide with eleventh
            // value 3. The ninth value runs 0 through 19, one per pair in list order.
            Attributes.Add(new MLAttribute(320, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 0, 1, 3, true, false, false, 267, "Compressor Trans Protect /IP Evap Motor 2", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(320, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 0, 1, 3, true, false, false, 287, "Compressor Trans Protect /IP Evap Motor 2", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(321, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 1, 1, 3, true, false, false, 268, "Compressor Motor Protect", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(321, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 1, 1, 3, true, false, false, 288, "Compressor Motor Protect", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(322, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 2, 1, 3, true, false, false, 269, "Compressor High Press Safety", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(322, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 2, 1, 3, true, false, false, 289, "Compressor High Press Safety", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(323, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 3, 1, 3, true, false, false, 270, "Condenser Fan Motor Protect", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(323, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 3, 1, 3, true, false, false, 290, "Condenser Fan Motor Protect", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(324, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 4, 1, 3, true, false, false, 271, "Evap Fan Motor Protect/Wiring Prob in Evap circuit", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(324, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 4, 1, 3, true, false, false, 291, "Evap Fan Motor Protect/Wiring Prob in Evap circuit", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(325, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 5, 1, 3, true, false, false, 272, "Manual Defrost Switch", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(325, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 5, 1, 3, true, false, false, 292, "Manual Defrost Switch", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(326, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 6, 1, 3, true, false, false, 273, "Water Pressure Switch", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(326, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 6, 1, 3, true, false, false, 293, "Water Pressure Switch", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(327, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 7, 1, 3, true, false, false, 274, "Contact Fuse", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(327, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 7, 1, 3, true, false, false, 294, "Contact Fuse", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(328, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 8, 1, 3, true, false, false, 275, "Heat Termination Thermostat", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(328, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 8, 1, 3, true, false, false, 295, "Heat Termination Thermostat", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(329, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 9, 1, 3, true, false, false, 276, "24VAC Line Input/IP Evap Motor 1", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(329, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 9, 1, 3, true, false, false, 296, "24VAC Line Input/IP Evap Motor 1", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(330, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 10, 1, 3, true, false, false, 277, "Configuration Jumper", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(330, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 10, 1, 3, true, false, false, 297, "Configuration Jumper", -1, AttributeDataSourceType.None, ""));
            // Identifier 331 is skipped, but the ninth value carries on from 10 to 11. So the
            // identifier numbering and the ninth values advance independently in this block.
            Attributes.Add(new MLAttribute(332, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 11, 1, 3, true, false, false, 279, "Evap Fan Motor 1 Protect (single evap config)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(332, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 11, 1, 3, true, false, false, 299, "Evap Fan Motor 1 Protect (single evap config)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(333, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 12, 1, 3, true, false, false, 280, "Evap Fan Motor 2 Protect (single evap config)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(333, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 12, 1, 3, true, false, false, 300, "Evap Fan Motor 2 Protect (single evap config)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(334, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 13, 1, 3, true, false, false, 281, "IOE Phase B Present", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(334, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 13, 1, 3, true, false, false, 301, "IOE Phase B Present", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(335, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 14, 1, 3, true, false, false, 282, "IOE Phase C Present", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(335, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 14, 1, 3, true, false, false, 302, "IOE Phase C Present", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(336, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 15, 1, 3, true, false, false, 283, "IOE AC Frequency in Range", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(336, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 15, 1, 3, true, false, false, 303, "IOE AC Frequency in Range", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(337, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 16, 1, 3, true, false, false, 284, "IOE Phase A Leads Phase B", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(337, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 16, 1, 3, true, false, false, 304, "IOE Phase A Leads Phase B", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(338, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 17, 1, 3, true, false, false, 285, "Oil Separator Low Switch", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(338, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 17, 1, 3, true, false, false, 305, "Oil Separator Low Switch", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(339, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 18, 1, 3, true, false, false, 286, "Oil Separator High Switch", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(339, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 18, 1, 3, true, false, false, 306, "Oil Separator High Switch", -1, AttributeDataSourceType.None, ""));
            // Compressor Running is the 20th pair, at 19, ending the 7, 1 and 7, 2 runs.
            // Identifier 872 further down is a Write row in the 7, 1 group at 22.
            Attributes.Add(new MLAttribute(340, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 1, 19, 1, 3, true, false, false, 1192, "Compressor Running (calculated)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(340, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 2, 19, 1, 3, true, false, false, 1193, "Compressor Running (calculated)", -1, AttributeDataSourceType.None, ""));
            // Each override is a Write row in the 7, 3 group. Its identifier is the reading
            // identifier plus 30, and it keeps the same ninth value: 320 → 350 at 0, 332 → 362 at
            // 11, 340 → 370 at 19. The offset of 30 holds for all 20 pairs shown, which is what
            // lets identifiers alone pair them.
            Attributes.Add(new MLAttribute(350, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 0, 1, 3, true, false, false, 308, "Compressor Trans Protect /IP Evap Motor 2-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(351, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 1, 1, 3, true, false, false, 309, "Compressor Motor Protect-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(352, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 2, 1, 3, true, false, false, 310, "Compressor High Press Safety-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(353, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 3, 1, 3, true, false, false, 311, "Condenser Fan Motor Protect-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(354, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 4, 1, 3, true, false, false, 312, "Evap Fan Motor Prot/Wiring Prob in Evap circuit-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(355, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 5, 1, 3, true, false, false, 313, "Manual Defrost Switch-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(356, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 6, 1, 3, true, false, false, 314, "Water Pressure Switch-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(357, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 7, 1, 3, true, false, false, 315, "Contact Fuse-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(358, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 8, 1, 3, true, false, false, 316, "Heat Termination Thermostat-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(359, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 9, 1, 3, true, false, false, 317, "24VAC Line Input /-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(360, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 10, 1, 3, true, false, false, 318, "Configuration Jumper-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(362, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 11, 1, 3, true, false, false, 319, "Evap Fan Motor 1 Protect (single evap config)-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(363, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 12, 1, 3, true, false, false, 320, "Evap Fan Motor 2 Protect (single evap config)-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(364, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 13, 1, 3, true, false, false, 321, "IOE Phase B Present-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(365, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 14, 1, 3, true, false, false, 322, "IOE Phase C Present-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(366, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 15, 1, 3, true, false, false, 323, "IOE AC Frequency in Range-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(367, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 16, 1, 3, true, false, false, 324, "IOE Phase A Leads Phase B-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(368, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 17, 1, 3, true, false, false, 325, "Oil Separator Low Switch-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(369, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 18, 1, 3, true, false, false, 326, "Oil Separator High Switch-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(370, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 3, 19, 1, 3, true, false, false, 327, "Compressor Running (calculated)-O", -1, AttributeDataSourceType.None, ""));
            //Digital outputs 

            Attributes.Add(new MLAttribute(400, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 16, 0, 2, 3, true, false, false, 892, "Humidifier Pump Speed PWM", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(400, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 14, 0, 2, 3, true, false, false, 899, "Humidifier Pump Speed PWM", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(401, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 16, 1, 4, 3, true, false, false, 893, "SMV PWM Output", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(401, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 14, 1, 4, 3, true, false, false, 900, "SMV PWM Output", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(402, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 16, 2, 4, 3, true, false, false, 894, "Battery Charger PWM", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(402, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 14, 2, 4, 3, true, false, false, 901, "Battery Charger PWM", -1, AttributeDataSourceType.None, ""));
            // The percent rows 406 to 409 have tenth value 4, eleventh value 9 and Percentage with
            // %, starting at 3, 7, 11 and 15. Each starts 4 after the one before, so 409 ends at
            // 18.
            Attributes.Add(new MLAttribute(406, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 16, 3, 4, 9, true, false, false, 895, "SMV Output-Percent", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(406, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 14, 3, 4, 9, true, false, false, 902, "SMV Output-Percent", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(407, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 16, 7, 4, 9, true, false, false, 896, "EEV Percent", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(407, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 14, 7, 4, 9, true, false, false, 903, "EEV Percent", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(408, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 16, 11, 4, 9, true, false, false, 897, "Stepper 2 Percent - Spare", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(408, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 14, 11, 4, 9, true, false, false, 904, "Stepper 2 Percent - Spare", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(409, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 16, 15, 4, 9, true, false, false, 898, "Stepper 3 Percent - Spare", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(409, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 14, 15, 4, 9, true, false, false, 905, "Stepper 3 Percent - Spare", -1, AttributeDataSourceType.Percentage, "%"));
            // Identifier 410 repeats the exact numbers of identifier 1's Read and Save rows. It
            // differs only by ACTIVE_SNAPSHOT, a true first flag and its codes, so the same
            // setpoint is listed under two identifiers.
            Attributes.Add(new MLAttribute(410, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 15, 2, 30, 4, 9, true, false, false, 1206, "Controller Setpoint (for Monitor)", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(410, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 18, 1, 0, 2, 8, true, false, false, 1207, "Controller Setpoint (for Monitor)", -1, AttributeDataSourceType.Temp, "C"));
            // Autofresh Vent Flow has only a Save row, in the 7, 14 group at 19, which is where
            // 409 ends (15 + 4). No Read row with identifier 412 exists in the table.
            Attributes.Add(new MLAttribute(412, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 14, 19, 4, 9, true, false, false, 1265, "Autofresh Vent Flow", -1, AttributeDataSourceType.None, ""));
            //Digital outputs write holding registers
            Attributes.Add(new MLAttribute(450, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 15, 0, 1, 3, true, false, false, 906, "Humidifier Pump Speed PWM-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(451, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 15, 1, 1, 3, true, false, false, 907, "SMV PWM Output-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(452, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 15, 2, 1, 3, true, false, false, 908, "Battery Charger PWM-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(456, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 15, 3, 1, 3, true, false, false, 909, "SMV Output-Percent-O", -1, AttributeDataSourceType.Percentage, "%"));
            // Identifier 457 is named Stepper 1 Percent - Spare-O. By the +50 rule it pairs with
            // 407, which is named EEV Percent. So the offset, not the name, links the two.
            Attributes.Add(new MLAttribute(457, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 15, 4, 1, 3, true, false, false, 910, "Stepper 1 Percent - Spare-O", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(458, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 15, 5, 1, 3, true, false, false, 911, "Stepper 2 Percent - Spare-O", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(459, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 15, 6, 1, 3, true, false, false, 912, "Stepper 3 Percent - Spare-O", -1, AttributeDataSourceType.Percentage, "%"));
            
            Attributes.Add(new MLAttribute(462, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 15, 7, 1, 3, true, false, false, 1263, "Autofresh Vent Flow-O", -1, AttributeDataSourceType.None, ""));

            // The digital outputs pair a Read row in the 7, 8 group with a Save row in the 7, 6
            // group at the same ninth value. From 500 to 511 the ninth value equals the identifier
            // minus 500. After 512 is skipped, the ninth value becomes the identifier minus 501,
            // so 513 sits at 12.
            Attributes.Add(new MLAttribute(500, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 0, 1, 3, true, false, false, 397, "Low Speed Evap Fan Output", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(500, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 0, 1, 3, true, false, false, 428, "Low Speed Evap Fan Output", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(501, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 1, 1, 3, true, false, false, 398, "High Speed Evap Fan Output", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(501, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 1, 1, 3, true, false, false, 429, "High Speed Evap Fan Output", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(502, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 2, 1, 3, true, false, false, 399, "Condenser Fan Output", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(502, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 2, 1, 3, true, false, false, 430, "Condenser Fan Output", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(503, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 3, 1, 3, true, false, false, 400, "Compressor High / Single", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(503, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 3, 1, 3, true, false, false, 431, "Compressor High / Single", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(504, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 4, 1, 3, true, false, false, 401, "Electric Heat Output", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(504, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 4, 1, 3, true, false, false, 432, "Electric Heat Output", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(505, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 5, 1, 3, true, false, false, 402, "Unloader Output", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(505, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 5, 1, 3, true, false, false, 433, "Unloader Output", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(506, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 6, 1, 3, true, false, false, 403, "Compressor Low (No humid. Config.)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(506, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 6, 1, 3, true, false, false, 434, "Compressor Low (No humid. Config.)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(507, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 7, 1, 3, true, false, false, 404, "Compressor Shorting", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(507, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 7, 1, 3, true, false, false, 435, "Compressor Shorting", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(508, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 8, 1, 3, true, false, false, 405, "Defrost Relay", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(508, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 8, 1, 3, true, false, false, 436, "Defrost Relay", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(509, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 9, 1, 3, true, false, false, 406, "In-Range Relay (No humid. config.)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(509, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 9, 1, 3, true, false, false, 437, "In-Range Relay (No humid. config.)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(510, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 10, 1, 3, true, false, false, 407, "Suction Solenoid Valve", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(510, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 10, 1, 3, true, false, false, 438, "Suction Solenoid Valve", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(511, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 11, 1, 3, true, false, false, 408, "Quench Valve (No humid. config.)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(511, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 11, 1, 3, true, false, false, 439, "Quench Valve (No humid. config.)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(513, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 12, 1, 3, true, false, false, 409, "Evap High Efficiency", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(513, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 12, 1, 3, true, false, false, 440, "Evap High Efficiency", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(514, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 13, 1, 3, true, false, false, 410, "Alarm Relay", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(514, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 13, 1, 3, true, false, false, 441, "Alarm Relay", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(515, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 14, 1, 3, true, false, false, 411, "Status LED", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(515, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 14, 1, 3, true, false, false, 442, "Status LED", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(516, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 15, 1, 3, true, false, false, 412, "Battery Pack Switch", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(516, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 15, 1, 3, true, false, false, 443, "Battery Pack Switch", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(517, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 16, 1, 3, true, false, false, 413, "Battery Pack Discharge", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(517, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 16, 1, 3, true, false, false, 444, "Battery Pack Discharge", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(518, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 17, 1, 3, true, false, false, 414, "RTC Battery Switch", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(518, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 17, 1, 3, true, false, false, 445, "RTC Battery Switch", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(519, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 18, 1, 3, true, false, false, 415, "Humid. Supply Tank Heater Relay (Humid. config.)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(519, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 18, 1, 3, true, false, false, 446, "Humid. Supply Tank Heater Relay (Humid. config.)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(520, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 19, 1, 3, true, false, false, 416, "Humid. Pump Direction Relay (Humid. config.)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(520, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 19, 1, 3, true, false, false, 447, "Humid. Pump Direction Relay (Humid. config.)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(521, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 20, 1, 3, true, false, false, 417, "Humid. Pump/Atomizer Power Relay (Humid. config.)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(521, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 20, 1, 3, true, false, false, 448, "Humid. Pump/Atomizer Power Relay (Humid. config.)", -1, AttributeDataSourceType.None, ""));
            // Display Blank is at 22 because 21 in the 7, 6 group belongs to the Cool Relay Save
            // row, identifier 537, listed after the spare relays. Identifier 522 does not appear.
            Attributes.Add(new MLAttribute(523, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 22, 1, 3, true, false, false, 419, "Display Blank", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(523, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 22, 1, 3, true, false, false, 450, "Display Blank", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(524, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 23, 1, 3, true, false, false, 420, "Economizer Circuit", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(524, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 23, 1, 3, true, false, false, 451, "Economizer Circuit", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(525, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 24, 1, 3, true, false, false, 421, "Controlled Atmosphere Enable Relay", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(525, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 24, 1, 3, true, false, false, 452, "Controlled Atmosphere Enable Relay", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(526, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 25, 1, 3, true, false, false, 422, "Compressor Phase Sequence ACB Enable Relay", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(526, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 25, 1, 3, true, false, false, 453, "Compressor Phase Sequence ACB Enable Relay", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(527, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 26, 1, 3, true, false, false, 423, "Oil Separator Drain Relay", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(527, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 26, 1, 3, true, false, false, 454, "Oil Separator Drain Relay", -1, AttributeDataSourceType.None, ""));
            // Identifiers 528 to 531 are Save-only rows at 27 through 30, continuing the 7, 6 run
            // after Oil Separator Drain Relay at 26. No Read row exists for them in the 7, 8
            // group.
            Attributes.Add(new MLAttribute(528, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 27, 1, 3, true, false, false, 455, "Spare Relay K1", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(529, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 28, 1, 3, true, false, false, 456, "Spare Relay K2", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(530, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 29, 1, 3, true, false, false, 457, "Spare Relay K11", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(531, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 30, 1, 3, true, false, false, 458, "Compressor Enable Relay", -1, AttributeDataSourceType.None, ""));
            // Cool Relay takes 21 in the 7, 6 group out of identifier order. It is a Save row
            // only, and no Write row with its identifier plus 60 appears in the table.
            Attributes.Add(new MLAttribute(537, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 21, 1, 3, true, false, false, 1177, "Cool Relay", -1, AttributeDataSourceType.None, ""));

            // CO2 Calibration is a Save row at 31 in the 7, 6 group, right after the Compressor
            // Enable Relay at 30. Its override, 616, keeps the same ninth value.
            Attributes.Add(new MLAttribute(556, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 31, 1, 3, true, false, false, 1255, "CO2 Calibration", -1, AttributeDataSourceType.None, ""));

            // The overrides are Write rows in the 7, 7 group. Each identifier is the reading or
            // save identifier plus 60, and the ninth value is unchanged: 500 → 560 at 0, 523 → 583
            // at 22, 531 → 591 at 30, 556 → 616 at 31.
            Attributes.Add(new MLAttribute(560, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 0, 1, 3, true, false, false, 459, "Low Speed Evap Fan Output-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(561, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 1, 1, 3, true, false, false, 460, "High Speed Evap Fan Output-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(562, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 2, 1, 3, true, false, false, 461, "Condenser Fan Output-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(563, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 3, 1, 3, true, false, false, 462, "Compressor High / Single-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(564, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 4, 1, 3, true, false, false, 463, "Electric Heat Output-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(565, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 5, 1, 3, true, false, false, 464, "Unloader Output-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(566, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 6, 1, 3, true, false, false, 465, "Compressor Low (No humid. Config.)-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(567, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 7, 1, 3, true, false, false, 466, "Compressor Shorting-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(568, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 8, 1, 3, true, false, false, 467, "Defrost Relay-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(569, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 9, 1, 3, true, false, false, 468, "In-Range Relay (No humid. config.)-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(570, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 10, 1, 3, true, false, false, 469, "Suction Solenoid Valve-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(571, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 11, 1, 3, true, false, false, 470, "Quench Valve (No humid. config.)-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(573, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 12, 1, 3, true, false, false, 471, "Evap High Efficiency-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(574, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 13, 1, 3, true, false, false, 472, "Alarm Relay-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(575, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 14, 1, 3, true, false, false, 473, "Status LED-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(576, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 15, 1, 3, true, false, false, 474, "Battery Pack Switch-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(577, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 16, 1, 3, true, false, false, 475, "Battery Pack Discharge-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(578, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 17, 1, 3, true, false, false, 476, "RTC Battery Switch-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(579, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 18, 1, 3, true, false, false, 477, "Humid. Supply Tank Heater Relay (Humid. config.)-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(580, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 19, 1, 3, true, false, false, 478, "Humid. Pump Direction Relay (Humid. config.)-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(581, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 20, 1, 3, true, false, false, 479, "Humid. Pump/Atomizer Power Relay (Humid.cfg.)-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(583, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 22, 1, 3, true, false, false, 481, "Display Blank-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(584, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 23, 1, 3, true, false, false, 482, "Economizer Circuit-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(585, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 24, 1, 3, true, false, false, 483, "Controlled Atmosphere Enable Relay-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(586, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 25, 1, 3, true, false, false, 484, "Compressor Phase Sequence ACB Enable Relay-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(587, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 26, 1, 3, true, false, false, 485, "Oil Separator Drain Relay-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(588, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 27, 1, 3, true, false, false, 486, "Spare Relay K1-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(589, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 28, 1, 3, true, false, false, 487, "Spare Relay K2-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(590, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 29, 1, 3, true, false, false, 488, "Spare Relay K11-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(591, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 30, 1, 3, true, false, false, 489, "Compressor Enable Relay-O", -1, AttributeDataSourceType.None, ""));


            Attributes.Add(new MLAttribute(616, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 31, 1, 3, true, false, false, 1256, "CO2 Calibration-O", -1, AttributeDataSourceType.None, ""));
            //Configuration
            Attributes.Add(new MLAttribute(700, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 18, 7, 0, 1, 3, false, false, false, 1210, "Override Enable Flag", -1, AttributeDataSourceType.None, ""));
            // The TXV Boost Circuit uses 37 in both the 7, 6 (Save) and 7, 7 (Write) groups. Its
            // identifiers differ by 1, not by the 60 used for the earlier relay overrides.
            Attributes.Add(new MLAttribute(776, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 37, 1, 3, true, false, false, 2412, "TXV Boost Circuit", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(777, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 37, 1, 3, true, false, false, 2413, "TXV Boost Circuit-O", -1, AttributeDataSourceType.None, ""));
            // These ContParam writes continue the 18, 2 run after Min O2 Limit at 22: 778 at 23
            // (one wide), 779 at 24–25 and 780 at 26. FuelWiseMode (871) follows at 27. Only 779,
            // a Temp row with eleventh value 8, has a false third flag.
            Attributes.Add(new MLAttribute(778, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 23, 1, 3, false, true, true, 2414, "ContParam.Air Flow Display Units", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(779, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 24, 2, 8, false, true, false, 2416, "ContParam.Evaporator Fan Pulsing Temp", -1, AttributeDataSourceType.Temp, "C"));
            Attributes.Add(new MLAttribute(780, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 26, 1, 3, false, true, true, 2420, "ContParam.Durian Low Speed Evap Pulldown Flag", -1, AttributeDataSourceType.None, ""));
            // Config words 6 and 7 continue the 18, 5 sequence at 10 and 12 with the same tenth
            // and eleventh values as words 1–5. So word n's ninth value stays 2 × (n − 1).
            Attributes.Add(new MLAttribute(855, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 5, 10, 2, 4, false, false, false, 3679, "Controller Config Word 6", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(856, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 5, 12, 2, 4, false, false, false, 3681, "Controller Config Word 7", -1, AttributeDataSourceType.None, ""));
            // Configuration DB Identifier is the only row in the 18, 19 group. It spans 8 from 0,
            // with eleventh value 11 like the model-number row.
            Attributes.Add(new MLAttribute(857, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 19, 0, 8, 11, false, false, false, 3683, "Configuration DB Identifier", -1, AttributeDataSourceType.None, ""));
            // Custom Config Identifier reads one value at 14 in the 18, 14 group, directly after
            // the model number's 0–13. Its eleventh value is 1, like the other single-value rows
            // in the 18, 22 and 7, 1 groups.
            Attributes.Add(new MLAttribute(858, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 18, 14, 14, 1, 1, false, false, false, 5296, "Custom Config Identifier", -1, AttributeDataSourceType.None, ""));
            //Custom digital outputs
            Attributes.Add(new MLAttribute(859, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 43, 1, 3, true, false, false, 6301, "Scrubber", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(859, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 43, 1, 3, true, false, false, 5302, "Scrubber", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(860, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 43, 1, 3, true, false, false, 5303, "Scrubber-O", -1, AttributeDataSourceType.None, ""));

            Attributes.Add(new MLAttribute(861, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 44, 1, 3, true, false, false, 5304, "Fresh Air Vent Solenoid", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(861, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 44, 1, 3, true, false, false, 5305, "Fresh Air Vent Solenoid", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(862, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 44, 1, 3, true, false, false, 5306, "Fresh Air Vent Solenoid-O", -1, AttributeDataSourceType.None, ""));

            Attributes.Add(new MLAttribute(863, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 8, 45, 1, 3, true, false, false, 5307, "O2/UVPS Switch Control", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(863, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 6, 45, 1, 3, true, false, false, 5308, "O2/UVPS Switch Control", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(864, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 45, 1, 3, true, false, false, 5309, "O2/UVPS Switch Control-O", -1, AttributeDataSourceType.None, ""));
            //FreshAir and CO2 sensor
            Attributes.Add(new MLAttribute(865, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 15, 49, 0, 1, 3, true, false, false, 5310, "CO2 Sensor Present", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(866, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 15, 49, 1, 1, 3, true, false, false, 5311, "CO2 Sensor Validity", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(867, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 15, 52, 30, 4, 9, true, false, false, 5312, "CO2 Concentration (%)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(868, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 15, 49, 2, 1, 3, true, false, false, 5313, "O2 Sensor Validity", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(869, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 15, 52, 38, 4, 9, true, false, false, 5314, "O2 Concentration (%)", -1, AttributeDataSourceType.None, ""));

            // Vent Opening is 2 wide with eleventh value 4 at 3 in the 15, 49 group, just after
            // the three one-wide flags at 0–2. It carries CMH with unit CMH, like the vent
            // position readings.
            Attributes.Add(new MLAttribute(870, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 15, 49, 3, 2, 4, true, false, false, 5315, "Vent Opening (CMH)", -1, AttributeDataSourceType.CMH, "CMH"));

            // FuelWiseMode is the ContParam write at 27 in the 18, 2 group. The Read-only Fuelwise
            // row (identifier 960) uses the same ninth value, so the read and write share 27.
            Attributes.Add(new MLAttribute(871, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 18, 2, 27, 1, 3, false, true, true, 5298, "ContParam.FuelWiseMode", -1, AttributeDataSourceType.None, ""));
            // XF Scrubber count is a Write row in the 7, 1 group at 22 with eleventh value 1. It
            // carries AttrSRC.UNDEFINED but a true first flag, a combination used by no other row.
            Attributes.Add(new MLAttribute(872, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Write, AttrSRC.UNDEFINED, 7, 1, 22, 1, 1, true, false, false, 5299, "XF Scrubber count", -1, AttributeDataSourceType.None, ""));
            // The four thermistor groups in the 8, 2 group share one layout. A flag at f is
            // followed by a 4-wide offset at f + 1 and a 4-wide old offset at f + 5. The groups
            // start at f = 58, 4, 67 and 13. For Primary Supply: flag 58, offset 59–62, old offset
            // 63–66.
            Attributes.Add(new MLAttribute(880, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 58, 1, 3, false, false, false, 5300, "Flag Primary Supply Thermistor", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(881, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 4, 1, 3, false, false, false, 6301, "Flag Secondary Supply Thermistor", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(882, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 67, 1, 3, false, false, false, 5302, "Flag Primary Return Thermistor", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(883, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 13, 1, 3, false, false, false, 5303, "Flag Secondary Return Thermistor", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(884, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 59, 4, 9, false, false, false, 5304, "Primary Supply Thermistor offset", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(885, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 5, 4, 9, false, false, false, 5305, "Secondary Supply Thermistor offset", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(886, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 68, 4, 9, false, false, false, 5306, "Primary Return Thermistor offset", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(887, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 14, 4, 9, false, false, false, 5307, "Secondary Return Thermistor offset", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(888, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 63, 4, 9, false, false, false, 5308, "Primary Supply Thermistor old offset", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(889, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 9, 4, 9, false, false, false, 5309, "Secondary Supply Thermistor old offset", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(890, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 72, 4, 9, false, false, false, 5310, "Primary Return Thermistor old offset", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(891, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 8, 2, 18, 4, 9, false, false, false, 5311, "Secondary Return Thermistor old offset", -1, AttributeDataSourceType.None, ""));

            // Calibration Comment is the only row in the 27, 1 group. It is a Save row spanning 80
            // values from 11, with eleventh value 12 like the block rows.
            Attributes.Add(new MLAttribute(892, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.UNDEFINED, 27, 1, 11, 80, 12, false, false, false, 5312, "Calibration Comment", -1, AttributeDataSourceType.None, ""));
            // IsML5 Platform
            Attributes.Add(new MLAttribute(893, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 18, 22, 0, 1, 1, false, false, false, 5313, "IsML5 Platform ", -1, AttributeDataSourceType.None, ""));
            //Alarm list
            Attributes.Add(new MLAttribute(894, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 4, 0, 1, 3, false, false, false, 5314, "AL020:Control Circuit Fuse (F3/F4)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(895, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 4, 1, 1, 3, false, false, false, 5315, "AL022:Evaporator Fan IP Open", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(896, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 4, 2, 1, 3, false, false, false, 5316, "AL023:Loss of System Phase B Current", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(897, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 4, 3, 1, 3, false, false, false, 5317, "AL024:Compressor IP Open", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(898, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 4, 4, 1, 3, false, false, false, 5318, "AL025:Condenser Fan IP Open", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(899, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 4, 5, 1, 3, false, false, false, 5319, "AL026:All Supply and Return Sensors Failure", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(900, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 4, 6, 1, 3, false, false, false, 5320, "AL027:Analog to Digital Accuracy Failure", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(901, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 4, 7, 1, 3, false, false, false, 5321, "AL021:Micro Circuit Fuse (F1 or F2)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(902, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 4, 8, 1, 3, false, false, false, 5322, "AL025:Gas Cooler Fan IP Open", -1, AttributeDataSourceType.None, ""));
            // The remaining alarms are Read rows in the 15, 5 group. Their ninth values run from 0
            // to 53, skipping 26 and 36. The identifiers rise by one per row, so the identifier
            // minus the ninth value shifts after each skipped value.
            Attributes.Add(new MLAttribute(903, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 0, 1, 3, false, false, false, 5323, "AL251:Data Storage Fault (Non-Volatile Data Storage Failure)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(904, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 1, 1, 3, false, false, false, 5324, "AL252:Alarm List Full", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(905, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 2, 1, 3, false, false, false, 5325, "AL254:Primary Supply Temperature Sensor (STS) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(906, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 3, 1, 3, false, false, false, 5326, "AL255:Unassigned_3", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(907, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 4, 1, 3, false, false, false, 5327, "AL256:Primary Return Temperature Sensor (RTS) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(908, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 5, 1, 3, false, false, false, 5328, "AL257:Ambient Sensor (AMBS) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(909, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 6, 1, 3, false, false, false, 5329, "AL259:Heat Termination Thermostat (HTT) Open", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(910, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 7, 1, 3, false, false, false, 5330, "AL260:Defrost Temperature Sensor (DTS) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(911, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 8, 1, 3, false, false, false, 5331, "AL261:Improper Heater Current Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(912, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 9, 1, 3, false, false, false, 5332, "AL253:Backup Battery Pack Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(913, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 10, 1, 3, false, false, false, 5333, "AL962:Oxygen (O2) Out of Range", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(914, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 11, 1, 3, false, false, false, 5334, "AL263:Current Limit Setting Exceeded", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(915, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 12, 1, 3, false, false, false, 5335, "AL258:Compressor High Pressure Safety (HPS) Open", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(916, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 13, 1, 3, false, false, false, 5336, "AL264:Discharge Temperature Sensor (CPDS) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(917, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 14, 1, 3, false, false, false, 5337, "AL265:Discharge Pressure Transducer(DPT) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(918, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 15, 1, 3, false, false, false, 5338, "AL266:EvaporatorPressure Transducer (EPT) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(919, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 16, 1, 3, false, false, false, 5339, "AL267:Humidity Sensor (HS) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(920, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 17, 1, 3, false, false, false, 5340, "AL268:Flash Tank Pressure Transducer (FPT) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(921, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 18, 1, 3, false, false, false, 5341, "AL269:Evaporator Temperature Sensors (ETS1/ETS2) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(922, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 19, 1, 3, false, false, false, 5342, "AL270:Supply Recorder Sensor (SRS) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(923, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 20, 1, 3, false, false, false, 5343, "AL271:Return Recorder Sensor (RRS) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(924, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 21, 1, 3, false, false, false, 5344, "AL011:Unassigned_1", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(925, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 22, 1, 3, false, false, false, 5345, "AL012:Unassigned_2", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(926, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 23, 1, 3, false, false, false, 5346, "AL013:VFD Communications Failure", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(927, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 24, 1, 3, false, false, false, 5347, "AL214:Phase Sequence Detection Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(928, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 25, 1, 3, false, false, false, 5348, "AL015:Loss of Cooling", -1, AttributeDataSourceType.None, ""));
            // Identifier 929 is at 27 after 928 at 25, so no alarm row in this table uses 26 in
            // the 15, 5 group.
            Attributes.Add(new MLAttribute(929, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 27, 1, 3, false, false, false, 5349, "AL017:Compressor Pressure Delta Failure", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(930, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 28, 1, 3, false, false, false, 5350, "AL218:Discharge Pressure High", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(931, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 29, 1, 3, false, false, false, 5351, "AL219:Discharge Temperature High", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(932, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 30, 1, 3, false, false, false, 5352, "AL028:Suction Pressure Low", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(933, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 31, 1, 3, false, false, false, 5353, "AL910:Carbon Dioxide Sensor (CO2) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(934, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 32, 1, 3, false, false, false, 5354, "AL929:Loss of Atmospheric Control", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(935, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 33, 1, 3, false, false, false, 5355, "AL250:Manual Fresh Air Vent Position Sensor Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(936, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 34, 1, 3, false, false, false, 5356, "AL208:Compressor Pressure Ratio High", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(937, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 35, 1, 3, false, false, false, 5357, "AL207:Manual Fresh Air Vent Open with Frozen Set-point", -1, AttributeDataSourceType.None, ""));
            // Identifier 938 is at 37 after 937 at 35, so no row here uses 36 in the 15, 5 group.
            Attributes.Add(new MLAttribute(938, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 37, 1, 3, false, false, false, 5358, "AL206:Keypad or Keypad-Harness Failure", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(939, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 38, 1, 3, false, false, false, 5359, "AL907:Manual Fresh Air Vent Open with XtendFRESH Mode active", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(940, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 39, 1, 3, false, false, false, 5360, "AL003:Loss of Superheat Control", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(941, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 40, 1, 3, false, false, false, 5361, "AL072:Control Temperature Out of Range", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(942, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 41, 1, 3, false, false, false, 5362, "AL092:VFD Internal Failure(trip lock condition)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(943, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 42, 1, 3, false, false, false, 5363, "AL093:VFD Fan Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(944, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 43, 1, 3, false, false, false, 5364, "AL094:VFD Trip Alarm", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(945, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 44, 1, 3, false, false, false, 5365, "AL295:Gas Cooler Temperature Sensor (GCTS) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(946, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 45, 1, 3, false, false, false, 5366, "AL909:Oxygen Sensor (O2) Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(947, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 46, 1, 3, false, false, false, 5367, "AL996:Scrubber Rotation Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(948, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 47, 1, 3, false, false, false, 5368, "AL272:USDA Temperature 1 (USDA1) Out of Range", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(949, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 48, 1, 3, false, false, false, 5369, "AL273:USDA Temperature 2 (USDA2) Out of Range", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(950, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 49, 1, 3, false, false, false, 5370, "AL274:USDA Temperature 3 (USDA3) Out of Range", -1, AttributeDataSourceType.None, ""));
            // Identifier 973 sits at 50, between 950 and 951 in the list. A list keeps insertion
            // order, so any search for it by identifier must scan the whole list rather than
            // assume rows are sorted.
            Attributes.Add(new MLAttribute(973, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 50, 1, 3, false, false, false, 5371, "AL275:USDA Cargo Probe 4 (USDA4) Out of Range", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(951, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 51, 1, 3, false, false, false, 5372, "AL286:RTC Battery Low", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(952, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 52, 1, 3, false, false, false, 5373, "AL287:RTC Fault", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(953, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 5, 53, 1, 3, false, false, false, 5374, "AL289:DataCorder Data Storage Fault", -1, AttributeDataSourceType.None, ""));
            // Control Probe reads one value at 18 of the 15, 2 group. This group also holds
            // Control Mode at 10, Dehumidification at 13 and the setpoint Read rows at 30.
            Attributes.Add(new MLAttribute(954, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 2, 18, 1, 3, false, false, false, 5375, "Control Probe", -1, AttributeDataSourceType.None, ""));
            // Automatic Cold Treatment and Automatic Set Point Change each read a single value at
            // 0 of their own groups, 15, 43 and 15, 46. No other rows use those groups.
            Attributes.Add(new MLAttribute(955, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 43, 0, 1, 3, false, false, false, 5376, "Automatic Cold Treatment", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(956, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 46, 0, 1, 3, false, false, false, 5377, "Automatic Set Point Change", -1, AttributeDataSourceType.None, ""));
            // Economy Mode and Bulb Mode read 18, 2 at 7 and 8, the same values used by the
            // ContParam write rows with identifiers 23 and 24. These Read rows set all three flags
            // false, while those write rows set the later flags true.
            Attributes.Add(new MLAttribute(957, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 18, 2, 7, 1, 3, false, false, false, 5378, "Economy Mode", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(958, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 18, 2, 8, 1, 3, false, false, false, 5379, "Bulb Mode", -1, AttributeDataSourceType.None, ""));

            // The doubled backslash in the literal puts a single backslash character into the
            // display name. This row reads 28–29 of the 18, 2 group, with eleventh value 4.
            Attributes.Add(new MLAttribute(959, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 18, 2, 28, 2, 4, false, false, false, 5380, "Xtendfresh\\eAutoFresh Mode", -1, AttributeDataSourceType.None, ""));

            Attributes.Add(new MLAttribute(960, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 18, 2, 27, 1, 3, false, false, false, 5381, "Fuelwise", -1, AttributeDataSourceType.None, ""));

            // EverFRESH Mode reads one value at 31 of the 18, 2 group, one past the Quest State
            // row at 30 added last.
            Attributes.Add(new MLAttribute(961, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 18, 2, 31, 1, 3, false, false, false, 5382, "EverFRESH Mode", -1, AttributeDataSourceType.None, ""));

            // Dehumidification reads one value at 13 of the 15, 2 group, between Control Mode at
            // 10 and Control Probe at 18.
            Attributes.Add(new MLAttribute(962, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 15, 2, 13, 1, 3, false, false, false, 5383, "Dehumidification", -1, AttributeDataSourceType.None, ""));

            // TripwiseStatus is the only row in the 25, 1 group. It reads one value at 0.
            Attributes.Add(new MLAttribute(963, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 25, 1, 0, 1, 3, false, false, false, 5384, "TripwiseStatus", -1, AttributeDataSourceType.None, ""));

            // This pair continues the ML5 7, 9 and 7, 10 groups at 170 with tenth value 4. It
            // carries Pressure with unit PSI, where the other pressure rows use Bar. Unlike the
            // other Save rows in those groups, its Save name ends in -O.
            Attributes.Add(new MLAttribute(964, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 9, 170, 4, 9, true, false, false, 5386, "EF Membrane Pressure (PSI)", -1, AttributeDataSourceType.Pressure, "PSI"));
            Attributes.Add(new MLAttribute(964, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 10, 170, 4, 9, true, false, false, 5387, "EF Membrane Pressure (PSI)-O", -1, AttributeDataSourceType.Pressure, "PSI"));
            // The O2 voltage row fills 34–37 of the 15, 52 group, between the CO2 concentration at
            // 30–33 and the O2 concentration at 38–41. So the three 4-wide rows sit end to end.
            Attributes.Add(new MLAttribute(965, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 15, 52, 34, 4, 9, true, false, false, 5388, "O2 Sensor (V)", -1, AttributeDataSourceType.None, ""));
            // EF Air Compressor IP is the only row in the 2, 42 group. It reads one value at 1.
            Attributes.Add(new MLAttribute(966, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 2, 42, 1, 1, 3, true, false, false, 5389, "EF Air Compressor IP", -1, AttributeDataSourceType.None, ""));
            // These air-system outputs pair a Read row in the 7, 5 group with a Save row in the 7,
            // 7 group, the group used by the relay overrides. The Save names end in -O. Their
            // ninth values are 21, 20 and 44.
            Attributes.Add(new MLAttribute(967, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 5, 21, 1, 3, true, false, false, 5390, "EF Air Compressor", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(967, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 21, 1, 3, true, false, false, 5395, "EF Air Compressor-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(968, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 5, 20, 1, 3, true, false, false, 5391, "EF Water Drain Valve(WDV)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(968, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 20, 1, 3, true, false, false, 5396, "EF Water Drain Valve(WDV)-O", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(969, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 7, 5, 44, 1, 3, true, false, false, 5392, "EF Air Valve(EAV)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(969, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Save, AttrSRC.ACTIVE_SNAPSHOT, 7, 7, 44, 1, 3, true, false, false, 5397, "EF Air Valve(EAV)-O", -1, AttributeDataSourceType.None, ""));
            // The CO2 and O2 setpoints read single values at 7 and 8 of the 15, 50 group. They
            // carry None with an empty unit, even though the names mention percent.
            Attributes.Add(new MLAttribute(970, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 15, 50, 7, 1, 3, true, false, false, 5393, "CO2 Setpoint (%)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(971, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.ACTIVE_SNAPSHOT, 15, 50, 8, 1, 3, true, false, false, 5394, "O2 Setpoint (%)", -1, AttributeDataSourceType.None, ""));
            //Add Quest state
            Attributes.Add(new MLAttribute(972, SystemType.COMPRESSOR, 6301, 6399, Accessbility.Read, AttrSRC.UNDEFINED, 18, 2, 30, 1, 3, false, false, false, 5385, "Quest State", -1, AttributeDataSourceType.None, ""));
        }

    }
}
