/*
 * Builds the attribute table for SystemType.ML3_RECIP: one method, Intialize, replaces Attributes
 * with a new list and appends a fixed sequence of MLAttribute rows, one per Add call. Each row
 * pairs a first number with a low and high bound, an Accessbility and an AttrSRC. One first number
 * can therefore occur in several rows that differ only by bound range or by access direction.
 * Nothing here is computed; every value is a literal, and the method only writes the table, never
 * reads it back. In this file the list exists only after Intialize has run, so anything that reads
 * Attributes depends on that call having come first.
 */
using DravoVio.Common;
using DravoVio.DomainObjects;
using System.Collections.Generic;

namespace DravoVio.OnlineServices
{
    public partial class ML3RecipStrategy : Strategy
    {
        /// <summary>
        /// Overrides the Strategy member spelled Intialize, exactly as spelled here; an override
        /// further down must use the same spelling to replace this one. The body takes no input and
        /// has no branches, so every call builds the same rows in the same order.
        /// </summary>
        public override void Intialize()
        {
            // Assigns a fresh list rather than clearing the old one. Calling Intialize again
            // therefore drops every earlier row instead of appending a second copy, while any code
            // still holding the previous list object keeps seeing the old rows. Because the list
            // starts empty here, it enumerates rows in exactly the order of the Add calls below.
            Attributes = new List<MLAttribute>();
            // Most rows pass nineteen arguments in this order: a first number, the SystemType, a
            // low and a high bound, an Accessbility, an AttrSRC, five integers, three booleans,
            // another integer, a display name, one more integer, an AttributeDataSourceType and a
            // unit string. In the comments below, a group such as "7, 9" means the seventh and
            // eighth arguments, "at 18" means the ninth, and "tenth" and "eleventh" are the last
            // two of the five integers. First number 1 has this READABLE row and a WRITABLE row
            // next.
            Attributes.Add(new MLAttribute(1, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 15, 2, 30, 4, 9, false, false, false, 102, "Controller Temperature Setpoint", -1, AttributeDataSourceType.None, "C"));
            // The write row differs from the read row in all five integers (18, 1, 0, 2, 8 against
            // 15, 2, 30, 4, 9), so read and write forms of one entry need not share those values.
            // Their fifteenth arguments also differ, 103 against 102. That value separates the two
            // rows even though the first number and the name match.
            Attributes.Add(new MLAttribute(1, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.ECC, 18, 1, 0, 2, 8, false, false, false, 103, "Controller Temperature Setpoint", -1, AttributeDataSourceType.None, "C"));
            // This is one of exactly two ECC rows whose twelfth argument is true; the other is XF
            // Scrubber count near the end. Its integers 7, 9, 18, 4, 9 are identical to those of
            // the LIVE Return Temperature 1 row, first number 206. The same numbers therefore
            // appear under two sources, two first numbers and two names.
            Attributes.Add(new MLAttribute(2, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 7, 9, 18, 4, 9, true, false, false, 104, "Primary Return Temp", -1, AttributeDataSourceType.None, "C"));
            // Likewise, 7, 9, 22, 4, 9 recurs in the LIVE Supply Temperature 1 row for first
            // number 207. Duplicated integer sets are not merged: each row keeps its own first
            // number and fifteenth value.
            Attributes.Add(new MLAttribute(3, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 7, 9, 22, 4, 9, false, false, false, 105, "Primary Supply Temp", -1, AttributeDataSourceType.None, "C"));
            // Control Mode uses 15, 2 like the setpoint read row, but sits at 10 with tenth value
            // 1. Throughout this table a tenth value of 1 is paired with eleventh value 3. The
            // only exceptions are a few rows that pass 1, 1: the two DCConfig Log Types rows,
            // Custom Config Identifier and XF Scrubber count.
            Attributes.Add(new MLAttribute(4, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 15, 2, 10, 1, 3, false, false, false, 106, "Control Mode", -1, AttributeDataSourceType.Enumeration, ""));
            // The Container ID read row is in the 5, 1 group at 10 with tenth 11. Ten plus eleven
            // is 21, which stays below the CA Serial Number row at 22 in the same group.
            Attributes.Add(new MLAttribute(5, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 5, 1, 10, 11, 11, false, false, false, 107, "Container ID R", -1, AttributeDataSourceType.Enumeration, ""));
            // The write row moves to 18, 8 at 0 but keeps 11, 11 for the tenth and eleventh
            // values. Read and write forms can agree on those two even when their first three
            // integers differ.
            Attributes.Add(new MLAttribute(5, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.ECC, 18, 8, 0, 11, 11, false, false, false, 108, "Container ID R", -1, AttributeDataSourceType.Enumeration, ""));
            // A BOTH row stands alone. First number 6 has no separate READABLE or WRITABLE row, so
            // this single row carries the integers for both directions.
            Attributes.Add(new MLAttribute(6, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 6, 0, 2, 5, false, false, false, 109, "Compressor Hour Meter (10-hour ticks)", -1, AttributeDataSourceType.Enumeration, ""));
            // First number 8 is split into three rows over the adjoining bands 5101–5119,
            // 5120–5154 and 5155–5199. These neither overlap nor leave a gap, so any value from
            // 5101 to 5199 falls inside exactly one of them. Across the three rows only the tenth
            // value (6, 10, 14) and the fifteenth value (115, 244, 3676) change.
            Attributes.Add(new MLAttribute(8, SystemType.ML3_RECIP, 5101, 5119, Accessbility.BOTH, AttrSRC.ECC, 18, 5, 0, 6, 12, false, false, false, 115, "Controller Config.All Words", -1, AttributeDataSourceType.Enumeration, ""));
            // Each band's tenth value equals the ninth-plus-tenth end of the last Controller
            // Config Word row present in that band. Words 1 to 3 sit at 0, 2 and 4 with tenth 2
            // each, so for 5101–5119 the end is 4 + 2 = 6. Words 4 and 5, which begin at 5120, sit
            // at 6 and 8, which gives 8 + 2 = 10 for this band.
            Attributes.Add(new MLAttribute(8, SystemType.ML3_RECIP, 5120, 5154, Accessbility.BOTH, AttrSRC.ECC, 18, 5, 0, 10, 12, false, false, false, 244, "Controller Config.All Words", -1, AttributeDataSourceType.Enumeration, ""));
            // From 5155 words 6 and 7 join at 10 and 12, and 12 + 2 = 14 matches this band's tenth
            // value. The three rows of first number 8 keep that sum, so a new word row in a band
            // goes together with a larger tenth value for the row of that band.
            Attributes.Add(new MLAttribute(8, SystemType.ML3_RECIP, 5155, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 5, 0, 14, 12, false, false, false, 3676, "Controller Config.All Words", -1, AttributeDataSourceType.Enumeration, ""));
            // Word rows 9, 10 and 11 cover the whole 5101–5199 range. They step by 2 from 0, each
            // with tenth 2 and eleventh 4, and read and write through one BOTH row apiece.
            Attributes.Add(new MLAttribute(9, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 5, 0, 2, 4, false, false, false, 116, "Controller Config Word 1", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(10, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 5, 2, 2, 4, false, false, false, 117, "Controller Config Word 2", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(11, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 5, 4, 2, 4, false, false, false, 118, "Controller Config Word 3", -1, AttributeDataSourceType.Enumeration, ""));
            // Words 4 and 5 begin at 5120, the low bound of the second band of first number 8.
            // Below 5120 neither word row applies, and the whole-block row for that range ends at
            // 6, just before word 4's position.
            Attributes.Add(new MLAttribute(12, SystemType.ML3_RECIP, 5120, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 5, 6, 2, 4, false, false, false, 173, "Controller Config Word 4", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(13, SystemType.ML3_RECIP, 5120, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 5, 8, 2, 4, false, false, false, 174, "Controller Config Word 5", -1, AttributeDataSourceType.Enumeration, ""));
            // Model Number sits under 18, 14 at 0 with tenth 14. The Custom Config Identifier row
            // near the end also uses 18, 14, at 14, the first position after 0 + 14.
            Attributes.Add(new MLAttribute(14, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 14, 0, 14, 11, false, false, false, 1276, "Controller Config Model Number", -1, AttributeDataSourceType.Enumeration, ""));
            // The ContParam whole-block row, first number 15, is split into four bands: 5101–5122,
            // 5123–5147, 5148 alone and 5149–5199. Their tenth values are 12, 22, 24 and 25. A
            // band can be a single value when both bounds are equal, as the 5148 row shows.
            Attributes.Add(new MLAttribute(15, SystemType.ML3_RECIP, 5101, 5122, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 0, 12, 12, false, false, false, 122, "ContParam.All Data (All Controller Parameters)", -1, AttributeDataSourceType.Enumeration, ""));
            // The 5123–5147 band raises the tenth value from 12 to 22. The value 5123 is also
            // where Variable Economy Temperature and the upper halves of Temp Units and Economy
            // Mode begin.
            Attributes.Add(new MLAttribute(15, SystemType.ML3_RECIP, 5123, 5147, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 0, 22, 12, false, false, false, 1216, "ContParam.All Data (All Controller Parameters)", -1, AttributeDataSourceType.Enumeration, ""));
            // The single-value band 5148 has tenth 24, and 5148 is also the low bound of
            // Evaporator Fan Pulsing Temp.
            Attributes.Add(new MLAttribute(15, SystemType.ML3_RECIP, 5148, 5148, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 0, 24, 12, false, false, false, 2417, "ContParam.All Data (All Controller Parameters)", -1, AttributeDataSourceType.Enumeration, ""));
            // From 5149 the tenth value is 25, and 5149 is also the low bound of the Durian Low
            // Speed Evap Pulldown Flag row.
            Attributes.Add(new MLAttribute(15, SystemType.ML3_RECIP, 5149, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 0, 25, 12, false, false, false, 2421, "ContParam.All Data (All Controller Parameters)", -1, AttributeDataSourceType.Enumeration, ""));
            // ContParam rows marked EditableParam set the thirteenth or fourteenth boolean, which
            // the rows above leave false. Here both are true, and the seventeenth value is 3
            // instead of the -1 most rows carry. Fields 16 through 25 step the ninth value by one
            // from 0 under 18, 2, each with tenth 1.
            Attributes.Add(new MLAttribute(16, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 0, 1, 3, false, true, true, 123, "ContParam.Defrost Interval", 3, AttributeDataSourceType.Enumeration, "")); //EditableParam
            // Temp Units splits at 5122/5123 in the same way as the whole-block row. The two
            // halves keep identical integers, flags and seventeenth value 0, and differ only in
            // range and in fifteenth value, 124 against 1228.
            Attributes.Add(new MLAttribute(17, SystemType.ML3_RECIP, 5101, 5122, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 1, 1, 3, false, true, true, 124, "ContParam.Temp Units", 0, AttributeDataSourceType.Enumeration, ""));  //EditableParam
            Attributes.Add(new MLAttribute(17, SystemType.ML3_RECIP, 5123, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 1, 1, 3, false, true, true, 1228, "ContParam.Temp Units", 0, AttributeDataSourceType.Enumeration, "")); //EditableParam
            // Shutdown Mode through Current Limit continue at 2, 3, 4 and 5 with tenth 1. Their
            // seventeenth values are 3, 3, 0 and 3 as written.
            Attributes.Add(new MLAttribute(18, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 2, 1, 3, false, true, true, 125, "ContParam.Shutdown Mode", 3, AttributeDataSourceType.Enumeration, "")); //EditableParam
            Attributes.Add(new MLAttribute(19, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 3, 1, 3, false, true, true, 126, "ContParam.In Range Tolerance", 3, AttributeDataSourceType.Enumeration, ""));         //EditableParam
            Attributes.Add(new MLAttribute(20, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 4, 1, 3, false, true, true, 127, "ContParam.Stagger Start Time", 0, AttributeDataSourceType.Enumeration, ""));  //EditableParam
            Attributes.Add(new MLAttribute(21, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 5, 1, 3, false, true, true, 128, "ContParam.Current Limit", 3, AttributeDataSourceType.Enumeration, ""));      //EditableParam
            // Uses a second MLAttribute overload. After the name come the numbers 65, 65, 95, 1
            // and the unit "C", and the AttributeDataSourceType is the last argument instead of
            // sitting before the unit. The same argument shape appears only here and in the Max
            // CO2 Limit and Min O2 Limit rows, so a change to that overload's parameter order
            // affects exactly these three lines.
            Attributes.Add(new MLAttribute(22, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 6, 1, 3, false, true, true, 129, "ContParam.Humidity Setpoint", 65, 65, 95, 1, "C", AttributeDataSourceType.Enumeration));  //EditableParam
            // Economy Mode splits at 5122/5123 like Temp Units. Both halves sit at 7 with
            // seventeenth value 0, with fifteenth values 131 and 1230.
            Attributes.Add(new MLAttribute(23, SystemType.ML3_RECIP, 5101, 5122, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 7, 1, 3, false, true, true, 131, "ContParam.Economy Mode", 0, AttributeDataSourceType.Enumeration, ""));  //EditableParam
            Attributes.Add(new MLAttribute(23, SystemType.ML3_RECIP, 5123, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 7, 1, 3, false, true, true, 1230, "ContParam.Economy Mode", 0, AttributeDataSourceType.Enumeration, ""));    //EditableParam
            // Bulb Mode and Evap Fan Speed leave the thirteenth boolean false but set the
            // fourteenth true, unlike the EditableParam rows before them. The two flags therefore
            // vary independently of each other.
            Attributes.Add(new MLAttribute(24, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 8, 1, 3, false, false, true, 132, "ContParam.Bulb Mode", 0, AttributeDataSourceType.Enumeration, ""));  //EditableParam
            Attributes.Add(new MLAttribute(25, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 9, 1, 3, false, false, true, 133, "ContParam.Evap Fan Speed", 0, AttributeDataSourceType.Enumeration, ""));      //EditableParam
            // Variable Defrost takes tenth 2 with eleventh 6 and uses source None with unit "C".
            // Its fourteenth flag is false, the opposite of the enumeration-backed ContParam rows
            // around it, and it ends at 10 + 2 = 12, where Autofresh Mode begins.
            Attributes.Add(new MLAttribute(26, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 10, 2, 6, false, true, false, 134, "ContParam.Variable Defrost", -1, AttributeDataSourceType.None, "C"));  //EditableParam
            // The 5, 1 group collects several DC Desc Block rows. This DataCorder Software Rev row
            // and the Controller Software Rev row for first number 44 share 5, 1, 8, 2, 4 exactly,
            // and differ only in first number, fifteenth value and name.
            Attributes.Add(new MLAttribute(27, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 5, 1, 8, 2, 4, false, false, false, 135, "DataCorder Software Rev (DC Desc Block)", -1, AttributeDataSourceType.Enumeration, ""));
            // CA Serial Number sits at 22 with tenth 8, beyond the end of the Container ID read
            // row at 10 + 11 = 21.
            Attributes.Add(new MLAttribute(28, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 5, 1, 22, 8, 11, false, false, false, 136, "CA Serial Number (DC Desc Block)", -1, AttributeDataSourceType.Enumeration, ""));
            // Controller Serial Number has the same 5, 1, 0, 8, 11 as the Datacorder Serial Number
            // row for first number 55. Two names therefore map to one set of integers.
            Attributes.Add(new MLAttribute(29, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 5, 1, 0, 8, 11, false, false, false, 137, "Controller Serial Number (DC Desc Block)", -1, AttributeDataSourceType.Enumeration, ""));
            // Among the ECC rows under 5, 3, Last Trip Start sits at 0 with tenth 5, Num Records
            // Recorded at 7 with tenth 2, and First Day Recorded at 9. Here 7 + 2 = 9, while 0 + 5
            // = 5 leaves 5 and 6 without an ECC row in that group.
            Attributes.Add(new MLAttribute(30, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 5, 3, 0, 5, 14, false, false, false, 139, "Last Trip Start (DC Mem Config Block)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(31, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 5, 3, 7, 2, 4, false, false, false, 140, "Num Records Recorded (DC Mem Config Block)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(32, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 5, 3, 9, 3, 13, false, false, false, 141, "First Day Recorded (DC Mem Config Block)", -1, AttributeDataSourceType.Enumeration, ""));
            // ProbeCal.All Data covers 8, 2 from 0 with tenth 58. The field rows follow a
            // nine-step pattern: a flag with tenth 1 at 22, 31, 40 and 49, and an offset with
            // tenth 4 one position later at 23, 32, 41 and 50. For example, 23 + 4 = 27 leaves 27
            // to 30 before the next flag at 31.
            Attributes.Add(new MLAttribute(33, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 0, 58, 12, false, false, false, 142, "ProbeCal.All Data (Current Probe Cal Values)", -1, AttributeDataSourceType.Enumeration, ""));
            // In the 5101–5199 rows, Ice Bath Temperature at 0 with tenth 4 is the only ProbeCal
            // field below 22 apart from the All Data row. The thermistor rows that begin at 5166
            // later fill positions 4 through 21.
            Attributes.Add(new MLAttribute(34, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 0, 4, 9, false, false, false, 143, "ProbeCal.Ice Bath Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(35, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 22, 1, 3, false, false, false, 144, "ProbeCal.USDA 1 Flag", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(36, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 31, 1, 3, false, false, false, 145, "ProbeCal.USDA 2 Flag", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(37, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 40, 1, 3, false, false, false, 146, "ProbeCal.USDA 3 Flag", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(38, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 49, 1, 3, false, false, false, 147, "ProbeCal.Cargo Flag", -1, AttributeDataSourceType.Enumeration, ""));
            // The four offset rows use source Enumeration with an empty unit, while Ice Bath
            // Temperature uses None with "C". Their fifteenth values run 148 to 151, after the
            // flags' 144 to 147.
            Attributes.Add(new MLAttribute(39, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 23, 4, 9, false, false, false, 148, "ProbeCal.USDA 1 Offset", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(40, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 32, 4, 9, false, false, false, 149, "ProbeCal.USDA 2 Offset", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(41, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 41, 4, 9, false, false, false, 150, "ProbeCal.USDA 3 Offset", -1, AttributeDataSourceType.Enumeration, ""));
            // Cargo Offset at 50 with tenth 4 ends at 54, four short of the All Data row's 58. No
            // row valid over 5101–5199 starts at 54 to 57 under 8, 2.
            Attributes.Add(new MLAttribute(42, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 50, 4, 9, false, false, false, 151, "ProbeCal.Cargo Offset", -1, AttributeDataSourceType.Enumeration, ""));
            // DataCorder Date/Time is the only row under 3, 1, with tenth 6 and eleventh 15. As a
            // BOTH row, it uses the same integers for reading and writing.
            Attributes.Add(new MLAttribute(43, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 3, 1, 0, 6, 15, false, false, false, 114, "DataCorder Date/Time", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(44, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 5, 1, 8, 2, 4, false, false, false, 138, "Controller Software Rev (DC Desc Block)", -1, AttributeDataSourceType.Enumeration, ""));
            // DataCorder Configuration spans 5, 2 with tenth 24, and its DCConfig field rows add
            // up to exactly that. Positions 0, 1, 2 and 3 have tenth 1 each; 4 and 12 have tenth
            // 8; 20 and 21 have tenth 1; and 22 has tenth 2, which ends at 24.
            Attributes.Add(new MLAttribute(45, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 5, 2, 0, 24, 12, false, false, false, 152, "DataCorder Configuration", -1, AttributeDataSourceType.Enumeration, ""));
            // DCConfig field rows are BOTH rows like their parent block row. Reading or writing a
            // single field therefore uses the same integers, and no field has a separate write
            // row.
            Attributes.Add(new MLAttribute(46, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 5, 2, 0, 1, 3, false, false, false, 154, "DCConfig.Controller Address", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(47, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 5, 2, 1, 1, 3, false, false, false, 155, "DCConfig.CA Address", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(48, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 5, 2, 2, 1, 3, false, false, false, 156, "DCConfig.Config Option Number", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(49, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 5, 2, 3, 1, 3, false, false, false, 157, "DCConfig.Logging Interval", -1, AttributeDataSourceType.Enumeration, ""));
            // Local Sensor Indices and Network Sensor Indices each take tenth 8 with eleventh 10,
            // starting eight apart at 4 and 12.
            Attributes.Add(new MLAttribute(50, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 5, 2, 4, 8, 10, false, false, false, 158, "DCConfig.Local Sensor Indices", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(51, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 5, 2, 12, 8, 10, false, false, false, 159, "DCConfig.Network Sensor Indices", -1, AttributeDataSourceType.Enumeration, ""));
            // The two Log Types rows pass 1, 1 for tenth and eleventh, and the Alarm Flags row
            // passes 2, 2. These are the only DCConfig rows where those two values match.
            Attributes.Add(new MLAttribute(52, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 5, 2, 20, 1, 1, false, false, false, 160, "DCConfig.Local Sensor Log Types", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(53, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 5, 2, 21, 1, 1, false, false, false, 161, "DCConfig.Network Sensor Log Types", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(54, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 5, 2, 22, 2, 2, false, false, false, 162, "DCConfig.Local Sensor Alarm Flags", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(55, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 5, 1, 0, 8, 11, false, false, false, 163, "Datacorder Serial Number (DC Desc Block)", -1, AttributeDataSourceType.Enumeration, ""));
            // CurrProbeTemps.All is a LIVE row at 7, 9, 74 with tenth 16, and the four rows after
            // it divide that span. They sit at 74, 78, 82 and 86 with tenth 4 each, so 86 + 4 = 90
            // = 74 + 16. Internal Thermistor Temperature, at 90, starts immediately after.
            Attributes.Add(new MLAttribute(56, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 74, 16, 12, false, false, false, 164, "CurrProbeTemps.All (Current Probe Temperatures)", -1, AttributeDataSourceType.Enumeration, ""));
            // These four rows use the same 7, 9 integers as the USDA 1 to 3 and Cargo 4 rows with
            // first numbers 226 to 229. The same positions therefore appear under two sets of
            // first numbers, with twelfth flags false here and true there.
            Attributes.Add(new MLAttribute(57, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 74, 4, 9, false, false, false, 165, "CurrProbeTemps.USDA1", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(58, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 78, 4, 9, false, false, false, 166, "CurrProbeTemps.USDA2", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(59, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 82, 4, 9, false, false, false, 167, "CurrProbeTemps.USDA3", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(60, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 86, 4, 9, false, false, false, 168, "CurrProbeTemps.Cargo", -1, AttributeDataSourceType.None, "C"));
            // ISO Trip Header has a READABLE row under 5, 7 and a WRITABLE row under 5, 11, both
            // with tenth 128, the largest tenth value in the table.
            Attributes.Add(new MLAttribute(61, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 5, 7, 0, 128, 12, false, false, false, 169, "ISO Trip Header", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(61, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.ECC, 5, 11, 0, 128, 12, false, false, false, 170, "ISO Trip Header", -1, AttributeDataSourceType.Enumeration, ""));
            // Probe Cals Data for Interrogation has only a READABLE row and is the only row under
            // 5, 5, with tenth 30.
            Attributes.Add(new MLAttribute(62, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 5, 5, 0, 30, 12, false, false, false, 171, "Probe Cals Data for Interrogation", -1, AttributeDataSourceType.Enumeration, ""));
            // First numbers 101 to 104 each have only a WRITABLE row, with no READABLE partner.
            // Their names end in Write Only.
            Attributes.Add(new MLAttribute(101, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.ECC, 4, 1, 0, 3, 12, false, false, false, 110, "New Trip Start - Write Only", -1, AttributeDataSourceType.Enumeration, ""));
            // USDA Trip Comment uses the same 4, 1, 0 as New Trip Start but with tenth 82 instead
            // of 3. The two rows differ only in first number, tenth value, fifteenth value and
            // name.
            Attributes.Add(new MLAttribute(102, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.ECC, 4, 1, 0, 82, 12, false, false, false, 111, "USDA Trip Comment-Write Only", -1, AttributeDataSourceType.Enumeration, ""));
            // Inactivate Alarm #88 is the only row under 18, 13. It sits at 4 with tenth 1 and has
            // no read row.
            Attributes.Add(new MLAttribute(103, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.ECC, 18, 13, 4, 1, 3, false, false, false, 112, "Inactivate Alarm #88-Write Only", -1, AttributeDataSourceType.Enumeration, ""));
            // New Probe Calibration Values writes under 8, 1 with tenth 17, while every ProbeCal
            // read row uses 8, 2.
            Attributes.Add(new MLAttribute(104, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.ECC, 8, 1, 0, 17, 12, false, false, false, 113, "New Probe Calibration Values-Write Only", -1, AttributeDataSourceType.Enumeration, ""));
            // The Autofresh rows start at 5125, so for 5101–5124 none of first numbers 105 to 108,
            // 110 or 111 applies; 109 starts earlier, at 5123. Their positions continue the
            // ContParam sequence after Variable Defrost's end at 12. Each row starts at the
            // previous one's ninth plus tenth: 12 + 1 = 13, 13 + 2 = 15, then 17, 19, 21 and 22.
            Attributes.Add(new MLAttribute(105, SystemType.ML3_RECIP, 5125, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 12, 1, 3, false, true, true, 1218, "ContParam.Autofresh Mode", 1, AttributeDataSourceType.Enumeration, ""));          //EditableParam
            Attributes.Add(new MLAttribute(106, SystemType.ML3_RECIP, 5125, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 13, 2, 4, false, true, true, 1219, "ContParam.Autofresh Flow", 0, AttributeDataSourceType.Enumeration, ""));        //EditableParam
            // Autofresh Timer passes 50 as its seventeenth value, where Autofresh Mode passes 1
            // and Autofresh Flow passes 0.
            Attributes.Add(new MLAttribute(107, SystemType.ML3_RECIP, 5125, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 15, 2, 4, false, true, true, 1220, "ContParam.Autofresh Timer", 50, AttributeDataSourceType.Enumeration, ""));      //EditableParam
            // Variable Autofresh Temperature pairs tenth 2 with eleventh 16; it is the only row
            // with eleventh 16. Like Variable Defrost, it uses None with "C" and leaves the
            // fourteenth flag false.
            Attributes.Add(new MLAttribute(108, SystemType.ML3_RECIP, 5125, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 17, 2, 16, false, true, false, 1221, "ContParam.Variable Autofresh Temperature", -1, AttributeDataSourceType.None, "C"));  //EditableParam
            // Variable Economy Temperature begins at 5123, two below the Autofresh rows. Like
            // Variable Defrost, it pairs tenth 2 with eleventh 6.
            Attributes.Add(new MLAttribute(109, SystemType.ML3_RECIP, 5123, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 19, 2, 6, false, true, false, 1222, "ContParam.Variable Economy Temperature", -1, AttributeDataSourceType.None, "C"));  //EditableParam
            // Max CO2 Limit uses the second overload with the numbers 0, 0, 19, 1, unit "%" and
            // source GasImpDecPlace. Min O2 Limit on the next line uses 21, 2, 21, 1. The two rows
            // sit at 21 and 22, each with tenth 1.
            Attributes.Add(new MLAttribute(110, SystemType.ML3_RECIP, 5125, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 21, 1, 3, false, true, true, 1233, "ContParam.Max CO2 Limit", 0, 0, 19, 1, "%", AttributeDataSourceType.GasImpDecPlace));  //EditableParam
            Attributes.Add(new MLAttribute(111, SystemType.ML3_RECIP, 5125, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 22, 1, 3, false, true, true, 1234, "ContParam.Min O2 Limit", 21, 2, 21, 1, "%", AttributeDataSourceType.GasImpDecPlace));    //EditableParam
            // The LIVE analog block starts here. Each first number from 200 on has a READABLE row
            // under 7, 9 and a WRITABLE row under 7, 10 with identical ninth, tenth and eleventh
            // values. Each pair's position is the previous pair's ninth plus tenth: 0 + 2 = 2 for
            // Humidity, 2 + 4 = 6 for Ambient Temperature, and +4 for each pair after that.
            Attributes.Add(new MLAttribute(200, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 0, 2, 4, true, false, false, 703, "Supply Line Frequency", -1, AttributeDataSourceType.Enumeration, ""));
            // In the 5107–5199 rows, READABLE fifteenth values run 703 to 730 and WRITABLE ones
            // 731 to 758, one of each per first number in listing order. The -O rows further down
            // continue with 759 to 786.
            Attributes.Add(new MLAttribute(200, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 0, 2, 4, true, false, false, 731, "Supply Line Frequency", -1, AttributeDataSourceType.Enumeration, ""));
            // The Humidity name keeps its trailing space in both rows, and so do both Cargo 4
            // Temperature rows. The strings go into the rows exactly as written.
            Attributes.Add(new MLAttribute(201, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 2, 4, 9, true, false, false, 704, "Humidity ", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(201, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 2, 4, 9, true, false, false, 732, "Humidity ", -1, AttributeDataSourceType.Enumeration, ""));
            // In this block, temperature rows use source None with unit "C", and currents, line
            // volts, frequency and Humidity use Enumeration with an empty unit. Battery and DC
            // voltages use Voltage with "V", and pressures use Pressure with "Bar".
            Attributes.Add(new MLAttribute(202, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 6, 4, 9, true, false, false, 705, "Ambient Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(202, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 6, 4, 9, true, false, false, 733, "Ambient Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(203, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 10, 4, 9, true, false, false, 706, "Compressor Suction Temp", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(203, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 10, 4, 9, true, false, false, 734, "Compressor Suction Temp", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(204, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 14, 4, 9, true, false, false, 707, "Compressor Discharge Temp", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(204, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 14, 4, 9, true, false, false, 735, "Compressor Discharge Temp", -1, AttributeDataSourceType.None, "C"));
            // The first numbers skip 205 and 208 here, and later 216, 217 and 220 to 222, so they
            // are not contiguous. The positions, however, keep stepping by 4 without gaps: 14 to
            // 18 here and 58 to 62 at the pressures.
            Attributes.Add(new MLAttribute(206, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 18, 4, 9, true, false, false, 708, "Return Temperature 1", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(206, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 18, 4, 9, true, false, false, 736, "Return Temperature 1", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(207, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 22, 4, 9, true, false, false, 709, "Supply Temperature 1", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(207, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 22, 4, 9, true, false, false, 737, "Supply Temperature 1", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(209, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 26, 4, 9, true, false, false, 710, "Current-Phase A", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(209, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 26, 4, 9, true, false, false, 738, "Current-Phase A", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(210, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 30, 4, 9, true, false, false, 711, "Current-Phase B", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(210, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 30, 4, 9, true, false, false, 739, "Current-Phase B", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(211, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 34, 4, 9, true, false, false, 712, "Current-Phase C (calculated)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(211, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 34, 4, 9, true, false, false, 740, "Current-Phase C (calculated)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(212, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 38, 4, 9, true, false, false, 713, "Supply Line Volts (Calculated)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(212, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 38, 4, 9, true, false, false, 741, "Supply Line Volts (Calculated)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(213, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 42, 4, 9, true, false, false, 714, "Defrost Thermistor Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(213, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 42, 4, 9, true, false, false, 742, "Defrost Thermistor Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(214, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 46, 4, 9, true, false, false, 715, "Battery Pack Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(214, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 46, 4, 9, true, false, false, 743, "Battery Pack Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(215, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 50, 4, 9, true, false, false, 716, "Power Supply DC Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(215, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 50, 4, 9, true, false, false, 744, "Power Supply DC Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(218, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 54, 4, 9, true, false, false, 717, "Discharge Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(218, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 54, 4, 9, true, false, false, 745, "Discharge Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(219, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 58, 4, 9, true, false, false, 718, "Suction Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(219, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 58, 4, 9, true, false, false, 746, "Suction Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(223, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 62, 4, 9, true, false, false, 719, "CPC Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(223, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 62, 4, 9, true, false, false, 747, "CPC Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(224, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 66, 4, 9, true, false, false, 720, "Supply Temperature 2", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(224, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 66, 4, 9, true, false, false, 748, "Supply Temperature 2", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(225, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 70, 4, 9, true, false, false, 721, "Return Temperature 2", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(225, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 70, 4, 9, true, false, false, 749, "Return Temperature 2", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(226, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 74, 4, 9, true, false, false, 722, "USDA 1 Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(226, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 74, 4, 9, true, false, false, 750, "USDA 1 Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(227, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 78, 4, 9, true, false, false, 723, "USDA 2 Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(227, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 78, 4, 9, true, false, false, 751, "USDA 2 Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(228, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 82, 4, 9, true, false, false, 724, "USDA 3 Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(228, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 82, 4, 9, true, false, false, 752, "USDA 3 Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(229, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 86, 4, 9, true, false, false, 725, "Cargo 4 Temperature ", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(229, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 86, 4, 9, true, false, false, 753, "Cargo 4 Temperature ", -1, AttributeDataSourceType.None, "C"));
            // Internal Thermistor Temperature at 90 and RTC Battery Voltage at 94 continue the
            // four-step sequence. The next position, 98, is the first one whose owner depends on
            // the bounds.
            Attributes.Add(new MLAttribute(230, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 90, 4, 9, true, false, false, 726, "Internal Thermistor Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(230, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 90, 4, 9, true, false, false, 754, "Internal Thermistor Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(231, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 94, 4, 9, true, false, false, 727, "RTC Battery Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(231, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 94, 4, 9, true, false, false, 755, "RTC Battery Voltage", -1, AttributeDataSourceType.Voltage, "V"));
            // From 5107 the Humidity water temp pair takes 98, which pushes both composite entries
            // up by 4. For 5106 the composite supply rows at 98 apply and no humidity water row
            // matches. For 5107, humidity water takes 98, composite supply 102 and composite
            // return 106.
            Attributes.Add(new MLAttribute(232, SystemType.ML3_RECIP, 5107, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 98, 4, 9, true, false, false, 728, "Humidity water temp.", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(232, SystemType.ML3_RECIP, 5107, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 98, 4, 9, true, false, false, 756, "Humidity water temp.", -1, AttributeDataSourceType.None, "C"));
            // First number 233 therefore has four rows: a READABLE and a WRITABLE row for
            // 5101–5106, and another pair for 5107–5199. Each of the four has its own fifteenth
            // value: 1182, 1181, 729 and 757.
            Attributes.Add(new MLAttribute(233, SystemType.ML3_RECIP, 5101, 5106, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 98, 4, 9, true, false, false, 1182, "Composite supply", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(233, SystemType.ML3_RECIP, 5101, 5106, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 98, 4, 9, true, false, false, 1181, "Composite supply", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(233, SystemType.ML3_RECIP, 5107, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 102, 4, 9, true, false, false, 729, "Composite supply", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(233, SystemType.ML3_RECIP, 5107, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 102, 4, 9, true, false, false, 757, "Composite supply", -1, AttributeDataSourceType.None, "C"));
            // Composite return repeats the split at 102 below 5107 and 106 from 5107. Its lower
            // band thus takes the position that the upper band gives to composite supply, and the
            // two ranges never overlap.
            Attributes.Add(new MLAttribute(234, SystemType.ML3_RECIP, 5101, 5106, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 102, 4, 9, true, false, false, 1183, "Composite return", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(234, SystemType.ML3_RECIP, 5101, 5106, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 102, 4, 9, true, false, false, 1184, "Composite return", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(234, SystemType.ML3_RECIP, 5107, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 106, 4, 9, true, false, false, 730, "Composite return", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(234, SystemType.ML3_RECIP, 5107, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 106, 4, 9, true, false, false, 758, "Composite return", -1, AttributeDataSourceType.None, "C"));
            // The CO2 Sensor and O2 (Calculated) pairs start at 5125 and continue the four-step
            // sequence at 110 and 114, after composite return's 106 + 4.
            Attributes.Add(new MLAttribute(255, SystemType.ML3_RECIP, 5125, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 110, 4, 9, true, false, false, 1243, "CO2 Sensor", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(255, SystemType.ML3_RECIP, 5125, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 110, 4, 9, true, false, false, 1244, "CO2 Sensor", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(256, SystemType.ML3_RECIP, 5125, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 114, 4, 9, true, false, false, 1246, "O2 (Calculated)", -1, AttributeDataSourceType.None, "CHM"));
            Attributes.Add(new MLAttribute(256, SystemType.ML3_RECIP, 5125, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 114, 4, 9, true, false, false, 1247, "O2 (Calculated)", -1, AttributeDataSourceType.None, "CHM"));
            // Vent Position Sensor starts at 5126 and jumps to 142. That leaves 118 to 141 under
            // 7, 9 without any row, and the remote analog rows later continue at 146.
            Attributes.Add(new MLAttribute(257, SystemType.ML3_RECIP, 5126, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 142, 4, 9, true, false, false, 1273, "Vent Position Sensor", -1, AttributeDataSourceType.CMH, "CMH"));
            Attributes.Add(new MLAttribute(257, SystemType.ML3_RECIP, 5126, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 142, 4, 9, true, false, false, 1274, "Vent Position Sensor", -1, AttributeDataSourceType.CMH, "CMH"));
            // The -O rows under 7, 11 are all BOTH rows with tenth 1 and eleventh 3. They step by
            // 1 from 0, one per analog pair above and in the same order, from Line Frequency-O at
            // 0 up to Humidity water temp-O at 25.
            Attributes.Add(new MLAttribute(260, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 0, 1, 3, true, false, false, 759, "Line Frequency-O", -1, AttributeDataSourceType.Enumeration, ""));
            // Because -O positions count analog pairs rather than following their four-step
            // positions, Ambient Temperature-O sits at 2 while Ambient Temperature itself sits at
            // 6.
            Attributes.Add(new MLAttribute(261, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 1, 1, 3, true, false, false, 760, "Humidity-O", -1, AttributeDataSourceType.Enumeration, ""));
            // The temperature -O rows keep unit "C" but switch their source to Enumeration, unlike
            // the None source of their analog counterparts.
            Attributes.Add(new MLAttribute(262, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 2, 1, 3, true, false, false, 761, "Ambient Temperature-O", -1, AttributeDataSourceType.Enumeration, "C"));
            Attributes.Add(new MLAttribute(263, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 3, 1, 3, true, false, false, 762, "Compressor Suction Temp-O", -1, AttributeDataSourceType.Enumeration, "C"));
            Attributes.Add(new MLAttribute(264, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 4, 1, 3, true, false, false, 763, "Compressor Discharge Temp-O", -1, AttributeDataSourceType.Enumeration, "C"));
            Attributes.Add(new MLAttribute(265, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 5, 1, 3, true, false, false, 764, "Return Temperature 1-O", -1, AttributeDataSourceType.Enumeration, "C"));
            Attributes.Add(new MLAttribute(266, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 6, 1, 3, true, false, false, 765, "Supply Temperature 1-O", -1, AttributeDataSourceType.Enumeration, "C"));
            Attributes.Add(new MLAttribute(268, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 7, 1, 3, true, false, false, 766, "Current-Phase A-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(269, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 8, 1, 3, true, false, false, 767, "Current-Phase B-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(270, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 9, 1, 3, true, false, false, 768, "Current-Phase C (calculated)-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(271, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 10, 1, 3, true, false, false, 769, "Supply Line Volts (Calculated)-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(272, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 11, 1, 3, true, false, false, 770, "Defrost Thermistor Temperature-O", -1, AttributeDataSourceType.Enumeration, "C"));
            // The voltage and pressure -O rows keep the Voltage and Pressure source types, with
            // "V" and "Bar", of their analog pairs.
            Attributes.Add(new MLAttribute(273, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 12, 1, 3, true, false, false, 771, "Battery Pack Voltage-O", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(274, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 13, 1, 3, true, false, false, 772, "Power Supply DC Voltage-O", -1, AttributeDataSourceType.Voltage, "V"));
            Attributes.Add(new MLAttribute(277, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 14, 1, 3, true, false, false, 773, "Discharge Pressure-O", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(278, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 15, 1, 3, true, false, false, 774, "Suction Pressure-O", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(282, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 16, 1, 3, true, false, false, 775, "CPC Pressure-O", -1, AttributeDataSourceType.Pressure, "Bar"));
            Attributes.Add(new MLAttribute(283, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 17, 1, 3, true, false, false, 776, "Supply Temperature 2-O", -1, AttributeDataSourceType.Enumeration, "C"));
            Attributes.Add(new MLAttribute(284, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 18, 1, 3, true, false, false, 777, "Return Temperature 2-O", -1, AttributeDataSourceType.Enumeration, "C"));
            Attributes.Add(new MLAttribute(285, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 19, 1, 3, true, false, false, 778, "USDA 1 Temperature-O", -1, AttributeDataSourceType.Enumeration, "C"));
            Attributes.Add(new MLAttribute(286, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 20, 1, 3, true, false, false, 779, "USDA 2 Temperature-O", -1, AttributeDataSourceType.Enumeration, "C"));
            Attributes.Add(new MLAttribute(287, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 21, 1, 3, true, false, false, 780, "USDA 3 Temperature-O", -1, AttributeDataSourceType.Enumeration, "C"));
            Attributes.Add(new MLAttribute(289, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 22, 1, 3, true, false, false, 781, "Cargo 4 Temperature-O", -1, AttributeDataSourceType.Enumeration, "C"));
            Attributes.Add(new MLAttribute(290, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 23, 1, 3, true, false, false, 782, "Internal Thermistor Temperature-O", -1, AttributeDataSourceType.Enumeration, "C"));
            Attributes.Add(new MLAttribute(291, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 24, 1, 3, true, false, false, 783, "RTC Battery Voltage-O", -1, AttributeDataSourceType.Voltage, "V"));
            // Humidity water temp-O takes 25 from 5107. Below 5107, Composite supply-O takes 25
            // and Composite return-O takes 26; from 5107 they move to 26 and 27. This mirrors the
            // four-step shift in the 7, 9 rows.
            Attributes.Add(new MLAttribute(292, SystemType.ML3_RECIP, 5107, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 25, 1, 3, true, false, false, 784, "Humidity water temp-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(293, SystemType.ML3_RECIP, 5101, 5106, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 25, 1, 3, true, false, false, 1185, "Composite supply-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(293, SystemType.ML3_RECIP, 5107, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 26, 1, 3, true, false, false, 785, "Composite supply-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(294, SystemType.ML3_RECIP, 5101, 5106, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 26, 1, 3, true, false, false, 1186, "Composite return-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(294, SystemType.ML3_RECIP, 5107, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 27, 1, 3, true, false, false, 786, "Composite return-O", -1, AttributeDataSourceType.Enumeration, ""));
            // CO2 Sensor-O and O2 (Calculated)-O follow at 28 and 29 from 5125. Vent Position
            // Sensor-O jumps to 36 from 5126, and the remote -O rows later continue at 37.
            Attributes.Add(new MLAttribute(315, SystemType.ML3_RECIP, 5125, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 28, 1, 3, true, false, false, 1245, "CO2 Sensor-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(316, SystemType.ML3_RECIP, 5125, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 29, 1, 3, true, false, false, 1248, "O2 (Calculated)-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(317, SystemType.ML3_RECIP, 5126, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 36, 1, 3, true, false, false, 1275, "Vent Position Sensor-O", -1, AttributeDataSourceType.Enumeration, ""));
            // In the input switch block, a READABLE row under 7, 1 pairs with a WRITABLE row under
            // 7, 2 at the same position, stepping by 1 from 0 to 10 for first numbers 320 to 330.
            // Their -O BOTH rows, 350 to 360, sit under 7, 3 at the same positions, and each -O
            // first number is 30 above its switch's first number.
            Attributes.Add(new MLAttribute(320, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 1, 0, 1, 3, true, false, false, 328, "Compressor Trans Protect /IP Evap Motor 2", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(320, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 2, 0, 1, 3, true, false, false, 339, "Compressor Trans Protect /IP Evap Motor 2", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(321, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 1, 1, 1, 3, true, false, false, 329, "Compressor Motor Protect", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(321, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 2, 1, 1, 3, true, false, false, 340, "Compressor Motor Protect", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(322, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 1, 2, 1, 3, true, false, false, 330, "Compressor High Press Safety", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(322, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 2, 2, 1, 3, true, false, false, 341, "Compressor High Press Safety", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(323, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 1, 3, 1, 3, true, false, false, 331, "Condenser Fan Motor Protect", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(323, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 2, 3, 1, 3, true, false, false, 342, "Condenser Fan Motor Protect", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(324, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 1, 4, 1, 3, true, false, false, 332, "Evap Fan Motor Protect/Wiring Prob in Evap circuit", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(324, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 2, 4, 1, 3, true, false, false, 343, "Evap Fan Motor Protect/Wiring Prob in Evap circuit", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(325, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 1, 5, 1, 3, true, false, false, 333, "Manual Defrost Switch", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(325, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 2, 5, 1, 3, true, false, false, 344, "Manual Defrost Switch", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(326, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 1, 6, 1, 3, true, false, false, 334, "Water Pressure Switch", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(326, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 2, 6, 1, 3, true, false, false, 345, "Water Pressure Switch", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(327, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 1, 7, 1, 3, true, false, false, 335, "Contact Fuse", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(327, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 2, 7, 1, 3, true, false, false, 346, "Contact Fuse", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(328, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 1, 8, 1, 3, true, false, false, 336, "Heat Termination Thermostat", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(328, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 2, 8, 1, 3, true, false, false, 347, "Heat Termination Thermostat", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(329, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 1, 9, 1, 3, true, false, false, 337, "24VAC Line Input/IP Evap Motor 1", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(329, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 2, 9, 1, 3, true, false, false, 348, "24VAC Line Input/IP Evap Motor 1", -1, AttributeDataSourceType.Enumeration, ""));
            // Configuration Jumper at 10 is the last switch valid over 5101–5199. The next rows
            // under 7, 1 and 7, 2 start at 20 and exist only from 5133.
            Attributes.Add(new MLAttribute(330, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 1, 10, 1, 3, true, false, false, 338, "Configuration Jumper", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(330, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 2, 10, 1, 3, true, false, false, 349, "Configuration Jumper", -1, AttributeDataSourceType.Enumeration, ""));
            // Each of these -O rows passes its own first number, 350 through 360, as the fifteenth
            // value too. The switch read rows before them take 328 to 338 and the write rows 339
            // to 349.
            Attributes.Add(new MLAttribute(350, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 3, 0, 1, 3, true, false, false, 350, "Compressor Trans Protect /IP Evap Motor 2-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(351, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 3, 1, 1, 3, true, false, false, 351, "Compressor Motor Protect-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(352, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 3, 2, 1, 3, true, false, false, 352, "Compressor High Press Safety-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(353, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 3, 3, 1, 3, true, false, false, 353, "Condenser Fan Motor Protect-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(354, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 3, 4, 1, 3, true, false, false, 354, "Evap Fan Motor Prot/Wiring Prob in Evap circuit-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(355, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 3, 5, 1, 3, true, false, false, 355, "Manual Defrost Switch-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(356, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 3, 6, 1, 3, true, false, false, 356, "Water Pressure Switch-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(357, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 3, 7, 1, 3, true, false, false, 357, "Contact Fuse-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(358, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 3, 8, 1, 3, true, false, false, 358, "Heat Termination Thermostat-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(359, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 3, 9, 1, 3, true, false, false, 359, "24VAC Line Input /-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(360, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 3, 10, 1, 3, true, false, false, 360, "Configuration Jumper-O", -1, AttributeDataSourceType.Enumeration, ""));
            // The PWM block reads under 7, 16, writes under 7, 14 and uses BOTH -O rows under 7,
            // 15. Each -O first number is 50 above its output's: 400 to 450, 401 to 451, and so on
            // up to 412 to 462.
            Attributes.Add(new MLAttribute(400, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 16, 0, 1, 3, true, false, false, 913, "Humidifier Pump Speed PWM", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(400, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 14, 0, 1, 3, true, false, false, 917, "Humidifier Pump Speed PWM", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(401, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 16, 1, 1, 3, true, false, false, 914, "SMV PWM Output", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(401, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 14, 1, 1, 3, true, false, false, 918, "SMV PWM Output", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(402, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 16, 2, 1, 3, true, false, false, 915, "Battery Charger PWM", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(402, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 14, 2, 1, 3, true, false, false, 919, "Battery Charger PWM", -1, AttributeDataSourceType.Enumeration, ""));
            // SMV Output-Percent is the first PWM entry with tenth 4, at 3, after the three
            // single-width rows at 0, 1 and 2. Its -O row under 7, 15 still uses tenth 1.
            Attributes.Add(new MLAttribute(406, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 16, 3, 4, 9, true, false, false, 916, "SMV Output-Percent", -1, AttributeDataSourceType.GasImpDecPlace, "%"));
            Attributes.Add(new MLAttribute(406, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 14, 3, 4, 9, true, false, false, 920, "SMV Output-Percent", -1, AttributeDataSourceType.GasImpDecPlace, "%"));
            // Controller Setpoint (for Monitor) repeats the exact read and write integers of first
            // number 1 (15, 2, 30, 4, 9 and 18, 1, 0, 2, 8). It differs by being LIVE, with the
            // twelfth flag true and an empty unit.
            Attributes.Add(new MLAttribute(410, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 15, 2, 30, 4, 9, true, false, false, 1204, "Controller Setpoint (for Monitor)", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(410, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 18, 1, 0, 2, 8, true, false, false, 1203, "Controller Setpoint (for Monitor)", -1, AttributeDataSourceType.None, ""));
            // Autofresh Vent Flow, from 5125, sits at 7, 16, 11 with tenth 4. Since SMV
            // Output-Percent ends at 3 + 4 = 7, positions 7 to 10 under 7, 16 hold no row.
            Attributes.Add(new MLAttribute(412, SystemType.ML3_RECIP, 5125, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 16, 11, 4, 9, true, false, false, 1240, "Autofresh Vent Flow", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(412, SystemType.ML3_RECIP, 5125, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 14, 11, 4, 9, true, false, false, 1241, "Autofresh Vent Flow", -1, AttributeDataSourceType.Enumeration, ""));
            // The PWM -O rows take fifteenth values 921 to 924 in order. The read rows before them
            // use 913 to 916 and the write rows 917 to 920.
            Attributes.Add(new MLAttribute(450, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 15, 0, 1, 3, true, false, false, 921, "Humidifier Pump Speed PWM-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(451, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 15, 1, 1, 3, true, false, false, 922, "SMV PWM Output-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(452, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 15, 2, 1, 3, true, false, false, 923, "Battery Charger PWM-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(456, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 15, 3, 1, 3, true, false, false, 924, "SMV Output-Percent-O", -1, AttributeDataSourceType.GasImpDecPlace, "%"));
            // Autofresh Vent Flow-O sits at 5 under 7, 15, after the -O rows at 0 to 3, which
            // leaves 4 without a row.
            Attributes.Add(new MLAttribute(462, SystemType.ML3_RECIP, 5125, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 15, 5, 1, 3, true, false, false, 1242, "Autofresh Vent Flow-O", -1, AttributeDataSourceType.Enumeration, ""));
            // The relay output block reads under 7, 8, writes under 7, 6 and uses BOTH -O rows
            // under 7, 7, one position per output. First numbers 500 to 511 map to 0 to 11, and
            // 513 to 523 map to 12 to 22. Each -O first number is 60 above its output's, for
            // example 500 to 560 and 523 to 583.
            Attributes.Add(new MLAttribute(500, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 0, 1, 3, true, false, false, 490, "Low Speed Evap Fan Output", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(500, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 0, 1, 3, true, false, false, 513, "Low Speed Evap Fan Output", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(501, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 1, 1, 3, true, false, false, 491, "High Speed Evap Fan Output", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(501, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 1, 1, 3, true, false, false, 514, "High Speed Evap Fan Output", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(502, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 2, 1, 3, true, false, false, 492, "Condenser Fan Output", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(502, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 2, 1, 3, true, false, false, 515, "Condenser Fan Output", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(503, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 3, 1, 3, true, false, false, 493, "Compressor High / Single", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(503, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 3, 1, 3, true, false, false, 516, "Compressor High / Single", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(504, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 4, 1, 3, true, false, false, 494, "Electric Heat Output", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(504, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 4, 1, 3, true, false, false, 517, "Electric Heat Output", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(505, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 5, 1, 3, true, false, false, 495, "Unloader Output", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(505, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 5, 1, 3, true, false, false, 518, "Unloader Output", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(506, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 6, 1, 3, true, false, false, 496, "Compressor Low (No humid. Config.)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(506, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 6, 1, 3, true, false, false, 519, "Compressor Low (No humid. Config.)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(507, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 7, 1, 3, true, false, false, 497, "Compressor Shorting", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(507, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 7, 1, 3, true, false, false, 520, "Compressor Shorting", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(508, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 8, 1, 3, true, false, false, 498, "Defrost Relay", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(508, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 8, 1, 3, true, false, false, 521, "Defrost Relay", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(509, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 9, 1, 3, true, false, false, 499, "In-Range Relay (No humid. config.)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(509, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 9, 1, 3, true, false, false, 522, "In-Range Relay (No humid. config.)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(510, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 10, 1, 3, true, false, false, 500, "Suction Solenoid Valve", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(510, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 10, 1, 3, true, false, false, 523, "Suction Solenoid Valve", -1, AttributeDataSourceType.Enumeration, ""));
            // Quench Valve at 11 is followed by Evap High Efficiency at 12, although first number
            // 512 is skipped. From here on, the position is no longer the first number minus 500.
            Attributes.Add(new MLAttribute(511, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 11, 1, 3, true, false, false, 501, "Quench Valve (No humid. config.)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(511, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 11, 1, 3, true, false, false, 524, "Quench Valve (No humid. config.)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(513, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 12, 1, 3, true, false, false, 502, "Evap High Efficiency", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(513, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 12, 1, 3, true, false, false, 525, "Evap High Efficiency", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(514, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 13, 1, 3, true, false, false, 503, "Alarm Relay", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(514, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 13, 1, 3, true, false, false, 526, "Alarm Relay", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(515, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 14, 1, 3, true, false, false, 504, "Status LED", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(515, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 14, 1, 3, true, false, false, 527, "Status LED", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(516, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 15, 1, 3, true, false, false, 505, "Battery Pack Switch", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(516, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 15, 1, 3, true, false, false, 528, "Battery Pack Switch", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(517, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 16, 1, 3, true, false, false, 506, "Battery Pack Discharge", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(517, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 16, 1, 3, true, false, false, 529, "Battery Pack Discharge", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(518, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 17, 1, 3, true, false, false, 507, "RTC Battery Switch", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(518, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 17, 1, 3, true, false, false, 530, "RTC Battery Switch", -1, AttributeDataSourceType.Enumeration, ""));
            // The humidifier relays 519 to 521 exist only from 5104, at 18 to 20. Below 5104 the
            // Stepper rows 533 to 536 take 18 to 21 instead, so at any one bound value, positions
            // 18 to 21 under 7, 8 belong to a single set of rows.
            Attributes.Add(new MLAttribute(519, SystemType.ML3_RECIP, 5104, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 18, 1, 3, true, false, false, 508, "Humid. Supply Tank Heater Relay (Humid. config.)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(519, SystemType.ML3_RECIP, 5104, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 18, 1, 3, true, false, false, 531, "Humid. Supply Tank Heater Relay (Humid. config.)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(520, SystemType.ML3_RECIP, 5104, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 19, 1, 3, true, false, false, 509, "Humid. Pump Direction Relay (Humid. config.)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(520, SystemType.ML3_RECIP, 5104, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 19, 1, 3, true, false, false, 532, "Humid. Pump Direction Relay (Humid. config.)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(521, SystemType.ML3_RECIP, 5104, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 20, 1, 3, true, false, false, 510, "Humid. Pump/Atomizer Power Relay (Humid. config.)", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(521, SystemType.ML3_RECIP, 5104, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 20, 1, 3, true, false, false, 533, "Humid. Pump/Atomizer Power Relay (Humid. config.)", -1, AttributeDataSourceType.Enumeration, ""));
            // Quench Bypass Valve moves with the bound: it sits at 21 for 5104–5124 and at 27 from
            // 5125. Position 21 under 7, 8 therefore resolves to Stepper4 for 5101–5103, to Quench
            // Bypass Valve for 5104–5124 and to Cool Relay for 5125–5199, with no overlapping
            // ranges.
            Attributes.Add(new MLAttribute(522, SystemType.ML3_RECIP, 5104, 5124, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 21, 1, 3, true, false, false, 511, "Quench Bypass Valve", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(522, SystemType.ML3_RECIP, 5104, 5124, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 21, 1, 3, true, false, false, 534, "Quench Bypass Valve", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(522, SystemType.ML3_RECIP, 5125, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 27, 1, 3, true, false, false, 1267, "Quench Bypass Valve", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(522, SystemType.ML3_RECIP, 5125, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 27, 1, 3, true, false, false, 1268, "Quench Bypass Valve", -1, AttributeDataSourceType.Enumeration, ""));
            // Display Blank at 22 is the last relay output valid across the whole 5101–5199 range.
            Attributes.Add(new MLAttribute(523, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 22, 1, 3, true, false, false, 512, "Display Blank", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(523, SystemType.ML3_RECIP, 5101, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 22, 1, 3, true, false, false, 535, "Display Blank", -1, AttributeDataSourceType.Enumeration, ""));
            // The Stepper rows end at 5103, one below the 5104 where the humidifier relays and the
            // lower Quench Bypass Valve rows begin.
            Attributes.Add(new MLAttribute(533, SystemType.ML3_RECIP, 5101, 5103, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 18, 1, 3, true, false, false, 1164, "Stepper1", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(533, SystemType.ML3_RECIP, 5101, 5103, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 18, 1, 3, true, false, false, 1165, "Stepper1", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(534, SystemType.ML3_RECIP, 5101, 5103, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 19, 1, 3, true, false, false, 1167, "Stepper2", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(534, SystemType.ML3_RECIP, 5101, 5103, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 19, 1, 3, true, false, false, 1168, "Stepper2", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(535, SystemType.ML3_RECIP, 5101, 5103, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 20, 1, 3, true, false, false, 1170, "Stepper3", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(535, SystemType.ML3_RECIP, 5101, 5103, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 20, 1, 3, true, false, false, 1171, "Stepper3", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(536, SystemType.ML3_RECIP, 5101, 5103, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 21, 1, 3, true, false, false, 1173, "Stepper4", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(536, SystemType.ML3_RECIP, 5101, 5103, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 21, 1, 3, true, false, false, 1174, "Stepper4", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(537, SystemType.ML3_RECIP, 5125, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 21, 1, 3, true, false, false, 1270, "Cool Relay", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(537, SystemType.ML3_RECIP, 5125, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 21, 1, 3, true, false, false, 1271, "Cool Relay", -1, AttributeDataSourceType.Enumeration, ""));
            // CO2 Calibration, valid from 5125, sits at 28 under 7, 8, directly after Quench
            // Bypass Valve's 27 in the same band.
            Attributes.Add(new MLAttribute(556, SystemType.ML3_RECIP, 5125, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 28, 1, 3, true, false, false, 1237, "CO2 Calibration", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(556, SystemType.ML3_RECIP, 5125, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 28, 1, 3, true, false, false, 1238, "CO2 Calibration", -1, AttributeDataSourceType.Enumeration, ""));
            // The -O output rows under 7, 7 take fifteenth values 536 to 558 in the order of their
            // outputs. The read rows use 490 to 512 and the write rows 513 to 535.
            Attributes.Add(new MLAttribute(560, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 0, 1, 3, true, false, false, 536, "Low Speed Evap Fan Output-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(561, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 1, 1, 3, true, false, false, 537, "High Speed Evap Fan Output-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(562, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 2, 1, 3, true, false, false, 538, "Condenser Fan Output-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(563, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 3, 1, 3, true, false, false, 539, "Compressor High / Single-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(564, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 4, 1, 3, true, false, false, 540, "Electric Heat Output-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(565, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 5, 1, 3, true, false, false, 541, "Unloader Output-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(566, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 6, 1, 3, true, false, false, 542, "Compressor Low (No humid. Config.)-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(567, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 7, 1, 3, true, false, false, 543, "Compressor Shorting-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(568, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 8, 1, 3, true, false, false, 544, "Defrost Relay-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(569, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 9, 1, 3, true, false, false, 545, "In-Range Relay (No humid. config.)-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(570, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 10, 1, 3, true, false, false, 546, "Suction Solenoid Valve-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(571, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 11, 1, 3, true, false, false, 547, "Quench Valve (No humid. config.)-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(573, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 12, 1, 3, true, false, false, 548, "Evap High Efficiency-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(574, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 13, 1, 3, true, false, false, 549, "Alarm Relay-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(575, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 14, 1, 3, true, false, false, 550, "Status LED-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(576, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 15, 1, 3, true, false, false, 551, "Battery Pack Switch-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(577, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 16, 1, 3, true, false, false, 552, "Battery Pack Discharge-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(578, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 17, 1, 3, true, false, false, 553, "RTC Battery Switch-O", -1, AttributeDataSourceType.Enumeration, ""));
            // The humidifier -O rows share the 5104 low bound of their output rows and use the
            // same positions, 18 to 20.
            Attributes.Add(new MLAttribute(579, SystemType.ML3_RECIP, 5104, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 18, 1, 3, true, false, false, 554, "Humid. Supply Tank Heater Relay (Humid. config.)-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(580, SystemType.ML3_RECIP, 5104, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 19, 1, 3, true, false, false, 555, "Humid. Pump Direction Relay (Humid. config.)-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(581, SystemType.ML3_RECIP, 5104, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 20, 1, 3, true, false, false, 556, "Humid. Pump/Atomizer Power Relay (Humid.cfg.)-O", -1, AttributeDataSourceType.Enumeration, ""));
            // Quench Bypass Valve-O repeats the two-band split of its output rows: 21 for
            // 5104–5124 and 27 from 5125, with fifteenth values 557 and 1269.
            Attributes.Add(new MLAttribute(582, SystemType.ML3_RECIP, 5104, 5124, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 21, 1, 3, true, false, false, 557, "Quench Bypass Valve-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(582, SystemType.ML3_RECIP, 5125, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 27, 1, 3, true, false, false, 1269, "Quench Bypass Valve-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(583, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 22, 1, 3, true, false, false, 558, "Display Blank-O", -1, AttributeDataSourceType.Enumeration, ""));
            // The Stepper -O rows mirror the Stepper outputs at 18 to 21 for 5101–5103. Cool
            // Relay-O at 21 starts at 5125, matching the bands of the output rows.
            Attributes.Add(new MLAttribute(593, SystemType.ML3_RECIP, 5101, 5103, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 18, 1, 3, true, false, false, 1166, "Stepper1 - O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(594, SystemType.ML3_RECIP, 5101, 5103, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 19, 1, 3, true, false, false, 1169, "Stepper2 - O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(595, SystemType.ML3_RECIP, 5101, 5103, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 20, 1, 3, true, false, false, 1172, "Stepper3 - O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(596, SystemType.ML3_RECIP, 5101, 5103, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 21, 1, 3, true, false, false, 1175, "Stepper4 - O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(597, SystemType.ML3_RECIP, 5125, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 21, 1, 3, true, false, false, 1272, "Cool Relay - O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(616, SystemType.ML3_RECIP, 5125, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 28, 1, 3, true, false, false, 1239, "CO2 Calibration-O", -1, AttributeDataSourceType.Enumeration, ""));
            // Override Enable Flag, first number 700, is a LIVE BOTH row under 18, 7 with the
            // twelfth flag false, unlike the LIVE rows from first number 200 onward. First number
            // 700 appears again as a FLASH row for 3101–3199. Those two ranges do not meet, so the
            // number alone does not pick a row.
            Attributes.Add(new MLAttribute(700, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.LIVE, 18, 7, 0, 1, 3, false, false, false, 1208, "Override Enable Flag", -1, AttributeDataSourceType.Enumeration, ""));
            // All remote evaporator rows begin at 5133. The remote switch inputs reuse 7, 1 for
            // reading and 7, 2 for writing at 20 and 21, which leaves 11 to 19 unused after
            // Configuration Jumper's 10. Their -O rows, 752 and 753, sit under 7, 3 at the same
            // positions.
            Attributes.Add(new MLAttribute(750, SystemType.ML3_RECIP, 5133, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 1, 20, 1, 3, true, false, false, 1298, "Remote Evaporator Fan Motor Protect", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(750, SystemType.ML3_RECIP, 5133, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 2, 20, 1, 3, true, false, false, 1299, "Remote Evaporator Fan Motor Protect", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(751, SystemType.ML3_RECIP, 5133, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 1, 21, 1, 3, true, false, false, 1301, "Remote Heat Termination Thermostat", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(751, SystemType.ML3_RECIP, 5133, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 2, 21, 1, 3, true, false, false, 1302, "Remote Heat Termination Thermostat", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(752, SystemType.ML3_RECIP, 5133, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 3, 20, 1, 3, true, false, false, 1300, "Remote Evaporator Fan Motor Protect-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(753, SystemType.ML3_RECIP, 5133, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 3, 21, 1, 3, true, false, false, 1303, "Remote Heat Termination Thermostat-O", -1, AttributeDataSourceType.Enumeration, ""));
            // The remote solenoid, fan and heater outputs take 33 to 36 under 7, 8 for reading and
            // 7, 6 for writing, after CO2 Calibration's 28. Their -O rows, 758 to 761, take the
            // same positions under 7, 7.
            Attributes.Add(new MLAttribute(754, SystemType.ML3_RECIP, 5133, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 33, 1, 3, true, false, false, 1304, "Host Evaporator Liquid Solenoid Valve", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(754, SystemType.ML3_RECIP, 5133, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 33, 1, 3, true, false, false, 1305, "Host Evaporator Liquid Solenoid Valve", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(755, SystemType.ML3_RECIP, 5133, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 34, 1, 3, true, false, false, 1307, "Remote Evaporator Liquid Solenoid Valve", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(755, SystemType.ML3_RECIP, 5133, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 34, 1, 3, true, false, false, 1308, "Remote Evaporator Liquid Solenoid Valve", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(756, SystemType.ML3_RECIP, 5133, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 35, 1, 3, true, false, false, 1311, "Remote Evaporator Fan", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(756, SystemType.ML3_RECIP, 5133, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 35, 1, 3, true, false, false, 1312, "Remote Evaporator Fan", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(757, SystemType.ML3_RECIP, 5133, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 8, 36, 1, 3, true, false, false, 1314, "Remote Evaporator Heater", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(757, SystemType.ML3_RECIP, 5133, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 6, 36, 1, 3, true, false, false, 1315, "Remote Evaporator Heater", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(758, SystemType.ML3_RECIP, 5133, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 33, 1, 3, true, false, false, 1306, "Host Evaporator Liquid Solenoid Valve-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(759, SystemType.ML3_RECIP, 5133, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 34, 1, 3, true, false, false, 1309, "Remote Evaporator Liquid Solenoid Valve-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(760, SystemType.ML3_RECIP, 5133, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 35, 1, 3, true, false, false, 1313, "Remote Evaporator Fan-O", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(761, SystemType.ML3_RECIP, 5133, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 7, 36, 1, 3, true, false, false, 1316, "Remote Evaporator Heater-O", -1, AttributeDataSourceType.Enumeration, ""));
            // The remote analog pairs resume the four-step sequence under 7, 9 and 7, 10 at 146,
            // which is Vent Position Sensor's 142 + 4. They run 146, 150, 154, 158, 162 and 166.
            Attributes.Add(new MLAttribute(762, SystemType.ML3_RECIP, 5133, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 146, 4, 9, true, false, false, 1279, "Remote Return Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(762, SystemType.ML3_RECIP, 5133, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 146, 4, 9, true, false, false, 1280, "Remote Return Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(763, SystemType.ML3_RECIP, 5133, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 150, 4, 9, true, false, false, 1283, "Remote Defrost Thermistor Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(763, SystemType.ML3_RECIP, 5133, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 150, 4, 9, true, false, false, 1284, "Remote Defrost Thermistor Temperature", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(764, SystemType.ML3_RECIP, 5133, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 154, 4, 9, true, false, false, 1286, "Remote Supply Temperature 1", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(764, SystemType.ML3_RECIP, 5133, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 154, 4, 9, true, false, false, 1287, "Remote Supply Temperature 1", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(765, SystemType.ML3_RECIP, 5133, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 158, 4, 9, true, false, false, 1289, "Remote Supply Temperature 2", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(765, SystemType.ML3_RECIP, 5133, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 158, 4, 9, true, false, false, 1290, "Remote Supply Temperature 2", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(766, SystemType.ML3_RECIP, 5133, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 162, 4, 9, true, false, false, 1292, "Remote Composite Return", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(766, SystemType.ML3_RECIP, 5133, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 162, 4, 9, true, false, false, 1293, "Remote Composite Return", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(767, SystemType.ML3_RECIP, 5133, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 9, 166, 4, 9, true, false, false, 1295, "Remote Composite Supply", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(767, SystemType.ML3_RECIP, 5133, 5199, Accessbility.WRITABLE, AttrSRC.LIVE, 7, 10, 166, 4, 9, true, false, false, 1296, "Remote Composite Supply", -1, AttributeDataSourceType.Enumeration, ""));
            // The remote -O rows sit under 7, 11 at 37 to 42, following Vent Position Sensor-O at
            // 36. Unlike the other -O rows in that group, they use source None with unit "C".
            Attributes.Add(new MLAttribute(768, SystemType.ML3_RECIP, 5133, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 37, 1, 3, true, false, false, 1281, "Remote Return Temperature-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(769, SystemType.ML3_RECIP, 5133, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 38, 1, 3, true, false, false, 1285, "Remote Defrost Thermistor Temperature-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(770, SystemType.ML3_RECIP, 5133, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 39, 1, 3, true, false, false, 1288, "Remote Supply Temperature 1-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(771, SystemType.ML3_RECIP, 5133, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 40, 1, 3, true, false, false, 1291, "Remote Supply Temperature 2-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(772, SystemType.ML3_RECIP, 5133, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 41, 1, 3, true, false, false, 1294, "Remote Composite Return-O", -1, AttributeDataSourceType.None, "C"));
            Attributes.Add(new MLAttribute(773, SystemType.ML3_RECIP, 5133, 5199, Accessbility.BOTH, AttrSRC.LIVE, 7, 11, 42, 1, 3, true, false, false, 1297, "Remote Composite Supply-O", -1, AttributeDataSourceType.None, "C"));
            // Remote SMV Percent has only a READABLE row. It sits at 7, 16, 15, the position after
            // Autofresh Vent Flow's 11 + 4, and has no write or -O row.
            Attributes.Add(new MLAttribute(774, SystemType.ML3_RECIP, 5133, 5199, Accessbility.READABLE, AttrSRC.LIVE, 7, 16, 15, 4, 9, true, false, false, 1317, "Remote SMV Percent", -1, AttributeDataSourceType.GasImpDecPlace, "%"));
            // Evaporator Fan Pulsing Temp applies from 5148 and the Durian flag from 5149, the
            // single-value and upper bands of the ContParam whole-block row. They sit at 24 and 26
            // under 18, 2, after Min O2 Limit's 22.
            Attributes.Add(new MLAttribute(779, SystemType.ML3_RECIP, 5148, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 24, 2, 8, false, true, false, 2415, "ContParam.Evaporator Fan Pulsing Temp", -1, AttributeDataSourceType.None, "C"));  //EditableParam
            // The Durian flag sets both EditableParam flags but keeps seventeenth value -1, as
            // FuelWiseMode does at the end of the table.
            Attributes.Add(new MLAttribute(780, SystemType.ML3_RECIP, 5149, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 26, 1, 3, false, true, true, 2419, "ContParam.Durian Low Speed Evap Pulldown Flag", -1, AttributeDataSourceType.Enumeration, ""));       //EditableParam
            // Controller Config Words 6 and 7 share the 5155 low bound of the third band of first
            // number 8. They sit at 10 and 12 with tenth 2, ending at 14.
            Attributes.Add(new MLAttribute(855, SystemType.ML3_RECIP, 5155, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 5, 10, 2, 4, false, false, false, 3678, "Controller Config Word 6", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(856, SystemType.ML3_RECIP, 5155, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 5, 12, 2, 4, false, false, false, 3680, "Controller Config Word 7", -1, AttributeDataSourceType.Enumeration, ""));
            // Configuration DB Identifier is the only row under 18, 19. It is a BOTH row with
            // tenth 8 and eleventh 11 over the full 5101–5199 range.
            Attributes.Add(new MLAttribute(857, SystemType.ML3_RECIP, 5101, 5199, Accessbility.BOTH, AttrSRC.ECC, 18, 19, 0, 8, 11, false, false, false, 3682, "Configuration DB Identifier", -1, AttributeDataSourceType.Enumeration, ""));
            // Custom Config Identifier has only a READABLE row, passes 1, 1 for its tenth and
            // eleventh values, and takes fifteenth value 5290.
            Attributes.Add(new MLAttribute(858, SystemType.ML3_RECIP, 5101, 5199, Accessbility.READABLE, AttrSRC.ECC, 18, 14, 14, 1, 1, false, false, false, 5290, "Custom Config Identifier", -1, AttributeDataSourceType.Enumeration, ""));
            // Every FLASH row covers 3101–3199, a range disjoint from all the 5xxx bounds, and
            // every one has the name "CA". Since the names repeat, rows in this block are told
            // apart only by first number, Accessbility and fifteenth value. Pairs here read under
            // 5, 4 and write under 5, 3 at the same position. READABLE fifteenth values run 1008
            // to 1021 and WRITABLE ones 1022 to 1035.
            Attributes.Add(new MLAttribute(241, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 5, 4, 0, 2, 4, true, false, false, 1008, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(241, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 5, 3, 0, 2, 4, true, false, false, 1022, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            // Under 5, 3 and 5, 4, positions step by 4 from 2 (2, 6, 10, up to 38), after first
            // number 241, which sits at 0 with tenth 2.
            Attributes.Add(new MLAttribute(242, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 5, 3, 2, 4, 9, true, false, false, 1023, "CA", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(242, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 5, 4, 2, 4, 9, true, false, false, 1009, "CA", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(243, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 5, 3, 6, 4, 9, true, false, false, 1024, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(243, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 5, 4, 6, 4, 9, true, false, false, 1010, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(244, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 5, 3, 10, 4, 9, true, false, false, 1025, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(244, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 5, 4, 10, 4, 9, true, false, false, 1011, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(245, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 5, 4, 14, 4, 9, true, false, false, 1012, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(245, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 5, 3, 14, 4, 9, true, false, false, 1026, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(246, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 5, 3, 18, 4, 9, true, false, false, 1027, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(246, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 5, 4, 18, 4, 9, true, false, false, 1013, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(247, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 5, 3, 22, 4, 9, true, false, false, 1028, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(247, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 5, 4, 22, 4, 9, true, false, false, 1014, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(248, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 5, 3, 26, 4, 9, true, false, false, 1029, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(248, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 5, 4, 26, 4, 9, true, false, false, 1015, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            // Read and write rows of one pair appear in either order: for 249 the READABLE row
            // comes first, and for 250 the WRITABLE row does. A row's place in the list therefore
            // does not tell which direction it serves.
            Attributes.Add(new MLAttribute(249, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 5, 4, 30, 4, 9, true, false, false, 1016, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(249, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 5, 3, 30, 4, 9, true, false, false, 1030, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(250, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 5, 3, 34, 4, 9, true, false, false, 1031, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(250, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 5, 4, 34, 4, 9, true, false, false, 1017, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            // First numbers 242 and 251 use source None. The other CA rows with tenth 4 in this
            // group use Enumeration.
            Attributes.Add(new MLAttribute(251, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 5, 3, 38, 4, 9, true, false, false, 1032, "CA", -1, AttributeDataSourceType.None, ""));
            Attributes.Add(new MLAttribute(251, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 5, 4, 38, 4, 9, true, false, false, 1018, "CA", -1, AttributeDataSourceType.None, ""));
            // First numbers 252 to 254 write under 2, 4 and read under 2, 6, at 0, 4 and 8, each
            // with tenth 4.
            Attributes.Add(new MLAttribute(252, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 2, 4, 0, 4, 9, true, false, false, 1033, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(252, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 2, 6, 0, 4, 9, true, false, false, 1019, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(253, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 2, 4, 4, 4, 9, true, false, false, 1034, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(253, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 2, 6, 4, 4, 9, true, false, false, 1020, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            // For first number 254 the READABLE row comes before the WRITABLE one, the reverse of
            // 252 and 253.
            Attributes.Add(new MLAttribute(254, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 2, 6, 8, 4, 9, true, false, false, 1021, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(254, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 2, 4, 8, 4, 9, true, false, false, 1035, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            // First numbers 301 to 311 are BOTH rows under 5, 2 at 0 to 10, and 312 to 314
            // continue under 2, 7 at 0 to 2. Their fifteenth values run 1036 to 1049.
            Attributes.Add(new MLAttribute(301, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 5, 2, 0, 1, 3, true, false, false, 1036, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(302, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 5, 2, 1, 1, 3, true, false, false, 1037, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(303, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 5, 2, 2, 1, 3, true, false, false, 1038, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(304, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 5, 2, 3, 1, 3, true, false, false, 1039, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(305, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 5, 2, 4, 1, 3, true, false, false, 1040, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(306, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 5, 2, 5, 1, 3, true, false, false, 1041, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(307, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 5, 2, 6, 1, 3, true, false, false, 1042, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(308, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 5, 2, 7, 1, 3, true, false, false, 1043, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(309, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 5, 2, 8, 1, 3, true, false, false, 1044, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(310, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 5, 2, 9, 1, 3, true, false, false, 1045, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(311, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 5, 2, 10, 1, 3, true, false, false, 1046, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(312, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 2, 7, 0, 1, 3, true, false, false, 1047, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(313, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 2, 7, 1, 1, 3, true, false, false, 1048, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(314, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 2, 7, 2, 1, 3, true, false, false, 1049, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            // First numbers 341 to 346 write under 3, 3 and read under 3, 4 at 0 to 5. Read rows
            // take fifteenth values 945 to 950 and write rows 951 to 956.
            Attributes.Add(new MLAttribute(341, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 3, 3, 0, 1, 3, true, false, false, 951, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(341, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 3, 4, 0, 1, 3, true, false, false, 945, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(342, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 3, 3, 1, 1, 3, true, false, false, 952, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(342, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 3, 4, 1, 1, 3, true, false, false, 946, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(343, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 3, 4, 2, 1, 3, true, false, false, 947, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(343, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 3, 3, 2, 1, 3, true, false, false, 953, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(344, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 3, 3, 3, 1, 3, true, false, false, 954, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(344, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 3, 4, 3, 1, 3, true, false, false, 948, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(345, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 3, 3, 4, 1, 3, true, false, false, 955, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(345, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 3, 4, 4, 1, 3, true, false, false, 949, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(346, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 3, 4, 5, 1, 3, true, false, false, 950, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(346, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 3, 3, 5, 1, 3, true, false, false, 956, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            // The BOTH rows 371 to 376 sit under 3, 2 at the same positions, 0 to 5. Each is 30
            // above its pair's first number and takes fifteenth values 957 to 962.
            Attributes.Add(new MLAttribute(371, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 3, 2, 0, 1, 3, true, false, false, 957, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(372, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 3, 2, 1, 1, 3, true, false, false, 958, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(373, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 3, 2, 2, 1, 3, true, false, false, 959, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(374, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 3, 2, 3, 1, 3, true, false, false, 960, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(375, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 3, 2, 4, 1, 3, true, false, false, 961, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(376, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 3, 2, 5, 1, 3, true, false, false, 962, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            // First number 411 reads under 7, 1 and writes under 7, 3; first number 461, 50 above
            // it, is its BOTH row under 7, 2. These FLASH rows reuse integer groups that LIVE rows
            // also use, and they are told apart by source and bound range.
            Attributes.Add(new MLAttribute(411, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 7, 3, 0, 1, 3, true, false, false, 1051, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(411, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 7, 1, 0, 1, 3, true, false, false, 1050, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(461, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 7, 2, 0, 1, 3, true, false, false, 1052, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            // First numbers 540 to 554 read under 4, 1 and write under 4, 3 at 0 to 14. Read rows
            // take fifteenth values 963 to 977 and write rows 978 to 992.
            Attributes.Add(new MLAttribute(540, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 0, 1, 3, true, false, false, 963, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(540, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 0, 1, 3, true, false, false, 978, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(541, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 1, 1, 3, true, false, false, 979, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(541, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 1, 1, 3, true, false, false, 964, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(542, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 2, 1, 3, true, false, false, 980, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(542, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 2, 1, 3, true, false, false, 965, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(543, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 3, 1, 3, true, false, false, 981, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(543, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 3, 1, 3, true, false, false, 966, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(544, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 4, 1, 3, true, false, false, 982, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(544, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 4, 1, 3, true, false, false, 967, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(545, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 5, 1, 3, true, false, false, 968, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(545, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 5, 1, 3, true, false, false, 983, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(546, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 6, 1, 3, true, false, false, 984, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(546, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 6, 1, 3, true, false, false, 969, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(547, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 7, 1, 3, true, false, false, 970, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(547, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 7, 1, 3, true, false, false, 985, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(548, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 8, 1, 3, true, false, false, 986, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(548, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 8, 1, 3, true, false, false, 971, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(549, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 9, 1, 3, true, false, false, 972, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(549, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 9, 1, 3, true, false, false, 987, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(550, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 10, 1, 3, true, false, false, 973, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(550, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 10, 1, 3, true, false, false, 988, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(551, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 11, 1, 3, true, false, false, 989, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(551, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 11, 1, 3, true, false, false, 974, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(552, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 12, 1, 3, true, false, false, 990, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(552, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 12, 1, 3, true, false, false, 975, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(553, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 13, 1, 3, true, false, false, 991, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(553, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 13, 1, 3, true, false, false, 976, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(554, SystemType.ML3_RECIP, 3101, 3199, Accessbility.READABLE, AttrSRC.FLASH, 4, 1, 14, 1, 3, true, false, false, 977, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(554, SystemType.ML3_RECIP, 3101, 3199, Accessbility.WRITABLE, AttrSRC.FLASH, 4, 3, 14, 1, 3, true, false, false, 992, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            // The BOTH rows 600 to 614, each 60 above its pair's first number, sit under 4, 2 at 0
            // to 14 and take fifteenth values 993 to 1007.
            Attributes.Add(new MLAttribute(600, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 0, 1, 3, true, false, false, 993, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(601, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 1, 1, 3, true, false, false, 994, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(602, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 2, 1, 3, true, false, false, 995, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(603, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 3, 1, 3, true, false, false, 996, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(604, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 4, 1, 3, true, false, false, 997, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(605, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 5, 1, 3, true, false, false, 998, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(606, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 6, 1, 3, true, false, false, 999, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(607, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 7, 1, 3, true, false, false, 1000, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(608, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 8, 1, 3, true, false, false, 1001, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(609, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 9, 1, 3, true, false, false, 1002, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(610, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 10, 1, 3, true, false, false, 1003, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(611, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 11, 1, 3, true, false, false, 1004, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(612, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 12, 1, 3, true, false, false, 1005, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(613, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 13, 1, 3, true, false, false, 1006, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(614, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 2, 14, 1, 3, true, false, false, 1007, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            // First number 700 reappears under 4, 6 with range 3101–3199, disjoint from the LIVE
            // row's 5101–5199. As in that row, its twelfth flag is false, unlike every other FLASH
            // row, and its fifteenth value is 1209 against that row's 1208.
            Attributes.Add(new MLAttribute(700, SystemType.ML3_RECIP, 3101, 3199, Accessbility.BOTH, AttrSRC.FLASH, 4, 6, 0, 1, 3, false, false, false, 1209, "CA", -1, AttributeDataSourceType.Enumeration, ""));
            // The last rows use 5399 as their upper bound, above every earlier upper bound.
            // FuelWiseMode starts at 5361, the highest low bound in the table, and is marked
            // EditableParam with both flags true and seventeenth value -1.
            Attributes.Add(new MLAttribute(871, SystemType.ML3_RECIP, 5361, 5399, Accessbility.BOTH, AttrSRC.ECC, 18, 2, 27, 1, 3, false, true, true, 5298, "ContParam.FuelWiseMode", -1, AttributeDataSourceType.Enumeration, ""));    //EditableParam
            // XF Scrubber count applies from 5301. It is an ECC row under 7, 1 with the twelfth
            // flag true, and it passes 1, 1 for its tenth and eleventh values.
            Attributes.Add(new MLAttribute(872, SystemType.ML3_RECIP, 5301, 5399, Accessbility.BOTH, AttrSRC.ECC, 7, 1, 22, 1, 1, true, false, false, 5299, "XF Scrubber count", -1, AttributeDataSourceType.Enumeration, ""));
            // From 5166 the thermistor flags and offsets split the 8, 2 ProbeCal area into more
            // rows. The primary rows start at 58, right after ProbeCal.All Data's 0 + 58. The
            // secondary rows start at 4, right after Ice Bath Temperature's 0 + 4.
            Attributes.Add(new MLAttribute(880, SystemType.ML3_RECIP, 5166, 5399, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 58, 1, 3, false, false, false, 5300, "Flag Primary Supply Thermistor", -1, AttributeDataSourceType.Enumeration, ""));
            // Secondary supply takes its flag at 4 and its offset and old offset at 5 and 9, each
            // offset with tenth 4. Secondary return then takes 13, 14 and 18, so 18 + 4 = 22 meets
            // the USDA 1 Flag.
            Attributes.Add(new MLAttribute(881, SystemType.ML3_RECIP, 5166, 5399, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 4, 1, 3, false, false, false, 5301, "Flag Secondary Supply Thermistor", -1, AttributeDataSourceType.Enumeration, ""));
            // Primary supply takes 58, 59 and 63, and primary return takes 67, 68 and 72, ending
            // at 76. Each set of three is a flag, an offset and an old offset, with tenth values
            // 1, 4 and 4.
            Attributes.Add(new MLAttribute(882, SystemType.ML3_RECIP, 5166, 5399, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 67, 1, 3, false, false, false, 5302, "Flag Primary Return Thermistor", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(883, SystemType.ML3_RECIP, 5166, 5399, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 13, 1, 3, false, false, false, 5303, "Flag Secondary Return Thermistor", -1, AttributeDataSourceType.Enumeration, ""));
            // All offset rows from 5166 are READABLE only and use Enumeration with an empty unit,
            // like the older ProbeCal offset rows.
            Attributes.Add(new MLAttribute(884, SystemType.ML3_RECIP, 5166, 5399, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 59, 4, 9, false, false, false, 5304, "Primary Supply Thermistor offset", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(885, SystemType.ML3_RECIP, 5166, 5399, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 5, 4, 9, false, false, false, 5305, "Secondary Supply Thermistor offset", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(886, SystemType.ML3_RECIP, 5166, 5399, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 68, 4, 9, false, false, false, 5306, "Primary Return Thermistor offset", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(887, SystemType.ML3_RECIP, 5166, 5399, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 14, 4, 9, false, false, false, 5307, "Secondary Return Thermistor offset", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(888, SystemType.ML3_RECIP, 5166, 5399, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 63, 4, 9, false, false, false, 5308, "Primary Supply Thermistor old offset", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(889, SystemType.ML3_RECIP, 5166, 5399, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 9, 4, 9, false, false, false, 5309, "Secondary Supply Thermistor old offset", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(890, SystemType.ML3_RECIP, 5166, 5399, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 72, 4, 9, false, false, false, 5310, "Primary Return Thermistor old offset", -1, AttributeDataSourceType.Enumeration, ""));
            Attributes.Add(new MLAttribute(891, SystemType.ML3_RECIP, 5166, 5399, Accessbility.READABLE, AttrSRC.ECC, 8, 2, 18, 4, 9, false, false, false, 5311, "Secondary Return Thermistor old offset", -1, AttributeDataSourceType.Enumeration, ""));
            // Calibration Comment is the only row under 27, 1: a WRITABLE row at 11 with tenth 80
            // and no READABLE partner. Its fifteenth value, 5312, continues the run 5298 to 5311
            // taken by the rows just above it.
            Attributes.Add(new MLAttribute(892, SystemType.ML3_RECIP, 5166, 5399, Accessbility.WRITABLE, AttrSRC.ECC, 27, 1, 11, 80, 12, false, false, false, 5312, "Calibration Comment", -1, AttributeDataSourceType.Enumeration, ""));
        }
    }
}
