/*
 * Builds the Janus attribute table. Intialize discards whatever Attributes held, assigns a new
 * List<MLAttribute>, and appends one MLAttribute per Add call in source order; every row is tagged
 * SystemType.Janus. Most items appear either as a Read row and a Write row that share the first
 * argument, or as a single ReadAndWrite row. A few are Read-only or Write-only. Nothing here reads
 * earlier state, so running it again builds a table with the same entries instead of adding to the
 * old one. The whole build sits in one try block whose catch is empty, so a failing constructor
 * ends the build early without raising an error.
 */
using DravoVio.Common;
using DravoVio.DomainObjects;
using System;
using System.Collections.Generic;

namespace DravoVio.OnlineServices
{
    public partial class ML3JanusStrategy : Strategy
    {
        /// <summary>
        /// Intialize, spelled as it stands, overrides the Strategy member of that name and takes no
        /// parameters. Its only effect is the new contents of Attributes. Code that reads
        /// Attributes before this runs sees the earlier value, because nothing here is built
        /// lazily. Entries go in source order. A search that stops at the first row with a given
        /// first argument therefore meets the Read row of a pair before its Write row. Item 837 is
        /// the exception, because its Write row is added first.
        /// </summary>
        public override void Intialize()
        {
            // Every Add below runs inside this try, and the catch after the last row is empty. If
            // an MLAttribute constructor or an Add throws, the rows already added stay in
            // Attributes and the rest are never created. The method then returns as if it had
            // finished. Rows are built strictly one after another, so a table with fewer entries
            // than there are Add calls here points to a throw at the first missing row.
            try
            {
                // Assigning a new list, rather than clearing the existing one, leaves any other
                // holder of the previous list with its old entries while Attributes moves on. The
                // new list starts empty and grows by one per Add. After a full run its count
                // equals the number of Add calls in this method. Nothing checks for duplicates, so
                // every row is added exactly as written.
                Attributes = new List<MLAttribute>();
                // Rows in the common form pass nineteen positional arguments in one order. First
                // comes a number that the Read and Write rows of one item share (1 here). Then
                // SystemType.Janus, two numbers that are 5701 and 5799 on most rows, the
                // Accessbility value and the AttrSRC value. Next come five numbers (15, 2, 30, 4,
                // 9 here) and three booleans. The fifteenth argument differs on every row in this
                // method (4960 here). The name follows, then a seventeenth number that is -1
                // unless set, the AttributeDataSourceType and a unit string.
                Attributes.Add(new MLAttribute(1, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 2, 30, 4, 9, false, false, false, 4960, "Controller Temperature Setpoint", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                // The Write row for item 1 keeps the Read row's name, data source type and unit,
                // but changes the five numbers to 18, 1, 0, 2, 8. The two directions of one item
                // can therefore carry different values in those slots. Its fifteenth argument,
                // 4961, is one more than the Read row's 4960, the step most Read/Write pairs in
                // this table follow. Item 410 later reuses both of these sets of five numbers.
                Attributes.Add(new MLAttribute(1, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.User, 18, 1, 0, 2, 8, false, false, false, 4961, "Controller Temperature Setpoint", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                // Items 2 and 3 use the same five numbers (7, 34, 18, 4, 9 and 7, 34, 22, 4, 9)
                // that items 206 and 207 use on their Read rows. The two sets differ in AttrSRC
                // (User here, Value there), in the twelfth boolean (false here, true there), and
                // in name and fifteenth argument. So identical numeric values are listed twice
                // under different first arguments, and a lookup by those numbers alone finds two
                // rows.
                Attributes.Add(new MLAttribute(2, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 7, 34, 18, 4, 9, false, false, false, 4962, "Primary Return Temp", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(3, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 7, 34, 22, 4, 9, false, false, false, 4963, "Primary Supply Temp", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                // Control Mode pairs a tenth argument of 1 with an eleventh of 3, the pairing used
                // by nearly every row with tenth 1; only rows 52, 53 and 858 pair tenth 1 with
                // eleventh 1. Its unit string is empty, as on every ULLONG row in this table.
                // Units such as "C", "V", "Bar", "CMH" or "%" appear only on rows with another
                // AttributeDataSourceType, and row 410 shows such a row can still leave the unit
                // empty.
                Attributes.Add(new MLAttribute(4, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 2, 10, 1, 3, false, false, false, 4964, "Control Mode", -1, AttributeDataSourceType.ULLONG, ""));
                // The rows with seventh and eighth arguments 5 and 1 chain their ninth and tenth
                // values. Rows 29 and 55 have ninth 0 and tenth 8. Rows 27 and 44 start at 0 + 8 =
                // 8 with tenth 2. This row starts at 8 + 2 = 10 with tenth 11, giving 21. Row 28
                // has ninth 22, so no 5, 1 row has ninth 21.
                Attributes.Add(new MLAttribute(5, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 5, 1, 10, 11, 11, false, false, false, 4965, "Container ID", -1, AttributeDataSourceType.ULLONG, ""));
                // Container ID is split into a Read row and a Write row. They share the first
                // argument 5 and the tenth and eleventh arguments (11 and 11). The seventh, eighth
                // and ninth change from 5, 1, 10 to 18, 8, 0. Editing the tenth or eleventh value
                // on one of these rows does not touch the other, so the two must be edited
                // together to stay equal.
                Attributes.Add(new MLAttribute(5, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.User, 18, 8, 0, 11, 11, false, false, false, 4966, "Container ID", -1, AttributeDataSourceType.ULLONG, ""));
                // An item written as one ReadAndWrite row carries a single set of seventh to
                // eleventh arguments for both directions. A split item such as 5 carries one set
                // per direction. Turning this row into a pair means adding a second row with its
                // own Accessbility value and its own fifteenth argument. No row in the table uses
                // the first argument 7, so the numbering jumps here from 6 to 8.
                Attributes.Add(new MLAttribute(6, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 6, 0, 2, 5, false, false, false, 4967, "Compressor Hour Meter (10-hour ticks)", -1, AttributeDataSourceType.ULLONG, ""));
                // Controller Config.All Words has ninth 0 in the 18, 5 rows and tenth 14. That 14
                // equals the sum of the tenth values of the seven word rows with the same seventh
                // and eighth arguments, rows 9 to 13, 855 and 856, each with tenth 2: 7 × 2 = 14.
                // Their ninth values are 0, 2, 4, 6, 8, 10 and 12.
                Attributes.Add(new MLAttribute(8, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 5, 0, 14, 12, false, false, false, 4968, "Controller Config.All Words", -1, AttributeDataSourceType.ULLONG, ""));
                // Config words 1 to 5 step the ninth argument by 2, matching their tenth of 2.
                // Rows 855 and 856 carry the run on at 10 and 12. The last of them gives 12 + 2 =
                // 14, the same number as row 8's ninth plus tenth (0 + 14). So the seven word rows
                // and row 8 end their sums at the same value.
                Attributes.Add(new MLAttribute(9, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 5, 0, 2, 4, false, false, false, 4969, "Controller Config Word 1", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(10, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 5, 2, 2, 4, false, false, false, 4970, "Controller Config Word 2", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(11, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 5, 4, 2, 4, false, false, false, 4971, "Controller Config Word 3", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(12, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 5, 6, 2, 4, false, false, false, 4972, "Controller Config Word 4", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(13, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 5, 8, 2, 4, false, false, false, 4973, "Controller Config Word 5", -1, AttributeDataSourceType.ULLONG, ""));
                // The model number row is one of only two rows whose seventh and eighth arguments
                // are 18 and 14. It has ninth 0 and tenth 14. The other is row 858, whose ninth
                // value is 0 + 14 = 14 with tenth 1, so the two rows never share a ninth value.
                // Its eleventh argument 11 also appears on several Read rows, such as 5, 28, 29
                // and 857.
                Attributes.Add(new MLAttribute(14, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 14, 0, 14, 11, false, false, false, 4974, "Controller Config Model Number", -1, AttributeDataSourceType.ULLONG, ""));
                // ContParam.All Data opens the 18, 2 rows at ninth 0, with tenth 21 and eleventh
                // 12. The eleventh value 12 also appears on rows 8, 15, 33, 45, 56, 61, 62, 101,
                // 102, 104 and 892. The single ContParam fields that follow use 3, 4, 6, 8 or 16
                // in that slot.
                Attributes.Add(new MLAttribute(15, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 0, 21, 12, false, false, false, 4976, "ContParam.All Data (All Controller Parameters)", -1, AttributeDataSourceType.ULLONG, ""));
                // From this row through row 25, each ContParam field takes its own ninth value, 0
                // up to 9, all with tenth 1 and eleventh 3. These rows set booleans that the rows
                // above leave false. Rows 16 to 23 set both the thirteenth and the fourteenth
                // boolean. The seventeenth argument, -1 on most of the table, holds 3 here.
                Attributes.Add(new MLAttribute(16, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 0, 1, 3, false, true, true, 4977, "ContParam.Defrost Interval", 3, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(17, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 1, 1, 3, false, true, true, 4978, "ContParam.Temp Units", 0, AttributeDataSourceType.ULLONG, ""));
                // Across rows 16 to 25 the seventeenth argument runs 3, 0, 3, 3, 0, 3, 0, 0, 0, 0,
                // and rows 105 to 107 use 1, 0 and 50. Row 778 keeps -1 even though both its
                // thirteenth and fourteenth booleans are true. The four temperature-typed
                // ContParam rows also keep -1, with only the thirteenth boolean set. So -1 in that
                // slot is not tied to either boolean.
                Attributes.Add(new MLAttribute(18, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 2, 1, 3, false, true, true, 4979, "ContParam.Shutdown Mode", 3, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(19, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 3, 1, 3, false, true, true, 4980, "ContParam.In Range Tolerance", 3, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(20, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 4, 1, 3, false, true, true, 4981, "ContParam.Stagger Start Time", 0, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(21, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 5, 1, 3, false, true, true, 4982, "ContParam.Current Limit", 3, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(22, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 6, 1, 3, false, true, true, 4983, "ContParam.Humidity Setpoint", 0, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(23, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 7, 1, 3, false, true, true, 4984, "ContParam.Economy Mode", 0, AttributeDataSourceType.ULLONG, ""));
                // Rows 24 and 25 set only the fourteenth boolean and leave the thirteenth false,
                // unlike rows 16 to 23. Further down, row 958 reuses this row's ninth value 8 in
                // the 18, 2 rows as a Read row with all three booleans false. In the same way, row
                // 957 reuses row 23's ninth value 7, and row 959 reuses row 105's ninth value 12.
                Attributes.Add(new MLAttribute(24, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 8, 1, 3, false, false, true, 4985, "ContParam.Bulb Mode", 0, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(25, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 9, 1, 3, false, false, true, 4986, "ContParam.Evap Fan Speed", 0, AttributeDataSourceType.ULLONG, ""));
                // The temperature-typed ContParam rows (26, 108, 109 and 779) set the thirteenth
                // boolean but not the fourteenth. They keep -1 in the seventeenth slot, take tenth
                // 2, and use TemperatureFahrenheit with unit "C". Their eleventh values differ (6,
                // 16, 6 and 8), so the eleventh argument is not fixed by the tenth. For this row,
                // 10 + 2 = 12, which is row 105's ninth value.
                Attributes.Add(new MLAttribute(26, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 10, 2, 6, false, true, false, 4987, "ContParam.Variable Defrost", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                // Rows 27 and 44 pass the same values in every slot except the first argument, the
                // fifteenth and the name: both are Read, User, 5, 1, 8, 2, 4 with ULLONG. Rows 29
                // and 55 match each other the same way with 5, 1, 0, 8, 11. A lookup on those five
                // numbers finds two rows, and only the first argument, the fifteenth or the name
                // can tell them apart.
                Attributes.Add(new MLAttribute(27, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 5, 1, 8, 2, 4, false, false, false, 4988, "DataCorder Software Rev (DC Desc Block)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(28, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 5, 1, 22, 8, 11, false, false, false, 4989, "CA Serial Number (DC Desc Block)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(29, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 5, 1, 0, 8, 11, false, false, false, 4990, "Controller Serial Number (DC Desc Block)", -1, AttributeDataSourceType.ULLONG, ""));
                // In the 5, 3 rows, row 30 gives 0 + 5 = 5, row 31 gives 7 + 2 = 9, and row 32
                // starts at that 9 and gives 9 + 3 = 12. No 5, 3 row has ninth 5 or 6. The
                // eleventh values 14 and 13 on rows 30 and 32 appear nowhere else in the table.
                Attributes.Add(new MLAttribute(30, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 5, 3, 0, 5, 14, false, false, false, 4991, "Last Trip Start (DC Mem Config Block)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(31, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 5, 3, 7, 2, 4, false, false, false, 4992, "Num Records Recorded (DC Mem Config Block)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(32, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 5, 3, 9, 3, 13, false, false, false, 4993, "First Day Recorded (DC Mem Config Block)", -1, AttributeDataSourceType.ULLONG, ""));
                // ProbeCal.All Data opens the 8, 2 rows at ninth 0 with tenth 58. The flag rows
                // below have ninth 22, 31, 40 and 49 with tenth 1. Each offset row has a ninth
                // value one higher, 23, 32, 41 and 50, with tenth 4. So 22 + 1 = 23 places each
                // offset's ninth value right after its flag's, and consecutive flag rows differ by
                // 9.
                Attributes.Add(new MLAttribute(33, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 0, 58, 12, false, false, false, 4994, "ProbeCal.All Data (Current Probe Cal Values)", -1, AttributeDataSourceType.ULLONG, ""));
                // Ice Bath Temperature shares ninth 0 with the ProbeCal.All Data row. Its ninth
                // plus tenth, 0 + 4 = 4, equals row 881's ninth value. It is the only
                // TemperatureFahrenheit row among items 33 to 42. The offset rows beside it stay
                // ULLONG with no unit, even though their tenth and eleventh values (4 and 9) are
                // the same.
                Attributes.Add(new MLAttribute(34, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 0, 4, 9, false, false, false, 4995, "ProbeCal.Ice Bath Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(35, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 22, 1, 3, false, false, false, 4996, "ProbeCal.USDA 1 Flag", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(36, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 31, 1, 3, false, false, false, 4997, "ProbeCal.USDA 2 Flag", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(37, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 40, 1, 3, false, false, false, 4998, "ProbeCal.USDA 3 Flag", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(38, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 49, 1, 3, false, false, false, 4999, "ProbeCal.Cargo Flag", -1, AttributeDataSourceType.ULLONG, ""));
                // The four offset rows follow the flag rows in the same order: USDA 1, USDA 2,
                // USDA 3, Cargo. Adding their tenth of 4 to their ninth values 23, 32, 41 and 50
                // gives 27, 36, 45 and 54. The next flags sit at 31, 40 and 49. No row in the
                // table has an 8, 2 ninth value of 27 to 30, 36 to 39 or 45 to 48.
                Attributes.Add(new MLAttribute(39, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 23, 4, 9, false, false, false, 5000, "ProbeCal.USDA 1 Offset", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(40, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 32, 4, 9, false, false, false, 5001, "ProbeCal.USDA 2 Offset", -1, AttributeDataSourceType.ULLONG, ""));
                // Each per-probe row from here to item 60 is Read-only and TemperatureFahrenheit
                // with unit "C", and none has a Write partner. The items from 200 on, by contrast,
                // pair a 7, 34 Read row with a 7, 35 Write row. Adding a Write row here would need
                // a first argument shared with the Read row and a fifteenth argument of its own.
                Attributes.Add(new MLAttribute(41, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 41, 4, 9, false, false, false, 5002, "ProbeCal.USDA 3 Offset", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(42, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 50, 4, 9, false, false, false, 5003, "ProbeCal.Cargo Offset", -1, AttributeDataSourceType.ULLONG, ""));
                // DataCorder Date/Time is the only row whose seventh argument is 3 and the only
                // one whose eleventh argument is 15. It is a single ReadAndWrite row at ninth 0
                // with tenth 6. Likewise, rows 101 and 102 are the only ones with seventh argument
                // 4, and row 892 is the only one with 27.
                Attributes.Add(new MLAttribute(43, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 3, 1, 0, 6, 15, false, false, false, 5004, "DataCorder Date/Time", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(44, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 5, 1, 8, 2, 4, false, false, false, 5005, "Controller Software Rev (DC Desc Block)", -1, AttributeDataSourceType.ULLONG, ""));
                // DataCorder Configuration opens the 5, 2 rows at ninth 0 with tenth 24, and the
                // DCConfig rows below chain ninth plus tenth. Four rows with tenth 1 sit at 0 to
                // 3. Then 3 + 1 = 4 with tenth 8, 4 + 8 = 12 with tenth 8, and 12 + 8 = 20 and 21
                // with tenth 1 each. Finally 22 with tenth 2 gives 22 + 2 = 24, this row's tenth
                // value.
                Attributes.Add(new MLAttribute(45, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 5, 2, 0, 24, 12, false, false, false, 5006, "DataCorder Configuration", -1, AttributeDataSourceType.ULLONG, ""));
                // Each DCConfig row is ReadAndWrite with AttrSRC.User and all three booleans
                // false. Unlike the ContParam fields, all of them keep -1 in the seventeenth slot.
                // Changing one DCConfig row's ninth or tenth argument breaks the chain traced on
                // row 45 unless the rows after it change too.
                Attributes.Add(new MLAttribute(46, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 5, 2, 0, 1, 3, false, false, false, 5007, "DCConfig.Controller Address", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(47, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 5, 2, 1, 1, 3, false, false, false, 5008, "DCConfig.CA Address", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(48, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 5, 2, 2, 1, 3, false, false, false, 5009, "DCConfig.Config Option Number", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(49, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 5, 2, 3, 1, 3, false, false, false, 5010, "DCConfig.Logging Interval", -1, AttributeDataSourceType.ULLONG, ""));
                // Rows 50 and 51 are the only rows in the table with eleventh argument 10. Both
                // take tenth 8 at ninth 4 and 12. Their names differ only in Local and Network, so
                // they are easy to confuse when editing.
                Attributes.Add(new MLAttribute(50, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 5, 2, 4, 8, 10, false, false, false, 5011, "DCConfig.Local Sensor Indices", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(51, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 5, 2, 12, 8, 10, false, false, false, 5012, "DCConfig.Network Sensor Indices", -1, AttributeDataSourceType.ULLONG, ""));
                // Rows 52 and 53 use eleventh 1 and row 54 uses eleventh 2. No other row uses 2,
                // and 1 appears only again on row 858. Rows 52 and 46 both have tenth 1 yet
                // eleventh 1 and 3, so the eleventh argument is chosen per row rather than
                // following from the tenth.
                Attributes.Add(new MLAttribute(52, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 5, 2, 20, 1, 1, false, false, false, 5013, "DCConfig.Local Sensor Log Types", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(53, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 5, 2, 21, 1, 1, false, false, false, 5014, "DCConfig.Network Sensor Log Types", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(54, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 5, 2, 22, 2, 2, false, false, false, 5015, "DCConfig.Local Sensor Alarm Flags", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(55, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 5, 1, 0, 8, 11, false, false, false, 5016, "Datacorder Serial Number (DC Desc Block)", -1, AttributeDataSourceType.ULLONG, ""));
                // Rows 56 to 60 are the first AttrSRC.Value rows, yet their twelfth boolean stays
                // false, as on row 700; every other Value row from 200 on sets it true.
                // CurrProbeTemps.All has ninth 74 in the 7, 9 rows with tenth 16. The four probe
                // rows below have ninth 74, 78, 82 and 86 with tenth 4, so 4 × 4 = 16 and 74 + 16
                // = 90 = 86 + 4.
                Attributes.Add(new MLAttribute(56, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 9, 74, 16, 12, false, false, false, 5017, "CurrProbeTemps.All (Current Probe Temperatures)", -1, AttributeDataSourceType.ULLONG, ""));
                // The per-probe rows reuse ninth values that rows 227 to 230 also use (74, 78, 82,
                // 86). Their eighth argument is 9 instead of 34, though. A match on ninth value
                // alone would pick up both sets.
                Attributes.Add(new MLAttribute(57, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 9, 74, 4, 9, false, false, false, 5018, "CurrProbeTemps.USDA1", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(58, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 9, 78, 4, 9, false, false, false, 5019, "CurrProbeTemps.USDA2", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(59, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 9, 82, 4, 9, false, false, false, 5020, "CurrProbeTemps.USDA3", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(60, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 9, 86, 4, 9, false, false, false, 5021, "CurrProbeTemps.Cargo", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                // The ISO Trip Header rows use tenth 128, the largest tenth in the table, on both
                // rows. The Read and Write rows differ only in the eighth argument (7 and 11), the
                // Accessbility value and the fifteenth argument. The name is repeated verbatim on
                // both.
                Attributes.Add(new MLAttribute(61, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 5, 7, 0, 128, 12, false, false, false, 5022, "ISO Trip Header", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(61, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.User, 5, 11, 0, 128, 12, false, false, false, 5023, "ISO Trip Header", -1, AttributeDataSourceType.ULLONG, ""));
                // Probe Cals Data for Interrogation is the only row whose seventh and eighth
                // arguments are 5 and 5. It has ninth 0 and tenth 30. It is Read-only with no
                // Write partner, unlike the trip header just above it.
                Attributes.Add(new MLAttribute(62, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 5, 5, 0, 30, 12, false, false, false, 5024, "Probe Cals Data for Interrogation", -1, AttributeDataSourceType.ULLONG, ""));

                // Rows 101 to 104 exist only as Write rows, and no Read row shares their first
                // argument. Rows 101 and 102 both use 4, 1, 0. They differ only in tenth (3 and
                // 82), first argument, fifteenth argument and name. Their fifteenth arguments,
                // 5025 and 5026, continue on from row 62's 5024.
                Attributes.Add(new MLAttribute(101, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.User, 4, 1, 0, 3, 12, false, false, false, 5025, "New Trip Start - Write Only", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(102, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.User, 4, 1, 0, 82, 12, false, false, false, 5026, "USDA Trip Comment-Write Only", -1, AttributeDataSourceType.ULLONG, ""));
                // Row 103 is the only row whose seventh and eighth arguments are 18 and 13. It has
                // ninth 4 and tenth 1, and no row pairs 18, 13 with a ninth value of 0 to 3.
                Attributes.Add(new MLAttribute(103, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.User, 18, 13, 4, 1, 3, false, false, false, 5027, "Inactivate Alarm #88-Write Only", -1, AttributeDataSourceType.ULLONG, ""));
                // Row 104 is the only row with seventh and eighth arguments 8 and 1. The ProbeCal
                // Read rows above all use 8 and 2, so the two do not share a pair of values even
                // though their seventh argument matches. Its tenth of 17 appears on no other row.
                Attributes.Add(new MLAttribute(104, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.User, 8, 1, 0, 17, 12, false, false, false, 5028, "New Probe Calibration Values-Write Only", -1, AttributeDataSourceType.ULLONG, ""));

                // Rows 105 to 111 and 778 to 780 continue the 18, 2 rows from ninth 12, each ninth
                // equal to the previous ninth plus tenth. The steps run 12 + 1 = 13, 13 + 2 = 15,
                // 15 + 2 = 17, 17 + 2 = 19, 19 + 2 = 21, 21 + 1 = 22, 22 + 1 = 23, 23 + 1 = 24,
                // and 24 + 2 = 26 for row 780. With rows 16 to 26 before them, every ninth value
                // from 0 to 26 belongs to exactly one row whose name starts with ContParam.
                Attributes.Add(new MLAttribute(105, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 12, 1, 3, false, true, true, 5029, "ContParam.Autofresh Mode", 1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(106, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 13, 2, 4, false, true, true, 5030, "ContParam.Autofresh Flow", 0, AttributeDataSourceType.ULLONG, ""));
                // The seventeenth argument 50 on row 107 is the largest value in that slot across
                // the table. The other rows that set it hold 0, 1 or 3.
                Attributes.Add(new MLAttribute(107, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 15, 2, 4, false, true, true, 5031, "ContParam.Autofresh Timer", 50, AttributeDataSourceType.ULLONG, ""));
                // Row 108 uses eleventh 16, the only row in the table with that value. Row 109,
                // with the same tenth of 2 and the same TemperatureFahrenheit type, uses 6. Both
                // set only the thirteenth boolean and keep -1 in the seventeenth slot.
                Attributes.Add(new MLAttribute(108, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 17, 2, 16, false, true, false, 5032, "ContParam.Variable Autofresh Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(109, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 19, 2, 6, false, true, false, 5033, "ContParam.Variable Economy Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                // Rows 110 and 111 call a different MLAttribute overload. After the name they pass
                // four numbers (0, 0, 19, 1), then the unit "%", and put the
                // AttributeDataSourceType last. The other rows pass one number, then the type,
                // then the unit. Because argument order decides which overload runs, copying one
                // of these rows as a template for a common row, or the reverse, calls a different
                // constructor or fails to compile.
                Attributes.Add(new MLAttribute(110, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 21, 1, 3, false, true, true, 5034, "ContParam.Max CO2 Limit", 0, 0, 19, 1, "%", AttributeDataSourceType.TemperatureCelsius));
                // Row 111 matches row 110 in every argument except the first, the ninth (22
                // against 21), the fifteenth and the name. The two therefore take consecutive
                // ninth values in the 18, 2 rows and share the trailing values 0, 0, 19, 1, "%"
                // and TemperatureCelsius.
                Attributes.Add(new MLAttribute(111, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 22, 1, 3, false, true, true, 5035, "ContParam.Min O2 Limit", 0, 0, 19, 1, "%", AttributeDataSourceType.TemperatureCelsius));
                // From item 200 on, most Value items are a Read row with eighth argument 34 and a
                // Write row with 35. Both rows set the twelfth boolean and carry the same ninth,
                // tenth and eleventh values. Item 200 has tenth 2 and the later 7, 34 items have
                // tenth 4. So the ninth values step 0 + 2 = 2 (item 201), 2 + 4 = 6 (202), 6 + 4 =
                // 10 (203), 10 + 4 = 14 (825) and 14 + 4 = 18 (206).
                Attributes.Add(new MLAttribute(200, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 0, 2, 4, true, false, false, 5036, "Supply Line Frequency", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(200, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 0, 2, 4, true, false, false, 5037, "Supply Line Frequency", -1, AttributeDataSourceType.ULLONG, ""));
                // The name "Humidity " ends in a space, as does "Cargo 4 Temperature " on item
                // 229. "Gas Cooler Exit Temperature -O", "VFD Percent -O", "Autoslide Vent Percent
                // -O" and "Suction Saturation Temperature(Calc) -O" have a space before the
                // suffix. Any comparison on the exact text has to include these spaces. Trimming a
                // name here would change what such a comparison matches.
                Attributes.Add(new MLAttribute(201, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 2, 4, 9, true, false, false, 5038, "Humidity ", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(201, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 2, 4, 9, true, false, false, 5039, "Humidity ", -1, AttributeDataSourceType.ULLONG, ""));
                // Ambient Temperature is TemperatureFahrenheit with unit "C", like most
                // temperature rows in the 7, 34 set. Its -O row 262 is ULLONG with no unit. The
                // type and unit of an -O row are set separately from the row with the matching
                // name.
                Attributes.Add(new MLAttribute(202, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 6, 4, 9, true, false, false, 5040, "Ambient Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(202, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 6, 4, 9, true, false, false, 5041, "Ambient Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(203, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 10, 4, 9, true, false, false, 5042, "Compressor Suction Temp", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(203, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 10, 4, 9, true, false, false, 5043, "Compressor Suction Temp", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                // Item 204 has ninth 98 even though its first argument places it among rows with
                // ninth 10 to 22. The ninth values in this set are not in first-argument order.
                // Item 257's 94 + 4 = 98 leads into this row, and 98 + 4 = 102 leads into item
                // 829.
                Attributes.Add(new MLAttribute(204, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 98, 4, 9, true, false, false, 5044, "Compressor Discharge Temp", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(204, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 98, 4, 9, true, false, false, 5045, "Compressor Discharge Temp", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(206, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 18, 4, 9, true, false, false, 5046, "Return Temperature 1", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(206, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 18, 4, 9, true, false, false, 5047, "Return Temperature 1", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(207, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 22, 4, 9, true, false, false, 5048, "Supply Temperature 1", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(207, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 22, 4, 9, true, false, false, 5049, "Supply Temperature 1", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                // Items 209 to 212 continue the 7, 34 chain at 26, 30, 34 and 38 and are ULLONG
                // with no unit. Item 213 at 42 switches back to TemperatureFahrenheit with "C".
                // Type and unit are set per row, so neighbouring rows in the chain can mix types.
                Attributes.Add(new MLAttribute(209, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 26, 4, 9, true, false, false, 5050, "Current-Phase A", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(209, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 26, 4, 9, true, false, false, 5051, "Current-Phase A", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(210, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 30, 4, 9, true, false, false, 5052, "Current-Phase B", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(210, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 30, 4, 9, true, false, false, 5053, "Current-Phase B", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(211, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 34, 4, 9, true, false, false, 5054, "Current-Phase C (calculated)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(211, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 34, 4, 9, true, false, false, 5055, "Current-Phase C (calculated)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(212, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 38, 4, 9, true, false, false, 5056, "Supply Line Volts (Calculated)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(212, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 38, 4, 9, true, false, false, 5057, "Supply Line Volts (Calculated)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(213, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 42, 4, 9, true, false, false, 5058, "Defrost Thermistor Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(213, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 42, 4, 9, true, false, false, 5059, "Defrost Thermistor Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                // Battery Pack Voltage pairs AttributeDataSourceType.TemperatureDifference with
                // unit "V", and item 215 does the same. The unit string and the type are separate
                // arguments, so changing one leaves the other as it is.
                Attributes.Add(new MLAttribute(214, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 46, 4, 9, true, false, false, 5060, "Battery Pack Voltage", -1, AttributeDataSourceType.TemperatureDifference, "V"));
                Attributes.Add(new MLAttribute(214, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 46, 4, 9, true, false, false, 5061, "Battery Pack Voltage", -1, AttributeDataSourceType.TemperatureDifference, "V"));
                // Item 215 reads from 7, 9 and writes to 7, 10 at ninth 50, unlike its neighbours
                // in 7, 34 and 7, 35. Its fifteenth arguments, 614 and 648, are far below the
                // values around them. Item 238 follows the same pattern with 7, 9 and 7, 10, ninth
                // 122, and 632 and 666. Item 218 also uses ninth 50, but with eighth argument 34.
                Attributes.Add(new MLAttribute(215, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 9, 50, 4, 9, true, false, false, 614, "Power Supply DC Voltage", -1, AttributeDataSourceType.TemperatureDifference, "V"));
                Attributes.Add(new MLAttribute(215, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 10, 50, 4, 9, true, false, false, 648, "Power Supply DC Voltage", -1, AttributeDataSourceType.TemperatureDifference, "V"));
                // Items 218 and 219 pair TemperatureDeltaT with unit "Bar", as do their -O rows
                // 277 and 278; this is the only place "Bar" appears. They continue the 7, 34 chain
                // with 46 + 4 = 50 and 50 + 4 = 54. Item 827 at 58 takes it on from there.
                Attributes.Add(new MLAttribute(218, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 50, 4, 9, true, false, false, 5062, "Discharge Pressure", -1, AttributeDataSourceType.TemperatureDeltaT, "Bar"));
                Attributes.Add(new MLAttribute(218, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 50, 4, 9, true, false, false, 5063, "Discharge Pressure", -1, AttributeDataSourceType.TemperatureDeltaT, "Bar"));
                Attributes.Add(new MLAttribute(219, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 54, 4, 9, true, false, false, 5064, "Suction Pressure", -1, AttributeDataSourceType.TemperatureDeltaT, "Bar"));
                Attributes.Add(new MLAttribute(219, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 54, 4, 9, true, false, false, 5065, "Suction Pressure", -1, AttributeDataSourceType.TemperatureDeltaT, "Bar"));
                // Items 224 to 231 continue the 7, 34 chain at 62, 66, 70, 74, 78, 82, 86 and 90,
                // each 4 more than the last. Item 257 at 94 and item 204 at 98 follow. Every ninth
                // value from 0 to 109 is either a row's ninth or lies inside a row's
                // ninth-plus-tenth run. No row starts at 110, and the chain resumes with item 835
                // at 114.
                Attributes.Add(new MLAttribute(224, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 62, 4, 9, true, false, false, 5066, "Supply Temperature 2", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(224, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 62, 4, 9, true, false, false, 5067, "Supply Temperature 2", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(225, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 66, 4, 9, true, false, false, 5068, "Return Temperature 2", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(225, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 66, 4, 9, true, false, false, 5069, "Return Temperature 2", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(226, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 70, 4, 9, true, false, false, 5070, "USDA 1 Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(226, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 70, 4, 9, true, false, false, 5071, "USDA 1 Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(227, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 74, 4, 9, true, false, false, 5072, "USDA 2 Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(227, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 74, 4, 9, true, false, false, 5073, "USDA 2 Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(228, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 78, 4, 9, true, false, false, 5074, "USDA 3 Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(228, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 78, 4, 9, true, false, false, 5075, "USDA 3 Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(229, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 82, 4, 9, true, false, false, 5076, "Cargo 4 Temperature ", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(229, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 82, 4, 9, true, false, false, 5077, "Cargo 4 Temperature ", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(230, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 86, 4, 9, true, false, false, 5078, "Internal Thermistor Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(230, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 86, 4, 9, true, false, false, 5079, "Internal Thermistor Temperature", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                // RTC Battery Voltage is ULLONG with no unit, while Battery Pack Voltage at 46
                // uses TemperatureDifference and "V". Rows with similar names share a type only
                // where each row is written that way.
                Attributes.Add(new MLAttribute(231, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 90, 4, 9, true, false, false, 5080, "RTC Battery Voltage", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(231, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 90, 4, 9, true, false, false, 5081, "RTC Battery Voltage", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(238, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 9, 122, 4, 9, true, false, false, 632, "Compressor Current limit (calculated)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(238, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 10, 122, 4, 9, true, false, false, 666, "Compressor Current limit (calculated)", -1, AttributeDataSourceType.ULLONG, ""));
                // Vent Position Sensor pairs AttributeDataSourceType.Humidity with unit "CMH", the
                // only use of either in the table. Its -O row 317 is ULLONG with no unit. Items
                // 257 and 317 differ by 60, the same as 200 and 260. Items 206 to 228 map to -O
                // rows 59 apart, while 229 to 231 are 60 apart again, so the difference is not
                // fixed.
                Attributes.Add(new MLAttribute(257, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 94, 4, 9, true, false, false, 5082, "Vent Position Sensor", -1, AttributeDataSourceType.Humidity, "CMH"));
                Attributes.Add(new MLAttribute(257, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 94, 4, 9, true, false, false, 5083, "Vent Position Sensor", -1, AttributeDataSourceType.Humidity, "CMH"));
                // The -O rows for the 7, 34 items are single ReadAndWrite rows with seventh and
                // eighth arguments 7 and 36, each with tenth 1 and eleventh 3. Each -O row's ninth
                // value equals (item ninth + 2) / 4 for every item from 201 on, and item 200 at 0
                // maps to 0. For item 204, (98 + 2) / 4 = 25, row 264's ninth value. For item 825,
                // (14 + 2) / 4 = 4, row 826's.
                Attributes.Add(new MLAttribute(260, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 0, 1, 3, true, false, false, 5084, "Line Frequency-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(261, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 1, 1, 3, true, false, false, 670, "Humidity-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(262, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 2, 1, 3, true, false, false, 671, "Ambient Temperature-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(263, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 3, 1, 3, true, false, false, 672, "Compressor Suction Temp-O", -1, AttributeDataSourceType.ULLONG, ""));
                // Row 264 has ninth 25, between rows at 3 and 5, because its value follows item
                // 204's ninth, not its own first argument; ninth 4 of the 7, 36 set goes to row
                // 826. Across that set the ninth values 0 to 27, 29 and 30 each appear once and 28
                // does not. That matches the 7, 34 set having no row at 110, since (110 + 2) / 4 =
                // 28.
                Attributes.Add(new MLAttribute(264, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 25, 1, 3, true, false, false, 673, "Compressor Discharge Temp-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(265, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 5, 1, 3, true, false, false, 674, "Return Temperature 1-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(266, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 6, 1, 3, true, false, false, 675, "Supply Temperature 1-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(268, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 7, 1, 3, true, false, false, 676, "Current-Phase A-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(269, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 8, 1, 3, true, false, false, 677, "Current-Phase B-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(270, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 9, 1, 3, true, false, false, 678, "Current-Phase C (calculated)-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(271, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 10, 1, 3, true, false, false, 679, "Supply Line Volts (Calculated)-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(272, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 11, 1, 3, true, false, false, 680, "Defrost Thermistor Temperature-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(273, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 12, 1, 3, true, false, false, 681, "Battery Pack Voltage-O", -1, AttributeDataSourceType.ULLONG, ""));
                // Among the 7, 36 rows, 277 and 278 carry TemperatureDeltaT with "Bar", and 283 to
                // 290 carry TemperatureFahrenheit with "C". The rest are ULLONG with no unit,
                // including rows 262, 263 and 265, whose matching items are temperature-typed. So
                // an -O row's type is not copied from its item.
                Attributes.Add(new MLAttribute(277, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 13, 1, 3, true, false, false, 683, "Discharge Pressure-O", -1, AttributeDataSourceType.TemperatureDeltaT, "Bar"));
                Attributes.Add(new MLAttribute(278, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 14, 1, 3, true, false, false, 684, "Suction Pressure-O", -1, AttributeDataSourceType.TemperatureDeltaT, "Bar"));
                Attributes.Add(new MLAttribute(283, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 16, 1, 3, true, false, false, 686, "Supply Temperature 2-O", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(284, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 17, 1, 3, true, false, false, 687, "Return Temperature 2-O", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(285, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 18, 1, 3, true, false, false, 688, "USDA 1 Temperature-O", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(286, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 19, 1, 3, true, false, false, 689, "USDA 2 Temperature-O", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(287, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 20, 1, 3, true, false, false, 690, "USDA 3 Temperature-O", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(289, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 21, 1, 3, true, false, false, 691, "Cargo 4 Temperature-O", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(290, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 22, 1, 3, true, false, false, 692, "Internal Thermistor Temperature-O", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(291, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 23, 1, 3, true, false, false, 693, "RTC Battery Voltage-O", -1, AttributeDataSourceType.ULLONG, ""));
                // Row 317 is the last 7, 36 row in first-argument order at this point. The -O rows
                // for items 825 to 838 also use 7, 36 further down, at ninth 4, 15, 26, 27, 29 and
                // 30, so that set is spread across the method. Its fifteenth argument is 1253,
                // while the item it mirrors uses 5082 and 5083.
                Attributes.Add(new MLAttribute(317, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 24, 1, 3, true, false, false, 1253, "Vent Position Sensor-O", -1, AttributeDataSourceType.ULLONG, ""));
                // Items 320 to 340 form Read and Write pairs with eighth arguments 1 and 2. Each
                // has tenth 1, and ninth values run 0 to 19 in first-argument order. First
                // argument 331 is not used, so ninth 11 belongs to item 332. Their -O rows 350 to
                // 370 use eighth argument 3 at the same ninth values, each -O first argument being
                // its item's plus 30 (320 → 350, 340 → 370).
                Attributes.Add(new MLAttribute(320, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 0, 1, 3, true, false, false, 5108, "Compressor Trans Protect /IP Evap Motor 2", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(320, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 0, 1, 3, true, false, false, 5109, "Compressor Trans Protect /IP Evap Motor 2", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(321, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 1, 1, 3, true, false, false, 5110, "Compressor Motor Protect", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(321, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 1, 1, 3, true, false, false, 5111, "Compressor Motor Protect", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(322, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 2, 1, 3, true, false, false, 5112, "Compressor High Press Safety", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(322, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 2, 1, 3, true, false, false, 5113, "Compressor High Press Safety", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(323, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 3, 1, 3, true, false, false, 5114, "Condenser Fan Motor Protect", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(323, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 3, 1, 3, true, false, false, 5115, "Condenser Fan Motor Protect", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(324, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 4, 1, 3, true, false, false, 5116, "Evap Fan Motor Protect/Wiring Prob in Evap circuit", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(324, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 4, 1, 3, true, false, false, 5117, "Evap Fan Motor Protect/Wiring Prob in Evap circuit", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(325, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 5, 1, 3, true, false, false, 5118, "Manual Defrost Switch", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(325, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 5, 1, 3, true, false, false, 5119, "Manual Defrost Switch", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(326, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 6, 1, 3, true, false, false, 5120, "Water Pressure Switch", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(326, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 6, 1, 3, true, false, false, 5121, "Water Pressure Switch", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(327, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 7, 1, 3, true, false, false, 5122, "Contact Fuse", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(327, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 7, 1, 3, true, false, false, 5123, "Contact Fuse", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(328, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 8, 1, 3, true, false, false, 5124, "Heat Termination Thermostat", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(328, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 8, 1, 3, true, false, false, 5125, "Heat Termination Thermostat", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(329, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 9, 1, 3, true, false, false, 5126, "24VAC Line Input/IP Evap Motor 1", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(329, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 9, 1, 3, true, false, false, 5127, "24VAC Line Input/IP Evap Motor 1", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(330, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 10, 1, 3, true, false, false, 5128, "Configuration Jumper", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(330, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 10, 1, 3, true, false, false, 5129, "Configuration Jumper", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(332, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 11, 1, 3, true, false, false, 5130, "Evap Fan Motor 1 Protect (single evap config)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(332, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 11, 1, 3, true, false, false, 5131, "Evap Fan Motor 1 Protect (single evap config)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(333, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 12, 1, 3, true, false, false, 5132, "Evap Fan Motor 2 Protect (single evap config)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(333, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 12, 1, 3, true, false, false, 5133, "Evap Fan Motor 2 Protect (single evap config)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(334, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 13, 1, 3, true, false, false, 5134, "IOE Phase B Present", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(334, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 13, 1, 3, true, false, false, 5135, "IOE Phase B Present", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(335, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 14, 1, 3, true, false, false, 5136, "IOE Phase C Present", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(335, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 14, 1, 3, true, false, false, 5137, "IOE Phase C Present", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(336, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 15, 1, 3, true, false, false, 5138, "IOE AC Frequency in Range", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(336, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 15, 1, 3, true, false, false, 5139, "IOE AC Frequency in Range", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(337, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 16, 1, 3, true, false, false, 5140, "IOE Phase A Leads Phase B", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(337, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 16, 1, 3, true, false, false, 5141, "IOE Phase A Leads Phase B", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(338, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 17, 1, 3, true, false, false, 5142, "Oil Separator Low Switch", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(338, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 17, 1, 3, true, false, false, 5143, "Oil Separator Low Switch", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(339, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 18, 1, 3, true, false, false, 5144, "Oil Separator High Switch", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(339, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 18, 1, 3, true, false, false, 5145, "Oil Separator High Switch", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(340, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 1, 19, 1, 3, true, false, false, 5146, "Compressor Running (calculated)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(340, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 2, 19, 1, 3, true, false, false, 5147, "Compressor Running (calculated)", -1, AttributeDataSourceType.ULLONG, ""));
                // The -O rows with eighth argument 3 use fifteenth arguments 308 to 327, in steps
                // of one, far below the 51xx values of their items. Their names add "-O" to the
                // item's name, except row 359, whose name is shortened to "24VAC Line Input /-O",
                // and row 354, which writes "Prot" where the item says "Protect".
                Attributes.Add(new MLAttribute(350, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 0, 1, 3, true, false, false, 308, "Compressor Trans Protect /IP Evap Motor 2-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(351, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 1, 1, 3, true, false, false, 309, "Compressor Motor Protect-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(352, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 2, 1, 3, true, false, false, 310, "Compressor High Press Safety-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(353, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 3, 1, 3, true, false, false, 311, "Condenser Fan Motor Protect-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(354, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 4, 1, 3, true, false, false, 312, "Evap Fan Motor Prot/Wiring Prob in Evap circuit-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(355, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 5, 1, 3, true, false, false, 313, "Manual Defrost Switch-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(356, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 6, 1, 3, true, false, false, 314, "Water Pressure Switch-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(357, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 7, 1, 3, true, false, false, 315, "Contact Fuse-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(358, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 8, 1, 3, true, false, false, 316, "Heat Termination Thermostat-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(359, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 9, 1, 3, true, false, false, 317, "24VAC Line Input /-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(360, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 10, 1, 3, true, false, false, 318, "Configuration Jumper-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(362, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 11, 1, 3, true, false, false, 319, "Evap Fan Motor 1 Protect (single evap config)-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(363, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 12, 1, 3, true, false, false, 320, "Evap Fan Motor 2 Protect (single evap config)-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(364, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 13, 1, 3, true, false, false, 321, "IOE Phase B Present-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(365, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 14, 1, 3, true, false, false, 322, "IOE Phase C Present-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(366, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 15, 1, 3, true, false, false, 323, "IOE AC Frequency in Range-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(367, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 16, 1, 3, true, false, false, 324, "IOE Phase A Leads Phase B-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(368, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 17, 1, 3, true, false, false, 325, "Oil Separator Low Switch-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(369, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 18, 1, 3, true, false, false, 326, "Oil Separator High Switch-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(370, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 3, 19, 1, 3, true, false, false, 327, "Compressor Running (calculated)-O", -1, AttributeDataSourceType.ULLONG, ""));
                // Item 402 reads with eighth argument 13 and writes with 14 at ninth 2, with
                // fifteenth arguments 894 and 901. The number 894 is also the first argument of an
                // alarm row further down. The first and fifteenth slots are separate, though, so
                // equal numbers in different slots do not link rows.
                Attributes.Add(new MLAttribute(402, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 13, 2, 1, 3, true, false, false, 894, "Battery Charger PWM", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(402, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 14, 2, 4, 3, true, false, false, 901, "Battery Charger PWM", -1, AttributeDataSourceType.ULLONG, ""));
                // Item 410 repeats row 1's numbers exactly: 15, 2, 30, 4, 9 for Read and 18, 1, 0,
                // 2, 8 for Write. It uses AttrSRC.Value, sets the twelfth boolean, and keeps
                // TemperatureFahrenheit with an empty unit where row 1 has "C". A lookup by those
                // numbers alone therefore finds both items.
                Attributes.Add(new MLAttribute(410, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 15, 2, 30, 4, 9, true, false, false, 5168, "Controller Setpoint (for Monitor)", -1, AttributeDataSourceType.TemperatureFahrenheit, ""));
                Attributes.Add(new MLAttribute(410, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 18, 1, 0, 2, 8, true, false, false, 5169, "Controller Setpoint (for Monitor)", -1, AttributeDataSourceType.TemperatureFahrenheit, ""));
                // Row 700 is the only AttrSRC.Value row from 200 onward whose twelfth boolean is
                // false. It is also the only row with seventh and eighth arguments 18 and 7, and
                // it is a single ReadAndWrite row at ninth 0.
                Attributes.Add(new MLAttribute(700, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 18, 7, 0, 1, 3, false, false, false, 5170, "Override Enable Flag", -1, AttributeDataSourceType.ULLONG, ""));
                // Rows 778 to 780 are User rows among the ContParam 18, 2 rows, placed after many
                // Value rows by first argument. Their ninth values 23, 24 and 26 end the chain
                // traced at row 105, with 24 + 2 = 26 for row 780.
                Attributes.Add(new MLAttribute(778, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 23, 1, 3, false, true, true, 5171, "ContParam.Air Flow Display Units", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(779, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 24, 2, 8, false, true, false, 5172, "ContParam.Evaporator Fan Pulsing Temp", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(780, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 2, 26, 1, 3, false, true, true, 5173, "ContParam.Durian Low Speed Evap Pulldown Flag", -1, AttributeDataSourceType.ULLONG, ""));
                // Relay items 781 to 802 read with eighth argument 33 and write with 31. Here the
                // Write value is lower than the Read one, as with 41 and 39 further down, unlike
                // 34/35, 1/2, 9/10, 13/14 and 46/47. Ninth values run 0 to 21 in first-argument
                // order, each with tenth 1.
                Attributes.Add(new MLAttribute(781, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 0, 1, 3, true, false, false, 5174, "K1: Defrost Relay Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(781, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 0, 1, 3, true, false, false, 5175, "K1: Defrost Relay Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(782, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 1, 1, 3, true, false, false, 5176, "K2: Alarm Relay Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(782, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 1, 1, 3, true, false, false, 5177, "K2: Alarm Relay Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(783, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 2, 1, 3, true, false, false, 5178, "K3: Unloader Circuit Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(783, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 2, 1, 3, true, false, false, 5179, "K3: Unloader Circuit Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(784, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 3, 1, 3, true, false, false, 5180, "K4: Economizer Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(784, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 3, 1, 3, true, false, false, 5181, "K4: Economizer Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(785, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 4, 1, 3, true, false, false, 5182, "K5: OPEN", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(785, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 4, 1, 3, true, false, false, 5183, "K5: OPEN", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(786, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 5, 1, 3, true, false, false, 5184, "K6: Compressor Contactor Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(786, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 5, 1, 3, true, false, false, 5185, "K6: Compressor Contactor Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(787, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 6, 1, 3, true, false, false, 5186, "K7:Triac: Condenser", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(787, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 6, 1, 3, true, false, false, 5187, "K7:Triac: Condenser", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(788, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 7, 1, 3, true, false, false, 5188, "K8: Electric Heat Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(788, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 7, 1, 3, true, false, false, 5189, "K8: Electric Heat Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(789, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 8, 1, 3, true, false, false, 5190, "K9: High Speed Evap Fan Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(789, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 8, 1, 3, true, false, false, 5191, "K9: High Speed Evap Fan Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(790, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 9, 1, 3, true, false, false, 5192, "K10: Low Speed Evap Fan Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(790, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 9, 1, 3, true, false, false, 5193, "K10: Low Speed Evap Fan Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(791, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 10, 1, 3, true, false, false, 5194, "K11:OPEN", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(791, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 10, 1, 3, true, false, false, 5195, "K11:OPEN", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(792, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 11, 1, 3, true, false, false, 5196, "K12: Condenser Fan High / Low Speed Control", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(792, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 11, 1, 3, true, false, false, 5197, "K12: Condenser Fan High / Low Speed Control", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(793, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 12, 1, 3, true, false, false, 5198, "K13: OPEN", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(793, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 12, 1, 3, true, false, false, 5199, "K13: OPEN", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(794, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 13, 1, 3, true, false, false, 5200, "K14: OPEN", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(794, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 13, 1, 3, true, false, false, 5201, "K14: OPEN", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(795, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 14, 1, 3, true, false, false, 5202, "K15: OPEN", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(795, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 14, 1, 3, true, false, false, 5203, "K15: OPEN", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(796, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 15, 1, 3, true, false, false, 5204, "K16: Phase Sequence", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(796, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 15, 1, 3, true, false, false, 5205, "K16: Phase Sequence", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(797, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 16, 1, 3, true, false, false, 5206, "Status LED Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(797, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 16, 1, 3, true, false, false, 5207, "Status LED Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(798, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 17, 1, 3, true, false, false, 5208, "Battery Pack Switch Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(798, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 17, 1, 3, true, false, false, 5209, "Battery Pack Switch Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(799, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 18, 1, 3, true, false, false, 5210, "Battery Pack Discharge Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(799, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 18, 1, 3, true, false, false, 5211, "Battery Pack Discharge Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(800, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 19, 1, 3, true, false, false, 5212, "ECK1:Stepper Pack ON", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(800, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 19, 1, 3, true, false, false, 5213, "ECK1:Stepper Pack ON", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(801, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 20, 1, 3, true, false, false, 5214, "Display Blank Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(801, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 20, 1, 3, true, false, false, 5215, "Display Blank Output", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(802, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 33, 21, 1, 3, true, false, false, 5216, "MA06: CO2 Cal", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(802, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 31, 21, 1, 3, true, false, false, 5217, "MA06: CO2 Cal", -1, AttributeDataSourceType.ULLONG, ""));
                // The -O rows 803 to 824 use eighth argument 32 at the same ninth values as the
                // relay items. Each first argument is the item's plus 22 (781 → 803, 802 → 824).
                // Their fifteenth arguments, 5218 to 5239, continue on from item 802's Write row
                // at 5217.
                Attributes.Add(new MLAttribute(803, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 0, 1, 3, true, false, false, 5218, "K1: Defrost Relay Output-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(804, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 1, 1, 3, true, false, false, 5219, "K2: Alarm Relay Output-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(805, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 2, 1, 3, true, false, false, 5220, "K3: Unloader Circuit Output-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(806, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 3, 1, 3, true, false, false, 5221, "K4: Economizer Output-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(807, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 4, 1, 3, true, false, false, 5222, "K5: OPEN-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(808, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 5, 1, 3, true, false, false, 5223, "K6: Compressor Contactor Output-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(809, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 6, 1, 3, true, false, false, 5224, "K7:Triac: Condenser-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(810, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 7, 1, 3, true, false, false, 5225, "K8: Electric Heat Output-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(811, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 8, 1, 3, true, false, false, 5226, "K9: High Speed Evap Fan Output-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(812, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 9, 1, 3, true, false, false, 5227, "K10: Low Speed Evap Fan Output-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(813, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 10, 1, 3, true, false, false, 5228, "K11:OPEN-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(814, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 11, 1, 3, true, false, false, 5229, "K12: Condenser Fan High / Low Speed Control-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(815, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 12, 1, 3, true, false, false, 5230, "K13: OPEN-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(816, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 13, 1, 3, true, false, false, 5231, "K14: OPEN-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(817, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 14, 1, 3, true, false, false, 5232, "K15: OPEN-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(818, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 15, 1, 3, true, false, false, 5233, "K16: Phase Sequence-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(819, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 16, 1, 3, true, false, false, 5234, "Status LED Output-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(820, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 17, 1, 3, true, false, false, 5235, "Battery Pack Switch Output-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(821, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 18, 1, 3, true, false, false, 5236, "Battery Pack Discharge Output-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(822, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 19, 1, 3, true, false, false, 5237, "ECK1:Stepper Pack ON-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(823, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 20, 1, 3, true, false, false, 5238, "Display Blank Output-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(824, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 32, 21, 1, 3, true, false, false, 5239, "MA06: CO2 Cal-O", -1, AttributeDataSourceType.ULLONG, ""));
                // Item 825 takes ninth 14 in the 7, 34 set. That value is item 203's 10 + 4, and
                // 14 + 4 = 18 is item 206's ninth, even though 825's first argument places it much
                // later. Its -O row 826 sits at (14 + 2) / 4 = 4 among the 7, 36 rows, the value
                // missing between rows 263 and 265.
                Attributes.Add(new MLAttribute(825, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 14, 4, 9, true, false, false, 5240, "Gas Cooler Exit Temperature", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(825, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 14, 4, 9, true, false, false, 5241, "Gas Cooler Exit Temperature", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(826, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 4, 1, 3, true, false, false, 5242, "Gas Cooler Exit Temperature -O", -1, AttributeDataSourceType.ULLONG, ""));
                // Item 827 takes ninth 58, which is item 219's 54 + 4, and item 224 starts at 58 +
                // 4 = 62. Its -O row 828 takes (58 + 2) / 4 = 15 among the 7, 36 rows, between row
                // 278 at 14 and row 283 at 16.
                Attributes.Add(new MLAttribute(827, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 58, 4, 9, true, false, false, 5243, "Flash Tank Pressure", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(827, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 58, 4, 9, true, false, false, 5244, "Flash Tank Pressure", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(828, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 15, 1, 3, true, false, false, 5245, "Flash Tank Pressure-O", -1, AttributeDataSourceType.ULLONG, ""));
                // Items 829 and 831 continue after item 204 at 102 and 106, and their -O rows 830
                // and 832 take 26 and 27. First arguments 833 and 834 are not used. The fifteenth
                // arguments jump from 5251 to 5255, and no 7, 34 row starts at 110.
                Attributes.Add(new MLAttribute(829, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 102, 4, 9, true, false, false, 5246, "Actual VFD Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(829, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 102, 4, 9, true, false, false, 5247, "Actual VFD Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(830, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 26, 1, 3, true, false, false, 5248, "Actual VFD Percent-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(831, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 106, 4, 9, true, false, false, 5249, "Actual EEV Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(831, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 106, 4, 9, true, false, false, 5250, "Actual EEV Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(832, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 27, 1, 3, true, false, false, 5251, "Actual EEV Percent-O", -1, AttributeDataSourceType.ULLONG, ""));
                // Items 835 at 114 and 837 at 118 end the 7, 34 chain. Their -O rows sit at (114 +
                // 2) / 4 = 29 and (118 + 2) / 4 = 30.
                Attributes.Add(new MLAttribute(835, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 114, 4, 9, true, false, false, 5255, "Actual Autoslide Vent Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(835, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 35, 114, 4, 9, true, false, false, 5256, "Actual Autoslide Vent Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(836, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 29, 1, 3, true, false, false, 5257, "Actual Autoslide Vent Percent-O", -1, AttributeDataSourceType.ULLONG, ""));
                // Item 837 adds its Write row before its Read row, the only pair in that order. A
                // first-match search by first argument returns the Write row for this item. Its
                // fifteenth values, 5258 and 5259, follow that order too.
                Attributes.Add(new MLAttribute(837, SystemType.Janus, 5701, 5701, Accessbility.Write, AttrSRC.Value, 7, 35, 118, 4, 9, true, false, false, 5258, "Compressor Current VFD Feedback", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(837, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 34, 118, 4, 9, true, false, false, 5259, "Compressor Current VFD Feedback", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(838, SystemType.Janus, 5701, 5701, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 36, 30, 1, 3, true, false, false, 5260, "Compressor Current VFD Feedback-O", -1, AttributeDataSourceType.ULLONG, ""));
                // Items 839 to 845 read with eighth argument 41 and write with 39, each with tenth
                // 4, at ninth 0, 8, 12 and 4 in first-argument order. Their -O rows, with eighth
                // argument 40, sit at 0, 2, 3 and 1. Each is the item's ninth value divided by 4:
                // 8 / 4 = 2 for HPXV and 12 / 4 = 3 for Autoslide.
                Attributes.Add(new MLAttribute(839, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 41, 0, 4, 9, true, false, false, 5261, "VFD Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(839, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 39, 0, 4, 9, true, false, false, 5262, "VFD Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(840, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 40, 0, 1, 3, true, false, false, 5263, "VFD Percent -O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(841, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 41, 8, 4, 9, true, false, false, 5264, "HPXV Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(841, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 39, 8, 4, 9, true, false, false, 5265, "HPXV Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(842, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 40, 2, 1, 3, true, false, false, 5266, "HPXV Percent-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(843, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 41, 12, 4, 9, true, false, false, 5267, "Autoslide Vent Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(843, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 39, 12, 4, 9, true, false, false, 5268, "Autoslide Vent Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(844, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 40, 3, 1, 3, true, false, false, 5269, "Autoslide Vent Percent -O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(845, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 41, 4, 4, 9, true, false, false, 5270, "EEV Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(845, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 39, 4, 4, 9, true, false, false, 5271, "EEV Percent", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(846, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 40, 1, 1, 3, true, false, false, 5272, "EEV Percent-O", -1, AttributeDataSourceType.ULLONG, ""));
                // Items 847 to 853 read with eighth argument 46 and write with 47, each with tenth
                // 4, at ninth 0, 4, 8 and 12. Their -O rows, with eighth argument 48, sit at 0, 1,
                // 2 and 3, again each ninth value divided by 4. Only items 851 and 853 are
                // TemperatureFahrenheit with "C". Items 847 and 849 and all four -O rows are
                // ULLONG.
                Attributes.Add(new MLAttribute(847, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 46, 0, 4, 9, true, false, false, 5273, "Suction Saturation Temperature(Calc)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(847, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 47, 0, 4, 9, true, false, false, 5274, "Suction Saturation Temperature(Calc)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(848, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 48, 0, 1, 3, true, false, false, 5275, "Suction Saturation Temperature(Calc) -O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(849, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 46, 4, 4, 9, true, false, false, 5276, "Suction Superheat(Calc)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(849, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 47, 4, 4, 9, true, false, false, 5277, "Suction Superheat(Calc)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(850, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 48, 1, 1, 3, true, false, false, 5278, "Suction Superheat(Calc)-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(851, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 46, 8, 4, 9, true, false, false, 5279, "Composite Supply Temperature(Calc)", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(851, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 47, 8, 4, 9, true, false, false, 5280, "Composite Supply Temperature(Calc)", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(852, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 48, 2, 1, 3, true, false, false, 5281, "Composite Supply Temperature(Calc)-O", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(853, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.Value, 7, 46, 12, 4, 9, true, false, false, 5282, "Composite Return Temperature(Calc)", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(853, SystemType.Janus, 5701, 5799, Accessbility.Write, AttrSRC.Value, 7, 47, 12, 4, 9, true, false, false, 5283, "Composite Return Temperature(Calc)", -1, AttributeDataSourceType.TemperatureFahrenheit, "C"));
                Attributes.Add(new MLAttribute(854, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.Value, 7, 48, 3, 1, 3, true, false, false, 5284, "Composite Return Temperature(Calc)-O", -1, AttributeDataSourceType.ULLONG, ""));
                // Config words 6 and 7 join rows 9 to 13 among the 18, 5 rows at ninth 10 and 12.
                // Their fifteenth arguments, 5285 and 5286, continue from item 854's 5284.
                Attributes.Add(new MLAttribute(855, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 5, 10, 2, 4, false, false, false, 5285, "Controller Config Word 6", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(856, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 5, 12, 2, 4, false, false, false, 5286, "Controller Config Word 7", -1, AttributeDataSourceType.ULLONG, ""));
                // Row 857 is the only row whose seventh and eighth arguments are 18 and 19. It is
                // a ReadAndWrite User row at ninth 0 with tenth 8 and eleventh 11. The fifteenth
                // arguments skip 5288 between this row and row 858.
                Attributes.Add(new MLAttribute(857, SystemType.Janus, 5701, 5799, Accessbility.ReadAndWrite, AttrSRC.User, 18, 19, 0, 8, 11, false, false, false, 5287, "Configuration DB Identifier", -1, AttributeDataSourceType.ULLONG, ""));
                // Row 858 has ninth 0 + 14 = 14 among the 18, 14 rows, right after row 14's sum.
                // It is Read-only with tenth 1 and eleventh 1, while row 14 is ReadAndWrite.
                Attributes.Add(new MLAttribute(858, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 18, 14, 14, 1, 1, false, false, false, 5289, "Custom Config Identifier", -1, AttributeDataSourceType.ULLONG, ""));
                // Rows 880 to 891 are the only rows whose third argument is 5707 instead of 5701,
                // and all keep 5799 as the fourth. They are Read rows among the 8, 2 ProbeCal
                // rows. The flags have ninth 58, 4, 67 and 13 with tenth 1. The offsets have 59,
                // 5, 68 and 14, and the old offsets 63, 9, 72 and 18, with tenth 4. So each offset
                // is its flag's ninth value plus 1, and each old offset its flag's plus 5.
                Attributes.Add(new MLAttribute(880, SystemType.Janus, 5707, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 58, 1, 3, false, false, false, 5300, "Flag Primary Supply Thermistor", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(881, SystemType.Janus, 5707, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 4, 1, 3, false, false, false, 5301, "Flag Secondary Supply Thermistor", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(882, SystemType.Janus, 5707, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 67, 1, 3, false, false, false, 5302, "Flag Primary Return Thermistor", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(883, SystemType.Janus, 5707, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 13, 1, 3, false, false, false, 5303, "Flag Secondary Return Thermistor", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(884, SystemType.Janus, 5707, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 59, 4, 9, false, false, false, 5304, "Primary Supply Thermistor offset", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(885, SystemType.Janus, 5707, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 5, 4, 9, false, false, false, 5305, "Secondary Supply Thermistor offset", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(886, SystemType.Janus, 5707, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 68, 4, 9, false, false, false, 5306, "Primary Return Thermistor offset", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(887, SystemType.Janus, 5707, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 14, 4, 9, false, false, false, 5307, "Secondary Return Thermistor offset", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(888, SystemType.Janus, 5707, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 63, 4, 9, false, false, false, 5308, "Primary Supply Thermistor old offset", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(889, SystemType.Janus, 5707, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 9, 4, 9, false, false, false, 5309, "Secondary Supply Thermistor old offset", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(890, SystemType.Janus, 5707, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 72, 4, 9, false, false, false, 5310, "Primary Return Thermistor old offset", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(891, SystemType.Janus, 5707, 5799, Accessbility.Read, AttrSRC.User, 8, 2, 18, 4, 9, false, false, false, 5311, "Secondary Return Thermistor old offset", -1, AttributeDataSourceType.ULLONG, ""));
                // Row 892 is the only row with third argument 5703 and the only one with seventh
                // argument 27. It is Write-only, with ninth 11, tenth 80 and eleventh 12, and no
                // Read row shares its first argument.
                Attributes.Add(new MLAttribute(892, SystemType.Janus, 5703, 5799, Accessbility.Write, AttrSRC.User, 27, 1, 11, 80, 12, false, false, false, 5312, "Calibration Comment", -1, AttributeDataSourceType.ULLONG, ""));
                // Rows 894 to 901 are Read-only User rows with seventh and eighth arguments 15 and
                // 4, each with tenth 1 and eleventh 3. Their ninth values run 0 to 7 in
                // first-argument order. The AL number in each name does not follow that order: row
                // 901 at ninth 7 carries AL21 while row 895 at ninth 1 carries AL22. First
                // argument 902 is not used, and fifteenth argument 5321 is skipped with it.
                Attributes.Add(new MLAttribute(894, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 4, 0, 1, 3, false, false, false, 5313, "AL20:Control Circuit Fuse (F3/F4)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(895, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 4, 1, 1, 3, false, false, false, 5314, "AL22:Evaporator Fan IP Open", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(896, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 4, 2, 1, 3, false, false, false, 5315, "AL23:Loss of System Phase B Current", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(897, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 4, 3, 1, 3, false, false, false, 5316, "AL24:Compressor IP Open", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(898, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 4, 4, 1, 3, false, false, false, 5317, "AL25:Condenser Fan IP Open", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(899, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 4, 5, 1, 3, false, false, false, 5318, "AL26:All Supply and Return Sensors Failure", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(900, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 4, 6, 1, 3, false, false, false, 5319, "AL27:Analog to Digital Accuracy Failure", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(901, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 4, 7, 1, 3, false, false, false, 5320, "AL21:Micro Circuit Fuse (F1 or F2)", -1, AttributeDataSourceType.ULLONG, ""));
                // Rows 903 to 944 are Read-only User rows with seventh and eighth arguments 15 and
                // 5, each with tenth 1 and eleventh 3, and ninth values from 0 to 43 by first
                // argument. No row has ninth 26 or 36. So row 929 follows row 928's 25 with 27,
                // and row 938 follows row 937's 35 with 37, while first arguments stay consecutive
                // across both skips.
                Attributes.Add(new MLAttribute(903, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 0, 1, 3, false, false, false, 5322, "AL51:Data Storage Fault (Non-Volatile Data Storage Failure)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(904, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 1, 1, 3, false, false, false, 5323, "AL52:Alarm List Full", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(905, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 2, 1, 3, false, false, false, 5324, "AL54:Primary Supply Temperature Sensor (STS) Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(906, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 3, 1, 3, false, false, false, 5325, "AL55:Unassigned_3", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(907, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 4, 1, 3, false, false, false, 5326, "AL56:Primary Return Temperature Sensor (RTS) Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(908, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 5, 1, 3, false, false, false, 5327, "AL57:Ambient Sensor (AMBS) Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(909, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 6, 1, 3, false, false, false, 5328, "AL59:Heat Termination Thermostat (HTT) Open", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(910, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 7, 1, 3, false, false, false, 5329, "AL60:Defrost Temperature Sensor (DTS) Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(911, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 8, 1, 3, false, false, false, 5330, "AL61:Improper Heater Current Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(912, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 9, 1, 3, false, false, false, 5331, "AL53:Backup Battery Pack Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(913, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 10, 1, 3, false, false, false, 5332, "AL62:Oxygen (O2) Out of Range", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(914, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 11, 1, 3, false, false, false, 5333, "AL63:Current Limit Setting Exceeded", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(915, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 12, 1, 3, false, false, false, 5334, "AL58:Compressor High Pressure Safety (HPS) Open", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(916, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 13, 1, 3, false, false, false, 5335, "AL64:Discharge Temperature Sensor (CPDS) Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(917, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 14, 1, 3, false, false, false, 5336, "AL65:Discharge Pressure Transducer(DPT) Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(918, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 15, 1, 3, false, false, false, 5337, "AL66:EvaporatorPressure Transducer (EPT) Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(919, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 16, 1, 3, false, false, false, 5338, "AL67:Humidity Sensor (HS) Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(920, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 17, 1, 3, false, false, false, 5339, "AL68:Flash Tank Pressure Transducer (FPT) Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(921, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 18, 1, 3, false, false, false, 5340, "AL69:Evaporator Temperature Sensors (ETS1/ETS2) Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(922, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 19, 1, 3, false, false, false, 5341, "AL70:Supply Recorder Sensor (SRS) Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(923, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 20, 1, 3, false, false, false, 5342, "AL71:Return Recorder Sensor (RRS) Fault", -1, AttributeDataSourceType.ULLONG, ""));
                // Rows 924 to 927 show again that the AL number in a name is tied neither to the
                // ninth value nor to the first argument. After AL71 at ninth 20, the next rows
                // carry AL11, AL12, AL13 and AL14 at ninth 21 to 24.
                Attributes.Add(new MLAttribute(924, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 21, 1, 3, false, false, false, 5343, "AL11:Evaporator Fan 1 IP", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(925, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 22, 1, 3, false, false, false, 5344, "AL12:Evaporator Fan 2 IP", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(926, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 23, 1, 3, false, false, false, 5345, "AL13:VFD Communications Failure", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(927, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 24, 1, 3, false, false, false, 5346, "AL14:Phase Sequence Detection Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(928, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 25, 1, 3, false, false, false, 5347, "AL15:Loss of Cooling", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(929, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 27, 1, 3, false, false, false, 5348, "AL17:Compressor Pressure Delta Failure", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(930, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 28, 1, 3, false, false, false, 5349, "AL18:Discharge Pressure High", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(931, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 29, 1, 3, false, false, false, 5350, "AL19:Discharge Temperature High", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(932, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 30, 1, 3, false, false, false, 5351, "AL28:Suction Pressure Low", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(933, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 31, 1, 3, false, false, false, 5352, "AL10:Carbon Dioxide Sensor (CO2) Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(934, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 32, 1, 3, false, false, false, 5353, "AL29:Loss of Atmospheric Control", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(935, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 33, 1, 3, false, false, false, 5354, "AL50:Manual Fresh Air Vent Position Sensor Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(936, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 34, 1, 3, false, false, false, 5355, "AL08:Compressor Pressure Ratio High", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(937, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 35, 1, 3, false, false, false, 5356, "AL07:Manual Fresh Air Vent Open with Frozen Set-point", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(938, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 37, 1, 3, false, false, false, 5357, "AL06:Keypad or Keypad-Harness Failure", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(939, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 38, 1, 3, false, false, false, 5358, "AL07:Manual Fresh Air Vent Open with XtendFRESH Mode active", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(940, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 39, 1, 3, false, false, false, 5359, "AL03:Loss of Superheat Control", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(941, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 40, 1, 3, false, false, false, 5360, "AL72:Control Temperature Out of Range", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(942, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 41, 1, 3, false, false, false, 5361, "AL92:VFD Internal Failure(trip lock condition)", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(943, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 42, 1, 3, false, false, false, 5362, "AL93:VFD Fan Fault", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(944, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 5, 43, 1, 3, false, false, false, 5363, "AL94:VFD Trip Alarm", -1, AttributeDataSourceType.ULLONG, ""));
                // Rows 954 to 961 are Read-only User rows. Before them the first arguments jump
                // from 944 to 954 and the fifteenth arguments from 5363 to 5374. Row 954 has ninth
                // 18 among the 15, 2 rows. The other two 15, 2 rows are row 1 at 30 with tenth 4
                // and row 4 at 10 with tenth 1.
                Attributes.Add(new MLAttribute(954, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 2, 18, 1, 3, false, false, false, 5374, "Control Probe", -1, AttributeDataSourceType.ULLONG, ""));
                // Rows 955 and 956 are the only rows whose eighth arguments are 43 and 46 with
                // seventh argument 15. Each sits at ninth 0 with tenth 1 and eleventh 3.
                Attributes.Add(new MLAttribute(955, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 43, 0, 1, 3, false, false, false, 5375, "Automatic Cold Treatment", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(956, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 15, 46, 0, 1, 3, false, false, false, 5376, "Automatic Set Point Change", -1, AttributeDataSourceType.ULLONG, ""));
                // Rows 957 to 961 read ninth values 7, 8, 12, 27 and 30 of the 18, 2 rows with all
                // three booleans false. The first three share ninth values with ContParam rows 23,
                // 24 and 105, which set the fourteenth boolean. The values 27 and 30 lie past row
                // 780's 26, so only these rows use them.
                Attributes.Add(new MLAttribute(957, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 18, 2, 7, 1, 3, false, false, false, 5377, "Economy Mode", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(958, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 18, 2, 8, 1, 3, false, false, false, 5378, "Bulb Mode", -1, AttributeDataSourceType.ULLONG, ""));
                // The literal "Xtendfresh\\eAutoFresh Mode" uses an escaped backslash. The stored
                // name therefore holds one backslash character followed by the letter e.
                Attributes.Add(new MLAttribute(959, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 18, 2, 12, 1, 3, false, false, false, 5379, "Xtendfresh\\eAutoFresh Mode", -1, AttributeDataSourceType.ULLONG, ""));
                Attributes.Add(new MLAttribute(960, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 18, 2, 27, 1, 3, false, false, false, 5380, "Fuelwise", -1, AttributeDataSourceType.ULLONG, ""));
                // Row 961 is the last Add. After a run with no exception, Attributes ends with
                // this Quest State row. The catch block below is reached only if an earlier
                // constructor or Add threw.
                Attributes.Add(new MLAttribute(961, SystemType.Janus, 5701, 5799, Accessbility.Read, AttrSRC.User, 18, 2, 30, 1, 3, false, false, false, 5381, "Quest State", -1, AttributeDataSourceType.ULLONG, ""));
            }
            catch (Exception ex)
            {

            }
        }
    }
}
