/*
 * Builds the fixed table of MLAttribute rows held in Attributes: one method allocates a fresh list
 * and appends every row in source order, with no branching. Each row ties a numeric id to an
 * Accessbility, an AttrSRC, a low and high bound mostly within 5301-5399, a group pair with a
 * start and width, three flags, a name and a data type with unit. Ids recur as ReadOnly and
 * WriteOnly twins in different groups, as companion override rows, or as same-access rows
 * splitting the bounds into adjacent bands, so only id, access kind and bounds together single out
 * a row.
 */
using System.Collections.Generic;

using DravoVio.DomainObjects;
using DravoVio.Common;

namespace DravoVio.OnlineServices
{
    public partial class ML3ScrollStrategy : Strategy
    {
        /// <summary>
        /// Each call below passes, in order: an id, SystemType.Int, a low and a high bound, an
        /// Accessbility, an AttrSRC, a two-number group (such as 7/9 or 18/2), a start, a width,
        /// one more number (called the code below), three flags, a second number (called the tag
        /// below), the name, and then either -1, a data type and a unit or, on four rows, four
        /// numbers, a unit and a data type. Within a group the starts and widths line up end to
        /// end, which is how the worked numbers in the comments below are checked.
        /// </summary>
        public override void Intialize()
        {
            // Assigning a new List rather than clearing the old one means any reference taken to
            // the previous Attributes list keeps its old rows. After the call, Attributes holds
            // exactly the rows added below, in the order they are added, and a repeated call
            // builds the same sequence again.
            Attributes = new List<MLAttribute>();
            // Id 1 is split into a ReadOnly and a WriteOnly row that do not share a group: reads
            // come from 15/2 at start 30 with width 4 and code 9, writes go to 18/1 at start 0
            // with width 2 and code 8. The same two slices reappear under id 410 in the sensor
            // block, so both ids describe the same positions.
            Attributes.Add(new MLAttribute(1, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 15, 2, 30, 4, 9, false, false, false, 176, "Controller Temperature Setpoint", -1, AttributeDataSourceType.Self, "C"));
            // The WriteOnly row keeps the name, data type and unit of the read row but carries its
            // own tag, 177, and its own group, width and code.
            Attributes.Add(new MLAttribute(1, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Device, 18, 1, 0, 2, 8, false, false, false, 177, "Controller Temperature Setpoint", -1, AttributeDataSourceType.Self, "C"));
            // Primary Return Temp (7/9, start 18, width 4) and Primary Supply Temp (start 22) read
            // the same slices as ids 206 and 207 in the sensor block. These Device rows leave the
            // first flag false and have no WriteOnly twin, while the sensor-block rows set the
            // flag and have one.
            Attributes.Add(new MLAttribute(2, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 7, 9, 18, 4, 9, false, false, false, 178, "Primary Return Temp", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(3, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 7, 9, 22, 4, 9, false, false, false, 179, "Primary Supply Temp", -1, AttributeDataSourceType.Self, "C"));
            // Group 15/2 is read at more than one start: Control Mode sits at start 10 with width
            // 1 and code 3, the setpoint above at start 30 with width 4, so distinct ids draw on
            // one group at different positions.
            Attributes.Add(new MLAttribute(4, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 15, 2, 10, 1, 3, false, false, false, 180, "Control Mode", -1, AttributeDataSourceType.Ascii, ""));
            // Group 5/1 is shared by several ReadOnly rows laid out by start: a serial number at 0
            // (width 8), a software rev at 8 (width 2), this container id at 10 (width 11, ending
            // at 20) and the CA serial at 22 (width 8). The WriteOnly twin that follows targets a
            // different group, 18/8, at start 0, yet keeps the same width 11 and code 11.
            Attributes.Add(new MLAttribute(5, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 5, 1, 10, 11, 11, false, false, false, 181, "Container ID S", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(5, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Device, 18, 8, 0, 11, 11, false, false, false, 182, "Container ID S", -1, AttributeDataSourceType.Ascii, ""));
            // Id 6 is a single ReadWrite row on group 18/6, so one row serves both directions here
            // instead of a ReadOnly/WriteOnly pair.
            Attributes.Add(new MLAttribute(6, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 6, 0, 2, 5, false, false, false, 183, "Compressor Hour Meter (10-hour ticks)", -1, AttributeDataSourceType.Ascii, ""));
            // Id 8 is carried by three ReadWrite rows whose bounds meet end to end, 5301-5307,
            // 5308-5354 and 5355-5399, so each value in 5301-5399 falls in exactly one of them;
            // only width (6, 10, 14) and tag change. Each width is where the last config word
            // present in that band ends: words 1-3 start at 0, 2 and 4 with width 2, ending at 6;
            // words 4-5 (from 5308) end at 10; words 6-7 (from 5355) end at 14.
            Attributes.Add(new MLAttribute(8, SystemType.Int, 5301, 5307, Accessbility.ReadWrite, AttrSRC.Device, 18, 5, 0, 6, 12, false, false, false, 184, "Controller Config.All Words", -1, AttributeDataSourceType.Ascii, ""));
            // Second band of id 8, from 5308: it adds the four positions of config words 4 and 5
            // (starts 6 and 8), taking the width from 6 to 10.
            Attributes.Add(new MLAttribute(8, SystemType.Int, 5308, 5354, Accessbility.ReadWrite, AttrSRC.Device, 18, 5, 0, 10, 12, false, false, false, 245, "Controller Config.All Words", -1, AttributeDataSourceType.Ascii, ""));
            // Third band of id 8; its low bound, 5355, is the same low bound given to config words
            // 6 and 7 near the end of the table.
            Attributes.Add(new MLAttribute(8, SystemType.Int, 5355, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 5, 0, 14, 12, false, false, false, 3677, "Controller Config.All Words", -1, AttributeDataSourceType.Ascii, ""));
            // Config words 1 to 5 are each two wide with code 4 in group 18/5 at starts 0, 2, 4, 6
            // and 8, so together they tile the first ten positions covered by the id 8 rows.
            Attributes.Add(new MLAttribute(9, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 5, 0, 2, 4, false, false, false, 185, "Controller Config Word 1", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(10, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 5, 2, 2, 4, false, false, false, 186, "Controller Config Word 2", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(11, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 5, 4, 2, 4, false, false, false, 187, "Controller Config Word 3", -1, AttributeDataSourceType.Ascii, ""));
            // Words 4 and 5 carry a low bound of 5308, the same value at which id 8 switches from
            // its 6-wide band to its 10-wide band.
            Attributes.Add(new MLAttribute(12, SystemType.Int, 5308, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 5, 6, 2, 4, false, false, false, 242, "Controller Config Word 4", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(13, SystemType.Int, 5308, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 5, 8, 2, 4, false, false, false, 243, "Controller Config Word 5", -1, AttributeDataSourceType.Ascii, ""));
            // Model Number spans group 18/14 from start 0 with width 14; id 858 near the end of
            // the table reads the single position right after it, start 14.
            Attributes.Add(new MLAttribute(14, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 14, 0, 14, 11, false, false, false, 188, "Controller Config Model Number", -1, AttributeDataSourceType.Ascii, ""));
            // Id 15 is spread over four ReadWrite bands of group 18/2: 5301-5310 (width 12),
            // 5311-5347 (22), 5348 alone (24) and 5349-5399 (25). Individual ContParam rows gain
            // members at some of the same bounds: Variable Economy Temperature from 5311,
            // Evaporator Fan Pulsing Temp from 5348, the Durian flag from 5349. In the first band,
            // ten one-wide parameters at starts 0-9 plus Variable Defrost at 10 with width 2 end
            // at 12, that band's width.
            Attributes.Add(new MLAttribute(15, SystemType.Int, 5301, 5310, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 0, 12, 12, false, false, false, 189, "ContParam.All Data (All Controller Parameters)", -1, AttributeDataSourceType.Ascii, ""));
            // Second band of id 15, 5311-5347, width 22: Variable Economy Temperature joins at
            // 5311 and the Autofresh, CO2 and O2 parameters at 5314.
            Attributes.Add(new MLAttribute(15, SystemType.Int, 5311, 5347, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 0, 22, 12, false, false, false, 1217, "ContParam.All Data (All Controller Parameters)", -1, AttributeDataSourceType.Ascii, ""));
            // Low and high bound are both 5348, so this band covers a single value between its
            // neighbours ending at 5347 and starting at 5349.
            Attributes.Add(new MLAttribute(15, SystemType.Int, 5348, 5348, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 0, 24, 12, false, false, false, 2418, "ContParam.All Data (All Controller Parameters)", -1, AttributeDataSourceType.Ascii, ""));
            // Last band of id 15, 5349-5399, width 25; its low bound matches that of the Durian
            // flag parameter.
            Attributes.Add(new MLAttribute(15, SystemType.Int, 5349, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 0, 25, 12, false, false, false, 2422, "ContParam.All Data (All Controller Parameters)", -1, AttributeDataSourceType.Ascii, ""));
            // The individual ContParam rows share group 18/2 with id 15; parameters 16 to 25 each
            // take one position at starts 0 to 9 with code 3. On these rows the second and third
            // flags are both true, except Bulb Mode and Evap Fan Speed (second flag false) and the
            // two-wide Self-typed temperatures 26, 108, 109 and 779 (third flag false).
            Attributes.Add(new MLAttribute(16, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 0, 1, 3, false, true, true, 190, "ContParam.Defrost Interval", -1, AttributeDataSourceType.Ascii, ""));
            // Temp Units is split at 5309/5310 into two rows that differ only in bounds and tag
            // (191 and 1229); start, width, code and flags stay the same across the split.
            Attributes.Add(new MLAttribute(17, SystemType.Int, 5301, 5309, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 1, 1, 3, false, true, true, 191, "ContParam.Temp Units", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(17, SystemType.Int, 5310, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 1, 1, 3, false, true, true, 1229, "ContParam.Temp Units", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(18, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 2, 1, 3, false, true, true, 192, "ContParam.Shutdown Mode", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(19, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 3, 1, 3, false, true, true, 193, "ContParam.In Range Tolerance", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(20, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 4, 1, 3, false, true, true, 194, "ContParam.Stagger Start Time", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(21, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 5, 1, 3, false, true, true, 195, "ContParam.Current Limit", -1, AttributeDataSourceType.Ascii, ""));
            // Humidity Setpoint uses the alternate argument list: after the name come 65, 65, 95
            // and 1, then the unit "C" and then the data type Ascii, instead of -1 followed by
            // type and unit.
            Attributes.Add(new MLAttribute(22, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 6, 1, 3, false, true, true, 196, "ContParam.Humidity Setpoint", 65, 65, 95, 1, "C", AttributeDataSourceType.Ascii));
            // Economy Mode, like Temp Units, splits into two otherwise identical rows, here at
            // 5310/5311, with tags 197 and 1232.
            Attributes.Add(new MLAttribute(23, SystemType.Int, 5301, 5310, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 7, 1, 3, false, true, true, 197, "ContParam.Economy Mode", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(23, SystemType.Int, 5311, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 7, 1, 3, false, true, true, 1232, "ContParam.Economy Mode", -1, AttributeDataSourceType.Ascii, ""));
            // Bulb Mode and the row after it clear the second flag while keeping the third, the
            // only individual 18/2 rows to do so.
            Attributes.Add(new MLAttribute(24, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 8, 1, 3, false, false, true, 198, "ContParam.Bulb Mode", -1, AttributeDataSourceType.Ascii, ""));
            // Evap Fan Speed also uses the alternate argument list, passing double literals 0d,
            // -18.1, 0d and 0d, then unit "C" and type Self.
            Attributes.Add(new MLAttribute(25, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 9, 1, 3, false, false, true, 199, "ContParam.Evap Fan Speed", 0d, -18.1, 0d, 0d, "C", AttributeDataSourceType.Self));
            // Variable Defrost is the first two-wide ContParam (code 6) and starts at 10, right
            // after the ten one-wide parameters; it ends at 12, matching the width of id 15 in its
            // 5301-5310 band.
            Attributes.Add(new MLAttribute(26, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 10, 2, 6, false, true, false, 200, "ContParam.Variable Defrost", -1, AttributeDataSourceType.Self, "C"));
            // Ids 27 and 44 read the identical slice of group 5/1 (start 8, width 2, code 4); only
            // the name and tag tell them apart, and neither has a write twin.
            Attributes.Add(new MLAttribute(27, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 5, 1, 8, 2, 4, false, false, false, 201, "DataCorder Software Rev (DC desc Block)", -1, AttributeDataSourceType.Ascii, ""));
            // CA Serial Number starts at 22 of group 5/1, after the container id that ends at 20.
            Attributes.Add(new MLAttribute(28, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 5, 1, 22, 8, 11, false, false, false, 202, "CA Serial Number (DC desc Block)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(29, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 5, 1, 0, 8, 11, false, false, false, 204, "Controller Serial Number (DC desc Block)", -1, AttributeDataSourceType.Ascii, ""));
            // Group 5/3 holds three ReadOnly fields: Last Trip Start at 0 (width 5, code 14), the
            // record count at 7 (width 2, code 4) and First Day Recorded at 9 (width 3, code 13).
            Attributes.Add(new MLAttribute(30, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 5, 3, 0, 5, 14, false, false, false, 205, "Last Trip Start (DC Mem Config Block)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(31, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 5, 3, 7, 2, 4, false, false, false, 206, "Num Records Recorded (DC Mem Config Block)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(32, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 5, 3, 9, 3, 13, false, false, false, 207, "First Day Recorded (DC Mem Config Block)", -1, AttributeDataSourceType.Ascii, ""));
            // ProbeCal.All reads 58 positions of group 8/2 from start 0. Within it, Ice Bath
            // Temperature takes 0-3 and four flag/offset pairs follow nine positions apart: flags
            // at 22, 31, 40 and 49 (width 1), each offset at the next start with width 4, the last
            // ending at 54. Rows added from 5367 near the end of the table continue this nine-step
            // spacing at starts 4, 13, 58 and 67.
            Attributes.Add(new MLAttribute(33, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 0, 58, 12, false, false, false, 208, "ProbeCal.All Data (Current Probe Cal Values)", -1, AttributeDataSourceType.Ascii, ""));
            // Ice Bath is typed Self with unit "C", while the four probe offsets below, also four
            // wide with code 9, are typed Ascii with no unit.
            Attributes.Add(new MLAttribute(34, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 0, 4, 9, false, false, false, 209, "ProbeCal.Ice Bath Temperature", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(35, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 22, 1, 3, false, false, false, 210, "ProbeCal.USDA 1 Flag", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(36, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 31, 1, 3, false, false, false, 211, "ProbeCal.USDA 2 Flag", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(37, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 40, 1, 3, false, false, false, 212, "ProbeCal.USDA 3 Flag", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(38, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 49, 1, 3, false, false, false, 213, "ProbeCal.Cargo Flag", -1, AttributeDataSourceType.Ascii, ""));
            // Each offset starts one past its flag: 22 to 23, 31 to 32, 40 to 41, 49 to 50.
            Attributes.Add(new MLAttribute(39, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 23, 4, 9, false, false, false, 214, "ProbeCal.USDA 1 offSet", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(40, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 32, 4, 9, false, false, false, 215, "ProbeCal.USDA 2 offSet", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(41, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 41, 4, 9, false, false, false, 216, "ProbeCal.USDA 3 offSet", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(42, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 50, 4, 9, false, false, false, 217, "ProbeCal.Cargo offSet", -1, AttributeDataSourceType.Ascii, ""));
            // DataCorder Date/Time is a ReadWrite row in group 3/1, the only row using that group,
            // six wide with code 15.
            Attributes.Add(new MLAttribute(43, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 3, 1, 0, 6, 15, false, false, false, 218, "DataCorder Date/Time", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(44, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 5, 1, 8, 2, 4, false, false, false, 219, "Controller Software Rev (DC desc Block)", -1, AttributeDataSourceType.Ascii, ""));
            // DataCorder Configuration reads 24 positions of group 5/2, and the DCConfig fields
            // below tile it exactly: four one-wide fields at 0-3, two eight-wide index fields at 4
            // and 12, two one-wide log type fields at 20 and 21, and a two-wide alarm flag field
            // at 22, ending at 24.
            Attributes.Add(new MLAttribute(45, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 5, 2, 0, 24, 12, false, false, false, 220, "DataCorder Configuration", -1, AttributeDataSourceType.Ascii, ""));
            // The four one-wide DCConfig fields use code 3, like most one-wide rows in the table,
            // and all DCConfig rows are ReadWrite like their 24-wide parent.
            Attributes.Add(new MLAttribute(46, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 5, 2, 0, 1, 3, false, false, false, 221, "DCConfig.Controller Address", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(47, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 5, 2, 1, 1, 3, false, false, false, 222, "DCConfig.CA Address", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(48, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 5, 2, 2, 1, 3, false, false, false, 223, "DCConfig.Config Option Number", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(49, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 5, 2, 3, 1, 3, false, false, false, 224, "DCConfig.Logging Interval", -1, AttributeDataSourceType.Ascii, ""));
            // Local Sensor Indices (start 4) and Network Sensor Indices (start 12) are each eight
            // wide with code 10, so the second begins where the first ends.
            Attributes.Add(new MLAttribute(50, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 5, 2, 4, 8, 10, false, false, false, 225, "DCConfig.Local Sensor Indices", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(51, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 5, 2, 12, 8, 10, false, false, false, 226, "DCConfig.Network Sensor Indices", -1, AttributeDataSourceType.Ascii, ""));
            // The log type fields use code 1 and the alarm flag field code 2, unlike the 3 of most
            // one-wide rows and the 4 of most two-wide rows.
            Attributes.Add(new MLAttribute(52, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 5, 2, 20, 1, 1, false, false, false, 227, "DCConfig.Local Sensor Log Types", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(53, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 5, 2, 21, 1, 1, false, false, false, 228, "DCConfig.Network Sensor Log Types", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(54, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 5, 2, 22, 2, 2, false, false, false, 229, "DCConfig.Local Sensor Alarm Flags", -1, AttributeDataSourceType.Ascii, ""));
            // Datacorder Serial Number repeats the start 0, width 8 and code 11 of the Controller
            // Serial Number row (id 29) in the same group.
            Attributes.Add(new MLAttribute(55, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 5, 1, 0, 8, 11, false, false, false, 230, "Datacorder Serial Number (DC desc Block)", -1, AttributeDataSourceType.Ascii, ""));
            // CurrProbeTemps.All covers group 7/9 from 74 with width 16, exactly the four
            // four-wide probe slices that follow at 74, 78, 82 and 86. Ids 226 to 229 in the
            // sensor block read the same four slices; these rows keep the first flag false even
            // though their AttrSRC is Sensors.
            Attributes.Add(new MLAttribute(56, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 74, 16, 12, false, false, false, 231, "CurrProbeTemps.All (Current Probe Temperatures)", -1, AttributeDataSourceType.Ascii, ""));
            // USDA1 is ReadOnly, typed Self with unit "C" and has no WriteOnly twin, unlike id 226
            // on the same slice.
            Attributes.Add(new MLAttribute(57, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 74, 4, 9, false, false, false, 232, "CurrProbeTemps.USDA1", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(58, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 78, 4, 9, false, false, false, 233, "CurrProbeTemps.USDA2", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(59, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 82, 4, 9, false, false, false, 234, "CurrProbeTemps.USDA3", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(60, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 86, 4, 9, false, false, false, 235, "CurrProbeTemps.Cargo", -1, AttributeDataSourceType.Self, "C"));
            // Id 61 has one ReadOnly row from group 5/7 over the whole range and two WriteOnly
            // rows split at 5306/5307 between groups 5/9 and 5/11, all three 128 wide with code
            // 12. Among the WriteOnly rows, only the bounds tell them apart.
            Attributes.Add(new MLAttribute(61, SystemType.Int, 5301, 5306, Accessbility.WriteOnly, AttrSRC.Device, 5, 9, 0, 128, 12, false, false, false, 237, "ISO Trip Header", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(61, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 5, 7, 0, 128, 12, false, false, false, 236, "ISO Trip Header", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(61, SystemType.Int, 5307, 5399, Accessbility.WriteOnly, AttrSRC.Device, 5, 11, 0, 128, 12, false, false, false, 246, "ISO Trip Header", -1, AttributeDataSourceType.Ascii, ""));
            // Id 62 is a 30-wide ReadOnly block from group 5/5 with no write twin.
            Attributes.Add(new MLAttribute(62, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 5, 5, 0, 30, 12, false, false, false, 203, "Probe Cals Data for Interrogation", -1, AttributeDataSourceType.Ascii, ""));
            // Ids 101 to 104 exist only as WriteOnly rows. New Trip Start and USDA Trip Comment
            // share group 4/1 at start 0 but differ in width, 3 against 82; New Probe Calibration
            // Values writes 17 positions of 8/1.
            Attributes.Add(new MLAttribute(101, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Device, 4, 1, 0, 3, 12, false, false, false, 238, "New Trip Start - Write Only", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(102, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Device, 4, 1, 0, 82, 12, false, false, false, 239, "USDA Trip Comment-Write Only", -1, AttributeDataSourceType.Ascii, ""));
            // Inactivate Alarm #88 writes one position at start 4 of group 18/13, the only row on
            // that group.
            Attributes.Add(new MLAttribute(103, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Device, 18, 13, 4, 1, 3, false, false, false, 240, "Inactivate Alarm #88-Write Only", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(104, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Device, 8, 1, 0, 17, 12, false, false, false, 241, "New Probe Calibration Values-Write Only", -1, AttributeDataSourceType.Ascii, ""));
            // Autofresh and later ContParam rows extend the 18/2 layout end to end past Variable
            // Defrost's end at 12: Autofresh Mode 12 (width 1), Flow 13 (2), Timer 15 (2),
            // Variable Autofresh Temperature 17 (2), Variable Economy Temperature 19 (2), Max CO2
            // 21 (1), Min O2 22 (1), Air Flow Display Units 23 (1), Evaporator Fan Pulsing Temp 24
            // (2), Durian flag 26 (1), FuelWiseMode 27. Each start is the previous start plus its
            // width.
            Attributes.Add(new MLAttribute(105, SystemType.Int, 5314, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 12, 1, 3, false, true, true, 1223, "ContParam.Autofresh Mode", -1, AttributeDataSourceType.Ascii, ""));
            // Autofresh Flow and Timer are two wide with code 4 and keep the third flag set,
            // unlike the Self-typed two-wide temperatures.
            Attributes.Add(new MLAttribute(106, SystemType.Int, 5314, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 13, 2, 4, false, true, true, 1224, "ContParam.Autofresh Flow", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(107, SystemType.Int, 5314, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 15, 2, 4, false, true, true, 1225, "ContParam.Autofresh Timer", -1, AttributeDataSourceType.Ascii, ""));
            // Variable Autofresh Temperature is typed Self with unit "C" and uses code 16, where
            // the other two-wide Self temperatures in 18/2 use 6 or 8.
            Attributes.Add(new MLAttribute(108, SystemType.Int, 5314, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 17, 2, 16, false, true, false, 1226, "ContParam.Variable Autofresh Temperature", -1, AttributeDataSourceType.Self, "C"));
            // Variable Economy Temperature has a low bound of 5311, three below the 5314 of the
            // Autofresh rows around it; 5311 is also where id 15 moves from its 12-wide to its
            // 22-wide band.
            Attributes.Add(new MLAttribute(109, SystemType.Int, 5311, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 19, 2, 6, false, true, false, 1227, "ContParam.Variable Economy Temperature", -1, AttributeDataSourceType.Self, "C"));
            // Max CO2 Limit and Min O2 Limit use the alternate argument list with four integers
            // (0, 0, 19, 1 and 0, 2, 21, 1), then unit "%" and type Percentage.
            Attributes.Add(new MLAttribute(110, SystemType.Int, 5314, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 21, 1, 3, false, true, true, 1235, "ContParam.Max CO2 Limit", 0, 0, 19, 1, "%", AttributeDataSourceType.Percentage));
            Attributes.Add(new MLAttribute(111, SystemType.Int, 5314, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 22, 1, 3, false, true, true, 1236, "ContParam.Min O2 Limit", 0, 2, 21, 1, "%", AttributeDataSourceType.Percentage));
            // The sensor block begins here. Each reading has a ReadOnly row on group 7/9 and a
            // WriteOnly twin on 7/10 with the first flag set. Supply Line Frequency takes start 0
            // with width 2 and code 4; every later reading is four wide with code 9, so the
            // reading at zero-based position k starts at 2 + 4(k - 1): Humidity (k = 1) at 2,
            // Ambient at 6, Dome Temperature (k = 33) at 130, Vent Position Sensor (k = 36) at
            // 142.
            Attributes.Add(new MLAttribute(200, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 0, 2, 4, true, false, false, 601, "Supply Line Frequency", -1, AttributeDataSourceType.Ascii, ""));
            // Each write twin differs from its read row only in Accessbility, the second group
            // number (10 against 9) and the tag; start, width, code, type and unit match.
            Attributes.Add(new MLAttribute(200, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 0, 2, 4, true, false, false, 635, "Supply Line Frequency", -1, AttributeDataSourceType.Ascii, ""));
            // The name keeps its trailing space exactly as written, as does Cargo 4 Temperature
            // further down.
            Attributes.Add(new MLAttribute(201, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 2, 4, 9, true, false, false, 602, "Humidity ", -1, AttributeDataSourceType.Ascii, ""));
            // Humidity is typed Ascii with no unit although it uses the four-wide, code 9 layout
            // of the temperatures.
            Attributes.Add(new MLAttribute(201, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 2, 4, 9, true, false, false, 636, "Humidity ", -1, AttributeDataSourceType.Ascii, ""));
            // Temperature readings are typed Self with unit "C"; current readings and current
            // limits are typed Ascii with no unit, and voltages, pressures and airflow use the
            // Voltage, Pressure and Airflow types with "V", "Bar" and "CMH".
            Attributes.Add(new MLAttribute(202, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 6, 4, 9, true, false, false, 603, "Ambient Temperature", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(202, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 6, 4, 9, true, false, false, 637, "Ambient Temperature", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(203, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 10, 4, 9, true, false, false, 604, "Compressor Suction Temp", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(203, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 10, 4, 9, true, false, false, 638, "Compressor Suction Temp", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(204, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 14, 4, 9, true, false, false, 605, "Compressor Discharge Temp", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(204, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 14, 4, 9, true, false, false, 639, "Compressor Discharge Temp", -1, AttributeDataSourceType.Self, "C"));
            // Ids skip 205 and 208 but the starts do not: Compressor Discharge Temp ends at 18 and
            // Return Temperature 1 begins there, so position follows row order within the block,
            // not the id value.
            Attributes.Add(new MLAttribute(206, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 18, 4, 9, true, false, false, 606, "Return Temperature 1", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(206, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 18, 4, 9, true, false, false, 640, "Return Temperature 1", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(207, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 22, 4, 9, true, false, false, 607, "Supply Temperature 1", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(207, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 22, 4, 9, true, false, false, 641, "Supply Temperature 1", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(209, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 26, 4, 9, true, false, false, 608, "Current-Phase A", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(209, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 26, 4, 9, true, false, false, 642, "Current-Phase A", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(210, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 30, 4, 9, true, false, false, 609, "Current-Phase B", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(210, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 30, 4, 9, true, false, false, 643, "Current-Phase B", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(211, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 34, 4, 9, true, false, false, 610, "Current-Phase C (calculated)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(211, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 34, 4, 9, true, false, false, 644, "Current-Phase C (calculated)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(212, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 38, 4, 9, true, false, false, 611, "Supply Line Volts (Calculated)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(212, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 38, 4, 9, true, false, false, 645, "Supply Line Volts (Calculated)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(213, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 42, 4, 9, true, false, false, 612, "Defrost Thermistor Temperature", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(213, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 42, 4, 9, true, false, false, 646, "Defrost Thermistor Temperature", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(214, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 46, 4, 9, true, false, false, 613, "Battery Pack Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(214, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 46, 4, 9, true, false, false, 647, "Battery Pack Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(215, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 50, 4, 9, true, false, false, 614, "Power Supply DC Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(215, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 50, 4, 9, true, false, false, 648, "Power Supply DC Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(218, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 54, 4, 9, true, false, false, 615, "Discharge Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(218, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 54, 4, 9, true, false, false, 649, "Discharge Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(219, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 58, 4, 9, true, false, false, 616, "Suction Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(219, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 58, 4, 9, true, false, false, 650, "Suction Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(222, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 62, 4, 9, true, false, false, 617, "Pressure 3", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(222, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 62, 4, 9, true, false, false, 651, "Pressure 3", -1, AttributeDataSourceType.Pressure, "Bar"));
            // Supply Temperature 2 and Return Temperature 2 take starts 66 and 70, straight after
            // Pressure 3 at 62, although no rows use ids 220, 221 or 223.
            Attributes.Add(new MLAttribute(224, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 66, 4, 9, true, false, false, 618, "Supply Temperature 2", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(224, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 66, 4, 9, true, false, false, 652, "Supply Temperature 2", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(225, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 70, 4, 9, true, false, false, 619, "Return Temperature 2", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(225, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 70, 4, 9, true, false, false, 653, "Return Temperature 2", -1, AttributeDataSourceType.Self, "C"));
            // USDA 1-3 and Cargo 4 read starts 74-86, the same positions as CurrProbeTemps.All and
            // its four parts, but here with the first flag set and a WriteOnly twin for each.
            Attributes.Add(new MLAttribute(226, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 74, 4, 9, true, false, false, 620, "USDA 1 Temperature", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(226, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 74, 4, 9, true, false, false, 654, "USDA 1 Temperature", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(227, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 78, 4, 9, true, false, false, 621, "USDA 2 Temperature", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(227, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 78, 4, 9, true, false, false, 655, "USDA 2 Temperature", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(228, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 82, 4, 9, true, false, false, 622, "USDA 3 Temperature", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(228, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 82, 4, 9, true, false, false, 656, "USDA 3 Temperature", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(229, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 86, 4, 9, true, false, false, 623, "Cargo 4 Temperature ", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(229, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 86, 4, 9, true, false, false, 657, "Cargo 4 Temperature ", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(230, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 90, 4, 9, true, false, false, 624, "Internal Thermistor Temperature", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(230, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 90, 4, 9, true, false, false, 658, "Internal Thermistor Temperature", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(231, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 94, 4, 9, true, false, false, 625, "RTC Battery Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(231, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 94, 4, 9, true, false, false, 659, "RTC Battery Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(232, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 98, 4, 9, true, false, false, 626, "Humidity water temp.", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(232, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 98, 4, 9, true, false, false, 660, "Humidity water temp.", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(233, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 102, 4, 9, true, false, false, 627, "Composite supply", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(233, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 102, 4, 9, true, false, false, 661, "Composite supply", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(234, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 106, 4, 9, true, false, false, 628, "Composite return", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(234, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 106, 4, 9, true, false, false, 662, "Composite return", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(235, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 110, 4, 9, true, false, false, 629, "Compressor Current", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(235, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 110, 4, 9, true, false, false, 663, "Compressor Current", -1, AttributeDataSourceType.Ascii, ""));
            // Saturation Suction Temperature and Dome Temperature are named as calculated yet are
            // laid out and typed like the measured temperatures, Self with unit "C".
            Attributes.Add(new MLAttribute(236, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 114, 4, 9, true, false, false, 630, "Saturation Suction Temperature (calculated)", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(236, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 114, 4, 9, true, false, false, 664, "Saturation Suction Temperature (calculated)", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(237, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 118, 4, 9, true, false, false, 631, "System Current Limit (calculated)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(237, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 118, 4, 9, true, false, false, 665, "System Current Limit (calculated)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(238, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 122, 4, 9, true, false, false, 632, "Compressor Current limit (calculated)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(238, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 122, 4, 9, true, false, false, 666, "Compressor Current limit (calculated)", -1, AttributeDataSourceType.Ascii, ""));
            // Pressure Limit is the one calculated limit typed Pressure, with unit "Bar"; the two
            // current limits before it are Ascii with no unit.
            Attributes.Add(new MLAttribute(239, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 126, 4, 9, true, false, false, 633, "Pressure  Limit (calculated)", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(239, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 126, 4, 9, true, false, false, 667, "Pressure  Limit (calculated)", -1, AttributeDataSourceType.Pressure, "Bar"));
            // Dome Temperature at 130 is the last reading on the full 5301-5399 bounds; the three
            // readings after it carry narrower bounds.
            Attributes.Add(new MLAttribute(240, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 130, 4, 9, true, false, false, 634, "Dome Temperature (calculated)", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(240, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 130, 4, 9, true, false, false, 668, "Dome Temperature (calculated)", -1, AttributeDataSourceType.Self, "C"));
            // CO2 and O2 carry a low bound of 5314 and the vent sensor 5313, while their starts
            // 134, 138 and 142 continue the four-step chain from Dome Temperature at 130.
            Attributes.Add(new MLAttribute(255, SystemType.Int, 5314, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 134, 4, 9, true, false, false, 1258, "CO2 Sensor", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(255, SystemType.Int, 5314, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 134, 4, 9, true, false, false, 1259, "CO2 Sensor", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(256, SystemType.Int, 5314, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 138, 4, 9, true, false, false, 1260, "O2 (Calculated)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(256, SystemType.Int, 5314, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 138, 4, 9, true, false, false, 1261, "O2 (Calculated)", -1, AttributeDataSourceType.Ascii, ""));
            // Vent Position Sensor is typed Airflow with unit "CMH", as is Vent Opening in group
            // 15/49 near the end of the table.
            Attributes.Add(new MLAttribute(257, SystemType.Int, 5313, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 9, 142, 4, 9, true, false, false, 1251, "Vent Position Sensor", -1, AttributeDataSourceType.Airflow, "CMH"));
            Attributes.Add(new MLAttribute(257, SystemType.Int, 5313, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 10, 142, 4, 9, true, false, false, 1252, "Vent Position Sensor", -1, AttributeDataSourceType.Airflow, "CMH"));
            // Override rows for the sensor block are single ReadWrite rows on group 7/11, one wide
            // with code 3. The override start is the reading's zero-based order in 7/9, not its
            // 7/9 start: Line Frequency 0, Humidity 1, Ambient 2, Return Temperature 1 (read at
            // 18) 5, Dome Temperature 33, then CO2, O2 and Vent at 34, 35 and 36.
            Attributes.Add(new MLAttribute(260, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 0, 1, 3, true, false, false, 669, "Line Frequency-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(261, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 1, 1, 3, true, false, false, 670, "Humidity-O", -1, AttributeDataSourceType.Ascii, ""));
            // Most temperature override rows keep unit "C" but are typed Ascii, where their
            // readings are Self; the voltage and pressure overrides keep the Voltage and Pressure
            // types with "V" and "Bar".
            Attributes.Add(new MLAttribute(262, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 2, 1, 3, true, false, false, 671, "Ambient Temperature-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(263, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 3, 1, 3, true, false, false, 672, "Compressor Suction Temp-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(264, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 4, 1, 3, true, false, false, 673, "Compressor Discharge Temp-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(265, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 5, 1, 3, true, false, false, 674, "Return Temperature 1-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(266, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 6, 1, 3, true, false, false, 675, "Supply Temperature 1-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(268, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 7, 1, 3, true, false, false, 676, "Current-Phase A-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(269, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 8, 1, 3, true, false, false, 677, "Current-Phase B-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(270, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 9, 1, 3, true, false, false, 678, "Current-Phase C (calculated)-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(271, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 10, 1, 3, true, false, false, 679, "Supply Line Volts (Calculated)-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(272, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 11, 1, 3, true, false, false, 680, "Defrost Thermistor Temperature-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(273, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 12, 1, 3, true, false, false, 681, "Battery Pack Voltage-O", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(274, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 13, 1, 3, true, false, false, 682, "Power Supply DC Voltage-O", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(277, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 14, 1, 3, true, false, false, 683, "Discharge Pressure-O", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(278, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 15, 1, 3, true, false, false, 684, "Suction Pressure-O", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(281, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 16, 1, 3, true, false, false, 685, "Pressure 3-O", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(283, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 17, 1, 3, true, false, false, 686, "Supply Temperature 2-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(284, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 18, 1, 3, true, false, false, 687, "Return Temperature 2-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(285, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 19, 1, 3, true, false, false, 688, "USDA 1 Temperature-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(286, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 20, 1, 3, true, false, false, 689, "USDA 2 Temperature-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(287, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 21, 1, 3, true, false, false, 690, "USDA 3 Temperature-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(289, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 22, 1, 3, true, false, false, 691, "Cargo 4 Temperature-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(290, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 23, 1, 3, true, false, false, 692, "Internal Thermistor Temperature-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(291, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 24, 1, 3, true, false, false, 693, "RTC Battery Voltage-O", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(292, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 25, 1, 3, true, false, false, 694, "Humidity water temp-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(293, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 26, 1, 3, true, false, false, 695, "Composite supply-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(294, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 27, 1, 3, true, false, false, 696, "Composite return-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(295, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 28, 1, 3, true, false, false, 697, "Compressor Current-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(296, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 29, 1, 3, true, false, false, 698, "Saturation Suction Temperature (calculated)-O", -1, AttributeDataSourceType.Ascii, "C"));
            Attributes.Add(new MLAttribute(297, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 30, 1, 3, true, false, false, 699, "System Current Limit (calculated)-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(298, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 31, 1, 3, true, false, false, 700, "Compressor Current limit (calculated)-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(299, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 32, 1, 3, true, false, false, 701, "Pressure  Limit (calculated)-O", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(300, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 33, 1, 3, true, false, false, 702, "Dome Temperature (calculated)-O", -1, AttributeDataSourceType.Ascii, "C"));
            // The CO2, O2 and Vent overrides use the same low bounds (5314, 5314, 5313) as their
            // readings.
            Attributes.Add(new MLAttribute(315, SystemType.Int, 5314, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 34, 1, 3, true, false, false, 1257, "CO2 Sensor-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(316, SystemType.Int, 5314, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 35, 1, 3, true, false, false, 1262, "O2 (Calculated)-O", -1, AttributeDataSourceType.Ascii, ""));
            // Vent Position Sensor-O is typed Ascii with no unit, while its reading is Airflow
            // with "CMH".
            Attributes.Add(new MLAttribute(317, SystemType.Int, 5313, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 11, 36, 1, 3, true, false, false, 1253, "Vent Position Sensor-O", -1, AttributeDataSourceType.Ascii, ""));
            // Digital inputs use three groups with one start per input: ReadOnly on 7/1, WriteOnly
            // on 7/2 and an override on 7/3, all one wide with code 3. Unlike the analog block,
            // the override start equals the input's own start (0 to 19), and the override id is
            // the input id plus 30, for example 320 to 350 and 340 to 370.
            Attributes.Add(new MLAttribute(320, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 0, 1, 3, true, false, false, 267, "Compressor Trans Protect /IP Evap Motor 2", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(320, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 0, 1, 3, true, false, false, 287, "Compressor Trans Protect /IP Evap Motor 2", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(321, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 1, 1, 3, true, false, false, 268, "Compressor Motor Protect", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(321, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 1, 1, 3, true, false, false, 288, "Compressor Motor Protect", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(322, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 2, 1, 3, true, false, false, 269, "Compressor High Press Safety", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(322, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 2, 1, 3, true, false, false, 289, "Compressor High Press Safety", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(323, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 3, 1, 3, true, false, false, 270, "Condenser Fan Motor Protect", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(323, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 3, 1, 3, true, false, false, 290, "Condenser Fan Motor Protect", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(324, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 4, 1, 3, true, false, false, 271, "Evap Fan Motor Protect/Wiring Prob in Evap circuit", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(324, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 4, 1, 3, true, false, false, 291, "Evap Fan Motor Protect/Wiring Prob in Evap circuit", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(325, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 5, 1, 3, true, false, false, 272, "Manual Defrost Switch", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(325, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 5, 1, 3, true, false, false, 292, "Manual Defrost Switch", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(326, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 6, 1, 3, true, false, false, 273, "Water Pressure Switch", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(326, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 6, 1, 3, true, false, false, 293, "Water Pressure Switch", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(327, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 7, 1, 3, true, false, false, 274, "Contact Fuse", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(327, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 7, 1, 3, true, false, false, 294, "Contact Fuse", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(328, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 8, 1, 3, true, false, false, 275, "Heat Termination Thermostat", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(328, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 8, 1, 3, true, false, false, 295, "Heat Termination Thermostat", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(329, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 9, 1, 3, true, false, false, 276, "24VAC Line Input/IP Evap Motor 1", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(329, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 9, 1, 3, true, false, false, 296, "24VAC Line Input/IP Evap Motor 1", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(330, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 10, 1, 3, true, false, false, 277, "Configuration Jumper", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(330, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 10, 1, 3, true, false, false, 297, "Configuration Jumper", -1, AttributeDataSourceType.Ascii, ""));
            // No row uses id 331; Evap Fan Motor 1 Protect (332) still takes the next start, 11,
            // right after Configuration Jumper at 10, and its override 362 keeps the plus-30 rule.
            Attributes.Add(new MLAttribute(332, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 11, 1, 3, true, false, false, 279, "Evap Fan Motor 1 Protect (single evap config)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(332, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 11, 1, 3, true, false, false, 299, "Evap Fan Motor 1 Protect (single evap config)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(333, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 12, 1, 3, true, false, false, 280, "Evap Fan Motor 2 Protect (single evap config)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(333, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 12, 1, 3, true, false, false, 300, "Evap Fan Motor 2 Protect (single evap config)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(334, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 13, 1, 3, true, false, false, 281, "IOE Phase B Present", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(334, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 13, 1, 3, true, false, false, 301, "IOE Phase B Present", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(335, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 14, 1, 3, true, false, false, 282, "IOE Phase C Present", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(335, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 14, 1, 3, true, false, false, 302, "IOE Phase C Present", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(336, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 15, 1, 3, true, false, false, 283, "IOE AC Frequency in Range", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(336, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 15, 1, 3, true, false, false, 303, "IOE AC Frequency in Range", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(337, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 16, 1, 3, true, false, false, 284, "IOE Phase A Leads Phase B", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(337, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 16, 1, 3, true, false, false, 304, "IOE Phase A Leads Phase B", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(338, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 17, 1, 3, true, false, false, 285, "Oil Separator Low Switch", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(338, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 17, 1, 3, true, false, false, 305, "Oil Separator Low Switch", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(339, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 18, 1, 3, true, false, false, 286, "Oil Separator High Switch", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(339, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 18, 1, 3, true, false, false, 306, "Oil Separator High Switch", -1, AttributeDataSourceType.Ascii, ""));
            // Compressor Running (calculated) is the last input, at start 19; its read and write
            // tags, 1192 and 1193, lie outside the 267-306 run used by the other inputs.
            Attributes.Add(new MLAttribute(340, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 1, 19, 1, 3, true, false, false, 1192, "Compressor Running (calculated)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(340, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 2, 19, 1, 3, true, false, false, 1193, "Compressor Running (calculated)", -1, AttributeDataSourceType.Ascii, ""));
            // Override ids run 350-370 in step with the inputs, and their tags 308-327 follow the
            // same input order.
            Attributes.Add(new MLAttribute(350, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 0, 1, 3, true, false, false, 308, "Compressor Trans Protect /IP Evap Motor 2-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(351, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 1, 1, 3, true, false, false, 309, "Compressor Motor Protect-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(352, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 2, 1, 3, true, false, false, 310, "Compressor High Press Safety-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(353, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 3, 1, 3, true, false, false, 311, "Condenser Fan Motor Protect-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(354, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 4, 1, 3, true, false, false, 312, "Evap Fan Motor Prot/Wiring Prob in Evap circuit-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(355, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 5, 1, 3, true, false, false, 313, "Manual Defrost Switch-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(356, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 6, 1, 3, true, false, false, 314, "Water Pressure Switch-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(357, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 7, 1, 3, true, false, false, 315, "Contact Fuse-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(358, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 8, 1, 3, true, false, false, 316, "Heat Termination Thermostat-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(359, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 9, 1, 3, true, false, false, 317, "24VAC Line Input /-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(360, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 10, 1, 3, true, false, false, 318, "Configuration Jumper-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(362, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 11, 1, 3, true, false, false, 319, "Evap Fan Motor 1 Protect (single evap config)-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(363, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 12, 1, 3, true, false, false, 320, "Evap Fan Motor 2 Protect (single evap config)-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(364, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 13, 1, 3, true, false, false, 321, "IOE Phase B Present-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(365, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 14, 1, 3, true, false, false, 322, "IOE Phase C Present-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(366, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 15, 1, 3, true, false, false, 323, "IOE AC Frequency in Range-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(367, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 16, 1, 3, true, false, false, 324, "IOE Phase A Leads Phase B-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(368, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 17, 1, 3, true, false, false, 325, "Oil Separator Low Switch-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(369, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 18, 1, 3, true, false, false, 326, "Oil Separator High Switch-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(370, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 3, 19, 1, 3, true, false, false, 327, "Compressor Running (calculated)-O", -1, AttributeDataSourceType.Ascii, ""));
            // Analog outputs use the same three-group scheme: ReadOnly on 7/16, WriteOnly on 7/14
            // and ReadWrite overrides on 7/15. Output starts are 0, 1 and 2, then 3, 7, 11, 15 and
            // 19 stepping by the width 4; the overrides take starts 0-7, one per output in row
            // order, so Humidifier Pump Speed is 0 and Autofresh Vent Flow is 7.
            Attributes.Add(new MLAttribute(400, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 16, 0, 2, 3, true, false, false, 892, "Humidifier Pump Speed PWM", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(400, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 14, 0, 2, 3, true, false, false, 899, "Humidifier Pump Speed PWM", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(401, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 16, 1, 4, 3, true, false, false, 893, "SMV PWM Output", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(401, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 14, 1, 4, 3, true, false, false, 900, "SMV PWM Output", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(402, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 16, 2, 4, 3, true, false, false, 894, "Battery Charger PWM", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(402, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 14, 2, 4, 3, true, false, false, 901, "Battery Charger PWM", -1, AttributeDataSourceType.Ascii, ""));
            // From SMV Output-Percent on, outputs are typed Percentage with unit "%" and code 9;
            // the three PWM rows before it are Ascii with code 3.
            Attributes.Add(new MLAttribute(406, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 16, 3, 4, 9, true, false, false, 895, "SMV Output-Percent", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(406, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 14, 3, 4, 9, true, false, false, 902, "SMV Output-Percent", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(407, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 16, 7, 4, 9, true, false, false, 896, "EEV Percent", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(407, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 14, 7, 4, 9, true, false, false, 903, "EEV Percent", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(408, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 16, 11, 4, 9, true, false, false, 897, "Stepper 2 Percent - Spare", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(408, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 14, 11, 4, 9, true, false, false, 904, "Stepper 2 Percent - Spare", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(409, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 16, 15, 4, 9, true, false, false, 898, "Stepper 3 Percent - Spare", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(409, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 14, 15, 4, 9, true, false, false, 905, "Stepper 3 Percent - Spare", -1, AttributeDataSourceType.Percentage, "%"));
            // Id 410 reuses the slices of id 1: read from 15/2 at start 30 with width 4, write to
            // 18/1 at start 0 with width 2, here under AttrSRC.Sensors with the first flag set.
            Attributes.Add(new MLAttribute(410, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 15, 2, 30, 4, 9, true, false, false, 1206, "Controller Setpoint (for Monitor)", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(410, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 18, 1, 0, 2, 8, true, false, false, 1207, "Controller Setpoint (for Monitor)", -1, AttributeDataSourceType.Self, "C"));
            // Low and high bound are both 5399, so Autofresh Vent Flow and its override at 7/15
            // start 7 cover that one value only.
            Attributes.Add(new MLAttribute(412, SystemType.Int, 5399, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 16, 19, 4, 9, true, false, false, 1264, "Autofresh Vent Flow", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(412, SystemType.Int, 5399, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 14, 19, 4, 9, true, false, false, 1265, "Autofresh Vent Flow", -1, AttributeDataSourceType.Ascii, ""));
            // Output overrides are one wide with code 3; the Percentage-typed outputs keep that
            // type and "%" on their overrides.
            Attributes.Add(new MLAttribute(450, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 15, 0, 1, 3, true, false, false, 906, "Humidifier Pump Speed PWM-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(451, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 15, 1, 1, 3, true, false, false, 907, "SMV PWM Output-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(452, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 15, 2, 1, 3, true, false, false, 908, "Battery Charger PWM-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(456, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 15, 3, 1, 3, true, false, false, 909, "SMV Output-Percent-O", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(457, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 15, 4, 1, 3, true, false, false, 910, "Stepper 1 Percent - Spare-O", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(458, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 15, 5, 1, 3, true, false, false, 911, "Stepper 2 Percent - Spare-O", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(459, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 15, 6, 1, 3, true, false, false, 912, "Stepper 3 Percent - Spare-O", -1, AttributeDataSourceType.Percentage, "%"));
            Attributes.Add(new MLAttribute(462, SystemType.Int, 5399, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 15, 7, 1, 3, true, false, false, 1263, "Autofresh Vent Flow-O", -1, AttributeDataSourceType.Ascii, ""));
            // Relays use ReadOnly rows on 7/8, WriteOnly rows on 7/6 and ReadWrite overrides on
            // 7/7, each one wide with code 3 and the same start in all three groups. From 500 to
            // 556 the override id is the relay id plus 60 (500 to 560, 538 to 598, 556 to 616);
            // the later relays at starts 37 and 43-45 use plus one instead.
            Attributes.Add(new MLAttribute(500, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 0, 1, 3, true, false, false, 397, "Low Speed Evap Fan Output", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(500, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 0, 1, 3, true, false, false, 428, "Low Speed Evap Fan Output", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(501, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 1, 1, 3, true, false, false, 398, "High Speed Evap Fan Output", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(501, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 1, 1, 3, true, false, false, 429, "High Speed Evap Fan Output", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(502, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 2, 1, 3, true, false, false, 399, "Condenser Fan Output", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(502, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 2, 1, 3, true, false, false, 430, "Condenser Fan Output", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(503, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 3, 1, 3, true, false, false, 400, "Compressor High / Single", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(503, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 3, 1, 3, true, false, false, 431, "Compressor High / Single", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(504, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 4, 1, 3, true, false, false, 401, "Electric Heat Output", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(504, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 4, 1, 3, true, false, false, 432, "Electric Heat Output", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(505, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 5, 1, 3, true, false, false, 402, "Unloader Output", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(505, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 5, 1, 3, true, false, false, 433, "Unloader Output", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(506, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 6, 1, 3, true, false, false, 403, "Compressor Low (No humid. Config.)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(506, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 6, 1, 3, true, false, false, 434, "Compressor Low (No humid. Config.)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(507, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 7, 1, 3, true, false, false, 404, "Compressor Shorting", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(507, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 7, 1, 3, true, false, false, 435, "Compressor Shorting", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(508, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 8, 1, 3, true, false, false, 405, "Defrost Relay", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(508, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 8, 1, 3, true, false, false, 436, "Defrost Relay", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(509, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 9, 1, 3, true, false, false, 406, "In-Range Relay (No humid. config.)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(509, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 9, 1, 3, true, false, false, 437, "In-Range Relay (No humid. config.)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(510, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 10, 1, 3, true, false, false, 407, "Suction Solenoid Valve", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(510, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 10, 1, 3, true, false, false, 438, "Suction Solenoid Valve", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(511, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 11, 1, 3, true, false, false, 408, "Quench Valve (No humid. config.)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(511, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 11, 1, 3, true, false, false, 439, "Quench Valve (No humid. config.)", -1, AttributeDataSourceType.Ascii, ""));
            // No row uses id 512, but starts stay consecutive: Quench Valve at 11, Evap High
            // Efficiency at 12.
            Attributes.Add(new MLAttribute(513, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 12, 1, 3, true, false, false, 409, "Evap High Efficiency", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(513, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 12, 1, 3, true, false, false, 440, "Evap High Efficiency", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(514, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 13, 1, 3, true, false, false, 410, "Alarm Relay", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(514, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 13, 1, 3, true, false, false, 441, "Alarm Relay", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(515, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 14, 1, 3, true, false, false, 411, "Status LED", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(515, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 14, 1, 3, true, false, false, 442, "Status LED", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(516, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 15, 1, 3, true, false, false, 412, "Battery Pack Switch", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(516, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 15, 1, 3, true, false, false, 443, "Battery Pack Switch", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(517, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 16, 1, 3, true, false, false, 413, "Battery Pack Discharge", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(517, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 16, 1, 3, true, false, false, 444, "Battery Pack Discharge", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(518, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 17, 1, 3, true, false, false, 414, "RTC Battery Switch", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(518, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 17, 1, 3, true, false, false, 445, "RTC Battery Switch", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(519, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 18, 1, 3, true, false, false, 415, "Humid. Supply Tank Heater Relay (Humid. config.)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(519, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 18, 1, 3, true, false, false, 446, "Humid. Supply Tank Heater Relay (Humid. config.)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(520, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 19, 1, 3, true, false, false, 416, "Humid. Pump Direction Relay (Humid. config.)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(520, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 19, 1, 3, true, false, false, 447, "Humid. Pump Direction Relay (Humid. config.)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(521, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 20, 1, 3, true, false, false, 417, "Humid. Pump/Atomizer Power Relay (Humid. config.)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(521, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 20, 1, 3, true, false, false, 448, "Humid. Pump/Atomizer Power Relay (Humid. config.)", -1, AttributeDataSourceType.Ascii, ""));
            // Display Blank sits at 22; start 21 belongs to Cool Relay (537), which is added
            // further down, so row order does not follow start order in this group.
            Attributes.Add(new MLAttribute(523, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 22, 1, 3, true, false, false, 419, "Display Blank", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(523, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 22, 1, 3, true, false, false, 450, "Display Blank", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(524, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 23, 1, 3, true, false, false, 420, "Economizer Circuit", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(524, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 23, 1, 3, true, false, false, 451, "Economizer Circuit", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(525, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 24, 1, 3, true, false, false, 421, "Controlled Atmosphere Enable Relay", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(525, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 24, 1, 3, true, false, false, 452, "Controlled Atmosphere Enable Relay", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(526, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 25, 1, 3, true, false, false, 422, "Compressor Phase Sequence ACB Enable Relay", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(526, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 25, 1, 3, true, false, false, 453, "Compressor Phase Sequence ACB Enable Relay", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(527, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 26, 1, 3, true, false, false, 423, "Oil Separator Drain Relay", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(527, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 26, 1, 3, true, false, false, 454, "Oil Separator Drain Relay", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(528, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 27, 1, 3, true, false, false, 424, "Spare Relay K1", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(528, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 27, 1, 3, true, false, false, 455, "Spare Relay K1", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(529, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 28, 1, 3, true, false, false, 425, "Spare Relay K2", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(529, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 28, 1, 3, true, false, false, 456, "Spare Relay K2", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(530, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 29, 1, 3, true, false, false, 426, "Spare Relay K11", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(530, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 29, 1, 3, true, false, false, 457, "Spare Relay K11", -1, AttributeDataSourceType.Ascii, ""));
            // Compressor Enable Relay (from 5304) and Spare Relay K4 (5301-5303) both use start 30
            // of groups 7/8 and 7/6. Their bounds meet without overlap, so for any value in
            // 5301-5399 exactly one of them covers start 30; the overrides 591 and 598 split the
            // same way.
            Attributes.Add(new MLAttribute(531, SystemType.Int, 5304, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 30, 1, 3, true, false, false, 427, "Compressor Enable Relay", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(531, SystemType.Int, 5304, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 30, 1, 3, true, false, false, 458, "Compressor Enable Relay", -1, AttributeDataSourceType.Ascii, ""));
            // Cool Relay reads and writes start 21 over the full 5301-5399 bounds, while its
            // override 597 is bounded to 5301-5303.
            Attributes.Add(new MLAttribute(537, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 21, 1, 3, true, false, false, 1176, "Cool Relay", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(537, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 21, 1, 3, true, false, false, 1177, "Cool Relay", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(538, SystemType.Int, 5301, 5303, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 30, 1, 3, true, false, false, 1179, "Spare Relay K4", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(538, SystemType.Int, 5301, 5303, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 30, 1, 3, true, false, false, 1178, "Spare Relay K4", -1, AttributeDataSourceType.Ascii, ""));
            // CO2 Calibration, from 5314, takes start 31, the last of the consecutive relay
            // starts.
            Attributes.Add(new MLAttribute(556, SystemType.Int, 5314, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 31, 1, 3, true, false, false, 1254, "CO2 Calibration", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(556, SystemType.Int, 5314, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 31, 1, 3, true, false, false, 1255, "CO2 Calibration", -1, AttributeDataSourceType.Ascii, ""));
            // Relay overrides begin here, in the same order and with the same starts as the relay
            // rows above.
            Attributes.Add(new MLAttribute(560, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 0, 1, 3, true, false, false, 459, "Low Speed Evap Fan Output-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(561, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 1, 1, 3, true, false, false, 460, "High Speed Evap Fan Output-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(562, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 2, 1, 3, true, false, false, 461, "Condenser Fan Output-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(563, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 3, 1, 3, true, false, false, 462, "Compressor High / Single-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(564, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 4, 1, 3, true, false, false, 463, "Electric Heat Output-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(565, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 5, 1, 3, true, false, false, 464, "Unloader Output-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(566, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 6, 1, 3, true, false, false, 465, "Compressor Low (No humid. Config.)-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(567, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 7, 1, 3, true, false, false, 466, "Compressor Shorting-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(568, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 8, 1, 3, true, false, false, 467, "Defrost Relay-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(569, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 9, 1, 3, true, false, false, 468, "In-Range Relay (No humid. config.)-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(570, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 10, 1, 3, true, false, false, 469, "Suction Solenoid Valve-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(571, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 11, 1, 3, true, false, false, 470, "Quench Valve (No humid. config.)-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(573, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 12, 1, 3, true, false, false, 471, "Evap High Efficiency-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(574, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 13, 1, 3, true, false, false, 472, "Alarm Relay-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(575, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 14, 1, 3, true, false, false, 473, "Status LED-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(576, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 15, 1, 3, true, false, false, 474, "Battery Pack Switch-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(577, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 16, 1, 3, true, false, false, 475, "Battery Pack Discharge-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(578, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 17, 1, 3, true, false, false, 476, "RTC Battery Switch-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(579, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 18, 1, 3, true, false, false, 477, "Humid. Supply Tank Heater Relay (Humid. config.)-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(580, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 19, 1, 3, true, false, false, 478, "Humid. Pump Direction Relay (Humid. config.)-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(581, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 20, 1, 3, true, false, false, 479, "Humid. Pump/Atomizer Power Relay (Humid.cfg.)-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(583, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 22, 1, 3, true, false, false, 481, "Display Blank-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(584, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 23, 1, 3, true, false, false, 482, "Economizer Circuit-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(585, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 24, 1, 3, true, false, false, 483, "Controlled Atmosphere Enable Relay-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(586, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 25, 1, 3, true, false, false, 484, "Compressor Phase Sequence ACB Enable Relay-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(587, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 26, 1, 3, true, false, false, 485, "Oil Separator Drain Relay-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(588, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 27, 1, 3, true, false, false, 486, "Spare Relay K1-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(589, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 28, 1, 3, true, false, false, 487, "Spare Relay K2-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(590, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 29, 1, 3, true, false, false, 488, "Spare Relay K11-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(591, SystemType.Int, 5304, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 30, 1, 3, true, false, false, 489, "Compressor Enable Relay-O", -1, AttributeDataSourceType.Ascii, ""));
            // Cool Relay-O and Spare Relay K4-O both carry the 5301-5303 bounds; K4's override
            // holds tag 99, outside the 459-489 run of the other relay overrides.
            Attributes.Add(new MLAttribute(597, SystemType.Int, 5301, 5303, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 21, 1, 3, true, false, false, 1187, "Cool Relay - O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(598, SystemType.Int, 5301, 5303, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 30, 1, 3, true, false, false, 99, "Spare Relay K4 - O", -1, AttributeDataSourceType.Ascii, ""));
            // CO2 Calibration-O keeps the 5314 low bound of its relay and start 31, now in 7/7.
            Attributes.Add(new MLAttribute(616, SystemType.Int, 5314, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 31, 1, 3, true, false, false, 1256, "CO2 Calibration-O", -1, AttributeDataSourceType.Ascii, ""));
            // Override Enable Flag is a single ReadWrite row on 18/7; it carries AttrSRC.Sensors
            // yet leaves the first flag false.
            Attributes.Add(new MLAttribute(700, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 18, 7, 0, 1, 3, false, false, false, 1210, "Override Enable Flag", -1, AttributeDataSourceType.Ascii, ""));
            // TXV Boost Circuit, from 5321, uses relay start 37 in 7/8 and 7/6, and its override,
            // id 777, one above, uses start 37 in 7/7.
            Attributes.Add(new MLAttribute(776, SystemType.Int, 5321, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 37, 1, 3, true, false, false, 2411, "TXV Boost Circuit", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(776, SystemType.Int, 5321, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 37, 1, 3, true, false, false, 2412, "TXV Boost Circuit", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(777, SystemType.Int, 5321, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 37, 1, 3, true, false, false, 2413, "TXV Boost Circuit-O", -1, AttributeDataSourceType.Ascii, ""));
            // Air Flow Display Units (from 5317), Evaporator Fan Pulsing Temp (from 5348) and the
            // Durian flag (from 5349) continue the 18/2 chain at starts 23, 24 and 26.
            Attributes.Add(new MLAttribute(778, SystemType.Int, 5317, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 23, 1, 3, false, true, true, 2414, "ContParam.Air Flow Display Units", -1, AttributeDataSourceType.Ascii, ""));
            // This two-wide Self temperature has code 8 and the third flag false, like the other
            // Self temperature parameters in 18/2.
            Attributes.Add(new MLAttribute(779, SystemType.Int, 5348, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 24, 2, 8, false, true, false, 2416, "ContParam.Evaporator Fan Pulsing Temp", -1, AttributeDataSourceType.Self, "C"));
            Attributes.Add(new MLAttribute(780, SystemType.Int, 5349, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 26, 1, 3, false, true, true, 2420, "ContParam.Durian Low Speed Evap Pulldown Flag", -1, AttributeDataSourceType.Ascii, ""));
            // Config words 6 and 7 (from 5355) sit at starts 10 and 12 of 18/5, filling the four
            // positions that id 8's 14-wide band adds.
            Attributes.Add(new MLAttribute(855, SystemType.Int, 5355, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 5, 10, 2, 4, false, false, false, 3679, "Controller Config Word 6", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(856, SystemType.Int, 5355, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 5, 12, 2, 4, false, false, false, 3681, "Controller Config Word 7", -1, AttributeDataSourceType.Ascii, ""));
            // Configuration DB Identifier is eight wide with code 11 on group 18/19, the only row
            // on that group.
            Attributes.Add(new MLAttribute(857, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 19, 0, 8, 11, false, false, false, 3683, "Configuration DB Identifier", -1, AttributeDataSourceType.Ascii, ""));
            // Custom Config Identifier is ReadOnly at start 14 of 18/14, directly after the
            // 14-wide Model Number, with code 1.
            Attributes.Add(new MLAttribute(858, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Device, 18, 14, 14, 1, 1, false, false, false, 5296, "Custom Config Identifier", -1, AttributeDataSourceType.Ascii, ""));
            // Second row for id 700: bounds 3101-3199, AttrSRC.DC and group 4/6. These bounds
            // share no value with the 5301-5399 of the first id 700 row, so the two rows never
            // cover the same value.
            Attributes.Add(new MLAttribute(700, SystemType.Int, 3101, 3199, Accessbility.ReadWrite, AttrSRC.DC, 4, 6, 0, 1, 3, false, false, false, 1211, "CA", -1, AttributeDataSourceType.Ascii, ""));
            // Scrubber, Fresh Air Vent Solenoid and O2/UVPS Switch Control are relays at starts
            // 43, 44 and 45 of 7/8 (read), 7/6 (write) and 7/7 (override), with override ids one
            // above the relay id.
            Attributes.Add(new MLAttribute(859, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 43, 1, 3, true, false, false, 5301, "Scrubber", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(859, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 43, 1, 3, true, false, false, 5302, "Scrubber", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(860, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 43, 1, 3, true, false, false, 5303, "Scrubber-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(861, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 44, 1, 3, true, false, false, 5304, "Fresh Air Vent Solenoid", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(861, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 44, 1, 3, true, false, false, 5305, "Fresh Air Vent Solenoid", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(862, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 44, 1, 3, true, false, false, 5306, "Fresh Air Vent Solenoid-O", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(863, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 7, 8, 45, 1, 3, true, false, false, 5307, "O2/UVPS Switch Control", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(863, SystemType.Int, 5301, 5399, Accessbility.WriteOnly, AttrSRC.Sensors, 7, 6, 45, 1, 3, true, false, false, 5308, "O2/UVPS Switch Control", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(864, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Sensors, 7, 7, 45, 1, 3, true, false, false, 5309, "O2/UVPS Switch Control-O", -1, AttributeDataSourceType.Ascii, ""));
            // Group 15/49 holds six ReadOnly values laid out end to end: presence flag at 0 (width
            // 1), CO2 validity at 1 (1), CO2 concentration at 2 (4), O2 validity at 6 (1), O2
            // concentration at 7 (4) and vent opening at 11 (2), ending at 13.
            Attributes.Add(new MLAttribute(865, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 15, 49, 0, 1, 3, true, false, false, 5310, "CO2 Sensor Present", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(866, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 15, 49, 1, 1, 3, true, false, false, 5311, "CO2 Sensor Validity", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(867, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 15, 49, 2, 4, 9, true, false, false, 5312, "CO2 Concentration (%)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(868, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 15, 49, 6, 1, 3, true, false, false, 5313, "O2 Sensor Validity", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(869, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 15, 49, 7, 4, 9, true, false, false, 5314, "O2 Concentration (%)", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(870, SystemType.Int, 5301, 5399, Accessbility.ReadOnly, AttrSRC.Sensors, 15, 49, 11, 2, 4, true, false, false, 5315, "Vent Opening (CMH)", -1, AttributeDataSourceType.Airflow, "CMH"));
            // FuelWiseMode starts at 27, right after the one-wide Durian flag at 26, and carries
            // the highest low bound among the 18/2 parameters, 5361.
            Attributes.Add(new MLAttribute(871, SystemType.Int, 5361, 5399, Accessbility.ReadWrite, AttrSRC.Device, 18, 2, 27, 1, 3, false, true, true, 5298, "ContParam.FuelWiseMode", -1, AttributeDataSourceType.Ascii, ""));
            // XF Scrubber count is the one AttrSRC.Device row with the first flag set; it is
            // ReadWrite at start 22 of group 7/1, past the inputs at starts 0-19 there, with code
            // 1.
            Attributes.Add(new MLAttribute(872, SystemType.Int, 5301, 5399, Accessbility.ReadWrite, AttrSRC.Device, 7, 1, 22, 1, 1, true, false, false, 5299, "XF Scrubber count", -1, AttributeDataSourceType.Ascii, ""));
            // Thermistor calibration rows, all ReadOnly from 5367, sit in group 8/2 as triples of
            // a one-wide flag, a four-wide offset and a four-wide old offset, nine positions per
            // triple: secondary supply 4/5/9, secondary return 13/14/18, primary supply 58/59/63,
            // primary return 67/68/72. The secondary triples fill 4-21 between Ice Bath (0-3) and
            // USDA 1 Flag (22); the primary triples begin at 58, where ProbeCal.All's width ends.
            Attributes.Add(new MLAttribute(880, SystemType.Int, 5367, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 58, 1, 3, false, false, false, 5300, "Flag Primary Supply Thermistor", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(881, SystemType.Int, 5367, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 4, 1, 3, false, false, false, 5301, "Flag Secondary Supply Thermistor", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(882, SystemType.Int, 5367, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 67, 1, 3, false, false, false, 5302, "Flag Primary Return Thermistor", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(883, SystemType.Int, 5367, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 13, 1, 3, false, false, false, 5303, "Flag Secondary Return Thermistor", -1, AttributeDataSourceType.Ascii, ""));
            // Each offset starts one past its flag and each old offset four past that: 58, 59 and
            // 63 for the primary supply thermistor.
            Attributes.Add(new MLAttribute(884, SystemType.Int, 5367, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 59, 4, 9, false, false, false, 5304, "Primary Supply Thermistor offset", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(885, SystemType.Int, 5367, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 5, 4, 9, false, false, false, 5305, "Secondary Supply Thermistor offset", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(886, SystemType.Int, 5367, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 68, 4, 9, false, false, false, 5306, "Primary Return Thermistor offset", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(887, SystemType.Int, 5367, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 14, 4, 9, false, false, false, 5307, "Secondary Return Thermistor offset", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(888, SystemType.Int, 5367, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 63, 4, 9, false, false, false, 5308, "Primary Supply Thermistor old offset", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(889, SystemType.Int, 5367, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 9, 4, 9, false, false, false, 5309, "Secondary Supply Thermistor old offset", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(890, SystemType.Int, 5367, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 72, 4, 9, false, false, false, 5310, "Primary Return Thermistor old offset", -1, AttributeDataSourceType.Ascii, ""));
            Attributes.Add(new MLAttribute(891, SystemType.Int, 5367, 5399, Accessbility.ReadOnly, AttrSRC.Device, 8, 2, 18, 4, 9, false, false, false, 5311, "Secondary Return Thermistor old offset", -1, AttributeDataSourceType.Ascii, ""));
            // Calibration Comment is the only row on group 27/1: WriteOnly from 5367, 80 wide at
            // start 11 with code 12, and the last row added to the table.
            Attributes.Add(new MLAttribute(892, SystemType.Int, 5367, 5399, Accessbility.WriteOnly, AttrSRC.Device, 27, 1, 11, 80, 12, false, false, false, 5312, "Calibration Comment", -1, AttributeDataSourceType.Ascii, ""));
        }
    }
}
