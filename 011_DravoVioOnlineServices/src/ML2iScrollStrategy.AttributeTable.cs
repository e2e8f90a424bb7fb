/*
 * Fills the Attributes list with the whole table of MLAttribute entries for SystemType.SCR1, using
 * one straight run of Add calls with no branches, loops or lookups. Each entry joins a first
 * numeric key and a display name to an access mode (Read, Write or All), a source (None, UCDR or
 * CA), an inclusive low–high range, a set of positional numbers and three flags. The readable and
 * writable forms of one item are separate entries that share a key and a name. An item whose
 * arguments change across the range is split into entries with adjacent ranges that do not
 * overlap. Each run of Intialize builds a fresh list, so the table holds exactly what the calls
 * below add.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DravoVio.DomainObjects;
using DravoVio.Common;
using AttrAcs = DravoVio.Common.Accessbility;

namespace DravoVio.OnlineServices
{
    /// <summary>
    /// ML2i BCC (Scroll) Strategy.
    /// </summary>
    public partial class ML2iScrollStrategy : Strategy
    {
        #region Methods

        /// <summary>
        /// Method to Intialize Strategy / Specific / Only. 
        /// Strategy objects is not having data for non supported apps are not loaded here.
        /// </summary>
        public override void Intialize()
        { 
            // Assigning a new list, rather than clearing or appending, means a repeated Intialize
            // call drops every earlier entry and rebuilds the same table, so a second run adds no
            // duplicates. List<T>.Add keeps insertion order, so entries sit in Attributes in the
            // order of the calls below, and any scan of the list meets them in that order rather
            // than in key order.
            Attributes = new List<MLAttribute>();

            //1-32---------------------------------------------------------------------------------

            Attributes.Add(new MLAttribute(1, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 15, 2, 30, 4, 9,
                                                  false, false, false, 176, "Controller Temperature Setpoint", -1, AttributeDataSourceType.Temperature, "C"));

            // This is the Write form of key 1; the Read form sits just above it. The two share
            // key, name, range, source and data source tail but differ in the seventh to eleventh
            // arguments: 15, 2, 30, 4, 9 for reading against 18, 1, 0, 2, 8 here. Key 410 further
            // down repeats both argument sets with source UCDR and the twelfth flag set, so an
            // edit to either entry of key 1 leaves key 410 unchanged unless it is made there too.
            Attributes.Add(new MLAttribute(1, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.None, 18, 1, 0, 2, 8,
                                                  false, false, false, 177, "Controller Temperature Setpoint", -1, AttributeDataSourceType.Temperature, "C"));

            // Keys 2 and 3 use the same seventh to eleventh arguments as keys 206 and 207 further
            // down (7, 9 with ninth arguments 18 and 22, then 4 and 9). Here the source is None
            // and the twelfth flag is false, while 206 and 207 use UCDR with the flag set, so one
            // placement is reachable under two keys with different source and flag settings.
            Attributes.Add(new MLAttribute(2, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 7, 9, 18, 4, 9,
                                                  false, false, false, 178, "Primary Return Temp", -1, AttributeDataSourceType.Temperature, "C"));

            // Sits four past key 2 in the ninth argument (18 + 4 = 22), the same step of 4 that
            // the 7, 9 run uses from key 202 onward.
            Attributes.Add(new MLAttribute(3, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 7, 9, 22, 4, 9,
                                                  false, false, false, 179, "Primary Supply Temp", -1, AttributeDataSourceType.Temperature, "C"));

            // Key 4 reads from the same 15, 2 pair as the Read forms of keys 1 and 410, but at
            // ninth argument 10 with tenth 1, well below their 30. No entry other than these three
            // uses the 15, 2 pair.
            Attributes.Add(new MLAttribute(4, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 15, 2, 10, 1, 3,
                                                  false, false, false, 180, "Control Mode"));

            // The Read form of key 5 sits in the 5, 1 group at ninth argument 10 with tenth 11, so
            // it ends at 10 + 11 = 21, just before key 28 starts at 22. Its Write form (next)
            // keeps the tenth and eleventh arguments, 11 and 11, but moves to a different pair and
            // starts at 0.
            Attributes.Add(new MLAttribute(5, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 5, 1, 10, 11, 11,
                                                  false, false, false, 181, "Container ID S"));

            // Writing uses 18, 8 instead of the 5, 1 pair used for reading, and no other entry in
            // the table uses 18, 8. The Read and Write forms therefore cannot be merged into one
            // All entry the way key 6 is.
            Attributes.Add(new MLAttribute(5, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.None, 18, 8, 0, 11, 11,
                                                  false, false, false, 182, "Container ID S"));

            // Key 6 is a single All entry that covers reading and writing with one argument set,
            // unlike keys 1 and 5, which need separate entries because their argument sets differ.
            // There is no key 7, and the keys are not contiguous anywhere in the table, so a
            // number between two keys is not guaranteed to have an entry.
            Attributes.Add(new MLAttribute(6, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 6, 0, 2, 5,
                                                  false, false, false, 183, "Compressor Hour Meter (10-hour ticks)"));

            // Key 8 is split across three adjacent ranges, 5301–5307, 5308–5354 and 5355–5399,
            // which together cover 5301–5399 with no overlap. Its tenth argument tracks the single
            // config words present in each range. Here keys 9, 10 and 11 sit at 0, 2 and 4 with
            // tenth argument 2, so they end at 4 + 2 = 6, which is this entry's tenth argument.
            Attributes.Add(new MLAttribute(8, SystemType.SCR1, 5301, 5307, AttrAcs.All, AttrSRC.None, 18, 5, 0, 6, 12,
                                                  false, false, false, 184, "Controller Config.All Words"));

            // The middle span of key 8 begins at 5308, the same value where keys 12 and 13 begin
            // at ninth arguments 6 and 8. The end therefore grows to 8 + 2 = 10, which matches
            // this entry's tenth argument. The fifteenth argument here, 245, lies outside the
            // 176–241 run used by its neighbours.
            Attributes.Add(new MLAttribute(8, SystemType.SCR1, 5308, 5354, AttrAcs.All, AttrSRC.None, 18, 5, 0, 10, 12,
                                                  false, false, false, 245, "Controller Config.All Words"));

            #region Last PART -- Since FSDRNotSupported all are part of this entry
            // The last span starts at 5355, where keys 855 and 856 add words at 10 and 12, so the
            // end becomes 12 + 2 = 14, the tenth argument here. A single word added to the 18, 5
            // group moves this end for the ranges it covers. For the pattern to hold, the split
            // points of key 8 have to follow the ranges of the single words.
            Attributes.Add(new MLAttribute(8, SystemType.SCR1, 5355, 5399, AttrAcs.All, AttrSRC.None, 18, 5, 0, 14, 12,
                                                  false, false, false, 3677, "Controller Config.All Words"));
            #endregion

            // Keys 9, 10 and 11 cover every value from 5301, so they count toward all three spans
            // of key 8. Each one starts where the previous one ends: 0, then 0 + 2 = 2, then 2 + 2
            // = 4.
            Attributes.Add(new MLAttribute(9, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 5, 0, 2, 4,
                                                  false, false, false, 185, "Controller Config Word 1"));

            Attributes.Add(new MLAttribute(10, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 5, 2, 2, 4,
                                                  false, false, false, 186, "Controller Config Word 2"));

            Attributes.Add(new MLAttribute(11, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 5, 4, 2, 4,
                                                  false, false, false, 187, "Controller Config Word 3"));

            #region **FUPART - These addresses are not Supported by FSDR but part of ML2i

            // Keys 12 and 13 begin at 5308, not 5301, so for 5301–5307 the 18, 5 group holds only
            // keys 9 to 11. That is why key 8's first span stops at 6.
            Attributes.Add(new MLAttribute(12, SystemType.SCR1, 5308, 5399, AttrAcs.All, AttrSRC.None, 18, 5, 6, 2, 4,
                                                  false, false, false, 242, "Controller Config Word 4"));

            // Brings the 18, 5 group to 8 + 2 = 10 for every value from 5308 up to 5354, after
            // which keys 855 and 856 extend it.
            Attributes.Add(new MLAttribute(13, SystemType.SCR1, 5308, 5399, AttrAcs.All, AttrSRC.None, 18, 5, 8, 2, 4,
                                                 false, false, false, 243, "Controller Config Word 5"));

            #endregion

            // Key 14 is the only entry on 18, 9. Its tenth and eleventh arguments, 2 and 4, match
            // those of the single config words, but it uses a different eighth argument and starts
            // at 0.
            Attributes.Add(new MLAttribute(14, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 9, 0, 2, 4,
                                                 false, false, false, 188, "Controller Config Model Number"));

            // Key 15 covers the whole 18, 2 group in one entry and is split into four adjacent
            // ranges: 5301–5310, 5311–5347, 5348 alone and 5349–5399, with tenth arguments 12, 22,
            // 24 and 25. The first value can be checked against the per-field entries. For ranges
            // up to 5310 the fields run from key 16 at 0 to key 26, which ends at 10 + 2 = 12.
            Attributes.Add(new MLAttribute(15, SystemType.SCR1, 5301, 5310, AttrAcs.All, AttrSRC.None, 18, 2, 0, 12, 12,
                                                 false, false, false, 189, "ContParam.All Data (All Controller Parameters)"));

            // Repeating the key and name across spans does not repeat the fifteenth argument: it
            // is 189 in the first span and 1217 here. No two entries in the table share that
            // number, not even the Read and Write forms of one key.
            Attributes.Add(new MLAttribute(15, SystemType.SCR1, 5311, 5347, AttrAcs.All, AttrSRC.None, 18, 2, 0, 22, 12,
                                                 false, false, false, 1217, "ContParam.All Data (All Controller Parameters)"));

            #region *1 (Check) These are not found in FSDR but since addresses are given related to 5344 group hence part of ML2i

            // A span of one value, 5348 to 5348, shows that both ends of a range are inclusive.
            // With an exclusive upper bound this entry would match no value at all.
            Attributes.Add(new MLAttribute(15, SystemType.SCR1, 5348, 5348, AttrAcs.All, AttrSRC.None, 18, 2, 0, 24, 12,
                                                 false, false, false, 2418, "ContParam.All Data (All Controller Parameters)"));

            // The final span of key 15 starts at 5349, one past the single-value span, so the four
            // spans leave no gap between 5301 and 5399.
            Attributes.Add(new MLAttribute(15, SystemType.SCR1, 5349, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 0, 25, 12,
                                                 false, false, false, 2422, "ContParam.All Data (All Controller Parameters)"));

            #endregion

            // Keys 16 to 26, then 105 to 111 and 778 to 780, are the single fields of the 18, 2
            // group. Each ninth argument is the previous field's ninth plus its tenth: 0, 1, 2 and
            // so on up to 10, then 10 + 2 = 12, 12 + 1 = 13, 13 + 2 = 15, and on to key 780 at 26.
            // Only these fields set the thirteenth or fourteenth flag; key 15 sets neither.
            Attributes.Add(new MLAttribute(16, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 0, 1, 3,
                                                 false, true, true, 190, "ContParam.Defrost Interval"));

            // Key 17 is split at 5309/5310, although both halves carry the same placement
            // arguments (18, 2, 1, 1, 3). Only the fifteenth argument differs, 191 against 1229.
            Attributes.Add(new MLAttribute(17, SystemType.SCR1, 5301, 5309, AttrAcs.All, AttrSRC.None, 18, 2, 1, 1, 3,
                                                  false, true, true, 191, "ContParam.Temp Units"));

            Attributes.Add(new MLAttribute(17, SystemType.SCR1, 5310, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 1, 1, 3,
                                                  false, true, true, 1229, "ContParam.Temp Units"));


            Attributes.Add(new MLAttribute(18, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 2, 1, 3,
                                                  false, true, true, 192, "ContParam.Shutdown Mode"));

            Attributes.Add(new MLAttribute(19, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 3, 1, 3,
                                                 false, true, true, 193, "ContParam.In Range Tolerance"));

            Attributes.Add(new MLAttribute(20, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 4, 1, 3,
                                                 false, true, true, 194, "ContParam.Stagger Start Time"));

            Attributes.Add(new MLAttribute(21, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 5, 1, 3,
                                                 false, true, true, 195, "ContParam.Current Limit"));

            #region *8 (Check) Concern with Range Issue from 65 -95 % is fine
            // Unlike its neighbours, this entry uses the longer constructor form whose tail is
            // four numbers, a unit and a data source type. The four numbers here are 65, 65, 95
            // and 1; the second and third match the 65–95 span named in the region title above.
            Attributes.Add(new MLAttribute(22, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 6, 1, 3,
                                                 false, true, true, 196, "ContParam.Humidity Setpoint", 65, 65, 95, 1, "C", AttributeDataSourceType.None));
            #endregion

            #region *PART -- Since FSDRNotSupported all are part of this entry
            // Key 23 splits at 5310/5311 rather than at key 17's 5309/5310, so the field entries
            // of the 18, 2 group change at two different points. A value of 5310 falls in key 17's
            // second span (1229) but still in key 23's first span (197).
            Attributes.Add(new MLAttribute(23, SystemType.SCR1, 5301, 5310, AttrAcs.All, AttrSRC.None, 18, 2, 7, 1, 3,
                                                  false, true, true, 197, "ContParam.Economy Mode"));

            Attributes.Add(new MLAttribute(23, SystemType.SCR1, 5311, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 7, 1, 3,
                                                  false, true, true, 1232, "ContParam.Economy Mode"));

            #endregion

            //This is not valid for this fSDR.. but added. Earlier locally specified range was between 0 and 3. 
            //Reference :: Cheetah_M.pdf page-57

            Attributes.Add(new MLAttribute(24, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 8, 1, 3,
                                                  false, false, true, 198, "ContParam.Bulb Mode"));

            // Key 25 uses the longer form with double literals: 0d, -18.1, 0d and 0d, then the
            // unit and the Temperature type. Like key 24 just above, it sets only the fourteenth
            // flag and leaves the thirteenth off, unlike the fields around them.
            Attributes.Add(new MLAttribute(25, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 9, 1, 3,
                                                 false, false, true, 199, "ContParam.Evap Fan Speed", 0d, -18.1, 0d, 0d, "C", AttributeDataSourceType.Temperature));

            #region Concern : Range/Multiplier Difference Between FSDR & ML2i
            // Key 26 is the first field with tenth argument 2, so key 105 follows at 10 + 2 = 12
            // rather than 11. Keys 26, 108, 109 and 779 are the only fields that set the
            // thirteenth flag but not the fourteenth, and all four carry the -1, Temperature, "C"
            // tail.
            Attributes.Add(new MLAttribute(26, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 10, 2, 6,
                                                  false, true, false, 200, "ContParam.Variable Defrost", -1, AttributeDataSourceType.Temperature, "C"));
            #endregion

            // Within the 5, 1 group, key 29 starts at 0 and ends at 0 + 8 = 8. Key 27 follows at 8
            // and ends at 10, key 5 runs from 10 to 21, and key 28 from 22 to 30, each end being
            // the ninth argument plus the tenth.
            Attributes.Add(new MLAttribute(27, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 5, 1, 8, 2, 4,
                                                  false, false, false, 201, "DataCorder Software Rev (DC desc Block)"));

            Attributes.Add(new MLAttribute(28, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 5, 1, 22, 8, 11,
                                                  false, false, false, 202, "CA Serial Number (DC desc Block)"));

            Attributes.Add(new MLAttribute(29, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 5, 1, 0, 8, 11,
                                                  false, false, false, 204, "Controller Serial Number (DC desc Block)"));

            // Keys 30, 31 and 32 form the read-only 5, 3 group, at ninth arguments 0, 7 and 9. The
            // last two are linked by 7 + 2 = 9; key 30 has tenth argument 5 and eleventh 14, a
            // pair no other entry uses.
            Attributes.Add(new MLAttribute(30, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 5, 3, 0, 5, 14,
                                                  false, false, false, 205, "Last Trip Start (DC Mem Config Block)"));

            Attributes.Add(new MLAttribute(31, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 5, 3, 7, 2, 4,
                                                  false, false, false, 206, "Num Records Recorded (DC Mem Config Block)"));

            Attributes.Add(new MLAttribute(32, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 5, 3, 9, 3, 13,
                                                  false, false, false, 207, "First Day Recorded (DC Mem Config Block)"));

            #region *24 (Check) *FUPART - FSDR for ML2 doesnt mention about 5343 - 5399 hence valid only for WUL and Forward. 
            // Key 33 reads the whole 8, 2 group in one entry with tenth argument 58, and keys 34
            // to 42 are its parts. Key 34 sits at 0, then four flags sit at 22, 31, 40 and 49,
            // each followed one step later by an entry with tenth argument 4 at 23, 32, 41 and 50.
            // The last part ends at 50 + 4 = 54.
            Attributes.Add(new MLAttribute(33, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 8, 2, 0, 58, 12,
                                                  false, false, false, 208, "ProbeCal.All Data (Current Probe Cal Values)"));

            // Key 34 is the only part of the 8, 2 group below 22. Keys 39 to 42 share its tenth
            // and eleventh arguments (4 and 9), but only key 34 carries the -1, Temperature, "C"
            // tail.
            Attributes.Add(new MLAttribute(34, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 8, 2, 0, 4, 9,
                                                  false, false, false, 209, "ProbeCal.Ice Bath Temperature", -1, AttributeDataSourceType.Temperature, "C"));

            // The flag entries for keys 35 to 38 are spaced 9 apart: 22, 31, 40 and 49. Keys 39 to
            // 42 keep the same spacing, so moving one flag without its partner breaks the pairing.
            Attributes.Add(new MLAttribute(35, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 8, 2, 22, 1, 3,
                                                  false, false, false, 210, "ProbeCal.USDA 1 Flag"));

            Attributes.Add(new MLAttribute(36, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 8, 2, 31, 1, 3,
                                                  false, false, false, 211, "ProbeCal.USDA 2 Flag"));

            Attributes.Add(new MLAttribute(37, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 8, 2, 40, 1, 3,
                                                  false, false, false, 212, "ProbeCal.USDA 3 Flag"));

            Attributes.Add(new MLAttribute(38, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 8, 2, 49, 1, 3,
                                                  false, false, false, 213, "ProbeCal.Cargo Flag"));

            // Each of keys 39 to 42 sits at its flag's ninth argument plus one: 22 + 1 = 23 for
            // key 39, then 32, 41 and 50 for keys 40, 41 and 42.
            Attributes.Add(new MLAttribute(39, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 8, 2, 23, 4, 9,
                                                  false, false, false, 214, "ProbeCal.USDA 1 offSet"));

            Attributes.Add(new MLAttribute(40, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 8, 2, 32, 4, 9,
                                                  false, false, false, 215, "ProbeCal.USDA 2 offSet"));

            Attributes.Add(new MLAttribute(41, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 8, 2, 41, 4, 9,
                                                  false, false, false, 216, "ProbeCal.USDA 3 offSet"));

            Attributes.Add(new MLAttribute(42, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 8, 2, 50, 4, 9,
                                                  false, false, false, 217, "ProbeCal.Cargo offSet"));
            #endregion

            // Key 43 is the only entry on 3, 1 and the only one with eleventh argument 15. Because
            // it is an All entry, reading and writing share this one argument set.
            Attributes.Add(new MLAttribute(43, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 3, 1, 0, 6, 15,
                                                  false, false, false, 218, "DataCorder Date/Time"));

            Attributes.Add(new MLAttribute(44, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 5, 1, 8, 2, 4,
                                                  false, false, false, 219, "Controller Software Rev (DC desc Block)"));
            #region *12 (Check) variation in range
            // Key 45 covers the 5, 2 group whole with tenth argument 24, and keys 46 to 54 fill it
            // without gaps. The ninth arguments run 0, 1, 2, 3, then 4 + 8 = 12, 12 + 8 = 20, then
            // 21, 22, and key 54 ends at 22 + 2 = 24, which equals key 45's tenth argument.
            Attributes.Add(new MLAttribute(45, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 5, 2, 0, 24, 12,
                                                  false, false, false, 220, "DataCorder Configuration"));

            Attributes.Add(new MLAttribute(46, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 5, 2, 0, 1, 3,
                                                  false, false, false, 221, "DCConfig.Controller Address"));

            Attributes.Add(new MLAttribute(47, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 5, 2, 1, 1, 3,
                                                  false, false, false, 222, "DCConfig.CA Address"));

            Attributes.Add(new MLAttribute(48, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 5, 2, 2, 1, 3,
                                                  false, false, false, 223, "DCConfig.Config Option Number"));

            Attributes.Add(new MLAttribute(49, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 5, 2, 3, 1, 3,
                                                  false, false, false, 224, "DCConfig.Logging Interval"));
            // Key 50 is the first part of the 5, 2 group with tenth argument 8. Its eleventh
            // argument, 10, is shared only with key 51, which follows at 4 + 8 = 12.
            Attributes.Add(new MLAttribute(50, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 5, 2, 4, 8, 10,
                                                  false, false, false, 225, "DCConfig.Local Sensor Indices"));

            Attributes.Add(new MLAttribute(51, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 5, 2, 12, 8, 10,
                                                  false, false, false, 226, "DCConfig.Network Sensor Indices"));

            // Keys 52 and 53, like keys 858 and 872 further down, use 1 for both the tenth and
            // eleventh arguments instead of the 1 and 3 used by most single-step entries. Key 54
            // likewise uses 2 for both.
            Attributes.Add(new MLAttribute(52, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 5, 2, 20, 1, 1,
                                                  false, false, false, 227, "DCConfig.Local Sensor Log Types"));

            Attributes.Add(new MLAttribute(53, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 5, 2, 21, 1, 1,
                                                  false, false, false, 228, "DCConfig.Network Sensor Log Types"));

            Attributes.Add(new MLAttribute(54, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 5, 2, 22, 2, 2,
                                                  false, false, false, 229, "DCConfig.Local Sensor Alarm Flags"));
            #endregion

            Attributes.Add(new MLAttribute(55, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 5, 1, 0, 8, 11,
                                                  false, false, false, 230, "Datacorder Serial Number (DC desc Block)"));

            // Key 56 reads four values at once. Its ninth argument 74 and tenth argument 16 cover
            // exactly keys 57 to 60 at 74, 78, 82 and 86, since 86 + 4 = 90 = 74 + 16. Those four
            // reuse the 7, 9 placements of keys 226 to 229 but with the twelfth flag off, and all
            // five carry source UCDR.
            Attributes.Add(new MLAttribute(56, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 74, 16, 12,
                                                  false, false, false, 231, "CurrProbeTemps.All (Current Probe Temperatures)"));

            Attributes.Add(new MLAttribute(57, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 74, 4, 9,
                                                  false, false, false, 232, "CurrProbeTemps.USDA1", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(58, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 78, 4, 9,
                                                  false, false, false, 233, "CurrProbeTemps.USDA2", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(59, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 82, 4, 9,
                                                  false, false, false, 234, "CurrProbeTemps.USDA3", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(60, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 86, 4, 9,
                                                  false, false, false, 235, "CurrProbeTemps.Cargo", -1, AttributeDataSourceType.Temperature, "C"));

            // Key 61 has one Read entry for the whole range but two Write entries split at
            // 5306/5307: 5, 9 below the split and 5, 11 above it. All three share ninth argument
            // 0, tenth 128 and eleventh 12. A value of 5306 falls under this entry, and 5307 under
            // the 5, 11 entry after the Read form.
            Attributes.Add(new MLAttribute(61, SystemType.SCR1, 5301, 5306, AttrAcs.Write, AttrSRC.None, 5, 9, 0, 128, 12,
                                                  false, false, false, 237, "ISO Trip Header"));

            // The Read form of key 61 uses 5, 7, which differs from both write pairs, and covers
            // the full 5301–5399 range in one entry.
            Attributes.Add(new MLAttribute(61, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 5, 7, 0, 128, 12,
                                                  false, false, false, 236, "ISO Trip Header"));

            Attributes.Add(new MLAttribute(61, SystemType.SCR1, 5307, 5399, AttrAcs.Write, AttrSRC.None, 5, 11, 0, 128, 12,
                                                  false, false, false, 246, "ISO Trip Header"));

            // Key 62 holds fifteenth argument 203. That number is skipped in the run used by keys
            // 1 to 61, which goes from key 28 at 202 straight to key 29 at 204.
            Attributes.Add(new MLAttribute(62, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 5, 5, 0, 30, 12,
                                                  false, false, false, 203, "Probe Cals Data for Interrogation"));

            // Keys 101 to 104 are Write entries only, and the table has no Read or All entry under
            // these keys. Keys 101 and 102 share the 4, 1 pair at ninth argument 0, with tenth
            // arguments 3 and 82.
            Attributes.Add(new MLAttribute(101, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.None, 4, 1, 0, 3, 12,
                                                  false, false, false, 238, "New Trip Start - Write Only"));

            Attributes.Add(new MLAttribute(102, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.None, 4, 1, 0, 82, 12,
                                                  false, false, false, 239, "USDA Trip Comment-Write Only"));

            // Key 103 is the only entry on 18, 13, at ninth argument 4 with tenth 1 and eleventh
            // 3.
            Attributes.Add(new MLAttribute(103, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.None, 18, 13, 4, 1, 3,
                                                  false, false, false, 240, "Inactivate Alarm #88-Write Only"));

            // Key 104 writes through the 8, 1 pair, not the 8, 2 pair that keys 33 to 42 read
            // from. Its tenth argument 17 also differs from key 33's 58.
            Attributes.Add(new MLAttribute(104, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.None, 8, 1, 0, 17, 12,
                                                  false, false, false, 241, "New Probe Calibration Values-Write Only"));

            #region *2 (Check) - Modified on 17/6 revised
            // Keys 105 to 108, 110 and 111 start at 5314, and key 109 starts at 5311. For
            // 5301–5310 the 18, 2 fields therefore stop at key 26's end, 12, which is the tenth
            // argument of key 15's first span.
            Attributes.Add(new MLAttribute(105, SystemType.SCR1, 5314, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 12, 1, 3,
                                                  false, true, true, 1223, "ContParam.Autofresh Mode"));

            Attributes.Add(new MLAttribute(106, SystemType.SCR1, 5314, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 13, 2, 4,
                                                  false, true, true, 1224, "ContParam.Autofresh Flow"));

            Attributes.Add(new MLAttribute(107, SystemType.SCR1, 5314, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 15, 2, 4,
                                                  false, true, true, 1225, "ContParam.Autofresh Timer"));

            // Key 108 is the only entry with eleventh argument 16. Key 109 below and key 26 above
            // have the same tenth argument 2 and the same tail but eleventh argument 6.
            Attributes.Add(new MLAttribute(108, SystemType.SCR1, 5314, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 17, 2, 16,
                                                  false, true, false, 1226, "ContParam.Variable Autofresh Temperature", -1, AttributeDataSourceType.Temperature, "C"));
            #endregion

            // Key 109 starts at 5311, three values before its neighbours at 5314. It sits at 19,
            // right after key 108's 17 + 2.
            Attributes.Add(new MLAttribute(109, SystemType.SCR1, 5311, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 19, 2, 6,
                                                  false, true, false, 1227, "ContParam.Variable Economy Temperature", -1, AttributeDataSourceType.Temperature, "C"));


            // Keys 110 and 111 use the longer form with a "%" unit and the Percentage type. Their
            // four leading numbers are 0, 0, 19, 1 for key 110 and 0, 2, 21, 1 for key 111.
            Attributes.Add(new MLAttribute(110, SystemType.SCR1, 5314, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 21, 1, 3,
                                                  false, true, true, 1235, "ContParam.Max CO2 Limit", 0, 0, 19, 1, "%", AttributeDataSourceType.Percentage));

            // Closes the fields that start at 5314 at 22 + 1 = 23. Key 778 continues at that point
            // from 5317.
            Attributes.Add(new MLAttribute(111, SystemType.SCR1, 5314, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 22, 1, 3,
                                                  false, true, true, 1236, "ContParam.Min O2 Limit", 0, 2, 21, 1, "%", AttributeDataSourceType.Percentage));

            #region **READ ONLY DATA

            // Keys 200 to 257 form Read/Write pairs on 7, 9 for reading and 7, 10 for writing. The
            // two entries of a pair share key, name, source, range, flags, tail and ninth to
            // eleventh arguments; they differ only in the eighth and fifteenth arguments. Each
            // ninth argument is the previous one plus its tenth: 0 + 2 = 2 for key 201, then 6,
            // 10, 14 and on in fours up to 142 for key 257.
            Attributes.Add(new MLAttribute(200, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 0, 2, 4,
                                                  true, false, false, 601, "Supply Line Frequency"));

            // For keys 200 to 240, each Write form's fifteenth argument is the Read form's plus 34
            // (601 becomes 635). Thirty-four is also the count of Read entries in that stretch,
            // 601 to 634. Keys 255 to 257 do not follow this step.
            Attributes.Add(new MLAttribute(200, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 0, 2, 4,
                                                  true, false, false, 635, "Supply Line Frequency"));

            // The name ends with a space, as does "Cargo 4 Temperature " further down, so a
            // trimmed string compared with ordinal equality will not match it.
            Attributes.Add(new MLAttribute(201, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 2, 4, 9,
                                                  true, false, false, 602, "Humidity "));

            Attributes.Add(new MLAttribute(201, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 2, 4, 9,
                                                  true, false, false, 636, "Humidity "));
            //FUPART - Fail over PART
            Attributes.Add(new MLAttribute(202, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 6, 4, 9,
                                                  true, false, false, 603, "Ambient Temperature", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(202, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 6, 4, 9,
                                                  true, false, false, 637, "Ambient Temperature", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(203, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 10, 4, 9,
                                                  true, false, false, 604, "Compressor Suction Temp", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(203, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 10, 4, 9,
                                                  true, false, false, 638, "Compressor Suction Temp", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(204, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 14, 4, 9,
                                                  true, false, false, 605, "Compressor Discharge Temp", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(204, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 14, 4, 9,
                                                  true, false, false, 639, "Compressor Discharge Temp", -1, AttributeDataSourceType.Temperature, "C"));


            // Key 206 sits at 14 + 4 = 18, the same 7, 9 placement used by key 2 with source None.
            // The 7, 10 Write form below has no counterpart under key 2.
            Attributes.Add(new MLAttribute(206, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 18, 4, 9,
                                                  true, false, false, 606, "Return Temperature 1", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(206, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 18, 4, 9,
                                                  true, false, false, 640, "Return Temperature 1", -1, AttributeDataSourceType.Temperature, "C"));


            // Key 207 at 22 shares its placement with key 3, just as key 206 does with key 2.
            Attributes.Add(new MLAttribute(207, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 22, 4, 9,
                                                  true, false, false, 607, "Supply Temperature 1", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(207, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 22, 4, 9,
                                                  true, false, false, 641, "Supply Temperature 1", -1, AttributeDataSourceType.Temperature, "C"));


            // There is no key 208, but the ninth argument does not skip: it goes from 22 to 22 + 4
            // = 26.
            Attributes.Add(new MLAttribute(209, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 26, 4, 9,
                                                  true, false, false, 608, "Current-Phase A"));


            Attributes.Add(new MLAttribute(209, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 26, 4, 9,
                                                  true, false, false, 642, "Current-Phase A"));


            Attributes.Add(new MLAttribute(210, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 30, 4, 9,
                                                  true, false, false, 609, "Current-Phase B"));


            Attributes.Add(new MLAttribute(210, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 30, 4, 9,
                                                  true, false, false, 643, "Current-Phase B"));


            // Like the other entries in this run, the name's "(calculated)" has no effect on the
            // arguments. It uses the same 4, 9 and the next step, 30 + 4 = 34.
            Attributes.Add(new MLAttribute(211, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 34, 4, 9,
                                                  true, false, false, 610, "Current-Phase C (calculated)"));
            Attributes.Add(new MLAttribute(211, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 34, 4, 9,
                                                  true, false, false, 644, "Current-Phase C (calculated)"));

            Attributes.Add(new MLAttribute(212, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 38, 4, 9,
                                                  true, false, false, 611, "Supply Line Volts (Calculated)"));
            Attributes.Add(new MLAttribute(212, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 38, 4, 9,
                                                  true, false, false, 645, "Supply Line Volts (Calculated)"));
            Attributes.Add(new MLAttribute(213, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 42, 4, 9,
                                                  true, false, false, 612, "Defrost Thermistor Temperature", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(213, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 42, 4, 9,
                                                  true, false, false, 646, "Defrost Thermistor Temperature", -1, AttributeDataSourceType.Temperature, "C"));


            // Key 214 is the first in the run to carry the Battery type with unit "V". Key 215 and
            // key 231 do the same, with the same -1 lead.
            Attributes.Add(new MLAttribute(214, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 46, 4, 9,
                                                  true, false, false, 613, "Battery Pack Voltage", -1, AttributeDataSourceType.Battery, "V"));

            Attributes.Add(new MLAttribute(214, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 46, 4, 9,
                                                  true, false, false, 647, "Battery Pack Voltage", -1, AttributeDataSourceType.Battery, "V"));


            Attributes.Add(new MLAttribute(215, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 50, 4, 9,
                                                  true, false, false, 614, "Power Supply DC Voltage", -1, AttributeDataSourceType.Battery, "V"));

            Attributes.Add(new MLAttribute(215, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 50, 4, 9,
                                                  true, false, false, 648, "Power Supply DC Voltage", -1, AttributeDataSourceType.Battery, "V"));

            // Keys 216 and 217 do not exist, but the ninth argument still continues from key 215's
            // 50 to 50 + 4 = 54. Key 218 is the first entry to carry the Pressure type with "Bar".
            Attributes.Add(new MLAttribute(218, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 54, 4, 9,
                                                  true, false, false, 615, "Discharge Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));

            Attributes.Add(new MLAttribute(218, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 54, 4, 9,
                                                  true, false, false, 649, "Discharge Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));


            Attributes.Add(new MLAttribute(219, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 58, 4, 9,
                                                  true, false, false, 616, "Suction Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));

            Attributes.Add(new MLAttribute(219, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 58, 4, 9,
                                                  true, false, false, 650, "Suction Pressure", -1, AttributeDataSourceType.Pressure, "Bar"));

            #region * - FUTURE -- Pressure - TEST ISSUE 

            // Keys 220 and 221 are absent, and 58 + 4 = 62 keeps the sequence unbroken.
            Attributes.Add(new MLAttribute(222, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 62, 4, 9,
                                                  true, false, false, 617, "Pressure 3", -1, AttributeDataSourceType.Pressure, "Bar"));

            Attributes.Add(new MLAttribute(222, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 62, 4, 9,
                                                  true, false, false, 651, "Pressure 3", -1, AttributeDataSourceType.Pressure, "Bar"));

            // Key 223 is absent, and the step continues as 62 + 4 = 66.
            Attributes.Add(new MLAttribute(224, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 66, 4, 9,
                                                  true, false, false, 618, "Supply Temperature 2", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(224, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 66, 4, 9,
                                                  true, false, false, 652, "Supply Temperature 2", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(225, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 70, 4, 9,
                                                  true, false, false, 619, "Return Temperature 2", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(225, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 70, 4, 9,
                                                  true, false, false, 653, "Return Temperature 2", -1, AttributeDataSourceType.Temperature, "C"));

            #endregion

            // Keys 226 to 229 share their placements with keys 57 to 60 (74, 78, 82 and 86 on 7,
            // 9) but set the twelfth flag. Key 56 covers the same four from 74 in a single entry.
            // Only keys 226 to 229 also have 7, 10 Write forms.
            Attributes.Add(new MLAttribute(226, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 74, 4, 9,
                                                  true, false, false, 620, "USDA 1 Temperature", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(226, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 74, 4, 9,
                                                  true, false, false, 654, "USDA 1 Temperature", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(227, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 78, 4, 9,
                                                  true, false, false, 621, "USDA 2 Temperature", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(227, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 78, 4, 9,
                                                  true, false, false, 655, "USDA 2 Temperature", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(228, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 82, 4, 9,
                                                  true, false, false, 622, "USDA 3 Temperature", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(228, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 82, 4, 9,
                                                  true, false, false, 656, "USDA 3 Temperature", -1, AttributeDataSourceType.Temperature, "C"));


            // This name also ends with a space, so it matches only an exact, untrimmed string.
            Attributes.Add(new MLAttribute(229, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 86, 4, 9,
                                                  true, false, false, 623, "Cargo 4 Temperature ", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(229, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 86, 4, 9,
                                                  true, false, false, 657, "Cargo 4 Temperature ", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(230, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 90, 4, 9,
                                                  true, false, false, 624, "Internal Thermistor Temperature", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(230, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 90, 4, 9,
                                                  true, false, false, 658, "Internal Thermistor Temperature", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(231, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 94, 4, 9,
                                                  true, false, false, 625, "RTC Battery Voltage", -1, AttributeDataSourceType.Battery, "V"));

            Attributes.Add(new MLAttribute(231, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 94, 4, 9,
                                                  true, false, false, 659, "RTC Battery Voltage", -1, AttributeDataSourceType.Battery, "V"));


            Attributes.Add(new MLAttribute(232, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 98, 4, 9,
                                                  true, false, false, 626, "Humidity water temp.", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(232, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 98, 4, 9,
                                                  true, false, false, 660, "Humidity water temp.", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(233, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 102, 4, 9,
                                                  true, false, false, 627, "Composite supply", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(233, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 102, 4, 9,
                                                  true, false, false, 661, "Composite supply", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(234, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 106, 4, 9,
                                                  true, false, false, 628, "Composite return", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(234, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 106, 4, 9,
                                                  true, false, false, 662, "Composite return", -1, AttributeDataSourceType.Temperature, "C"));


            // Key 235 carries no unit or data source tail, like the other current entries, so it
            // uses the short constructor form.
            Attributes.Add(new MLAttribute(235, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 110, 4, 9,
                                                  true, false, false, 629, "Compressor Current"));

            Attributes.Add(new MLAttribute(235, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 110, 4, 9,
                                                  true, false, false, 663, "Compressor Current"));


            Attributes.Add(new MLAttribute(236, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 114, 4, 9,
                                                  true, false, false, 630, "Saturation Suction Temperature (calculated)", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(236, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 114, 4, 9,
                                                  true, false, false, 664, "Saturation Suction Temperature (calculated)", -1, AttributeDataSourceType.Temperature, "C"));


            Attributes.Add(new MLAttribute(237, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 118, 4, 9,
                                                  true, false, false, 631, "System Current Limit (calculated)"));

            Attributes.Add(new MLAttribute(237, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 118, 4, 9,
                                                  true, false, false, 665, "System Current Limit (calculated)"));


            Attributes.Add(new MLAttribute(238, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 122, 4, 9,
                                                  true, false, false, 632, "Compressor Current limit (calculated)"));

            Attributes.Add(new MLAttribute(238, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 122, 4, 9,
                                                  true, false, false, 666, "Compressor Current limit (calculated)"));


            Attributes.Add(new MLAttribute(239, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 126, 4, 9,
                                                  true, false, false, 633, "Pressure  Limit (calculated)", -1, AttributeDataSourceType.Pressure, "Bar"));

            Attributes.Add(new MLAttribute(239, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 126, 4, 9,
                                                  true, false, false, 667, "Pressure  Limit (calculated)", -1, AttributeDataSourceType.Pressure, "Bar"));


            // Key 240 is the last key in the run that covers 5301–5399. It sits at 130, and 130 +
            // 4 = 134 is where key 255 continues from 5314.
            Attributes.Add(new MLAttribute(240, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 130, 4, 9,
                                                  true, false, false, 634, "Dome Temperature (calculated)", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(240, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 130, 4, 9,
                                                  true, false, false, 668, "Dome Temperature (calculated)", -1, AttributeDataSourceType.Temperature, "C"));

            #region **ADR - ML2i Specification - WUL and Forward
            // Keys 255 and 256 start at 5314 and key 257 at 5313, while the rest of the run starts
            // at 5301. For 5301–5312 the 7, 9 run therefore ends at key 240's 134.
            Attributes.Add(new MLAttribute(255, SystemType.SCR1, 5314, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 134, 4, 9,
                                                  true, false, false, 1258, "CO2 Sensor"));

            Attributes.Add(new MLAttribute(255, SystemType.SCR1, 5314, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 134, 4, 9,
                                                  true, false, false, 1259, "CO2 Sensor"));


            Attributes.Add(new MLAttribute(256, SystemType.SCR1, 5314, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 138, 4, 9,
                                                  true, false, false, 1260, "O2 (Calculated)"));

            Attributes.Add(new MLAttribute(256, SystemType.SCR1, 5314, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 138, 4, 9,
                                                  true, false, false, 1261, "O2 (Calculated)"));

            #region *4 (Check) ADR Specification variation in UNIT
            // Key 257 is the only entry with the Length type and unit "CMH". Its range starts at
            // 5313, one value below keys 255 and 256.
            Attributes.Add(new MLAttribute(257, SystemType.SCR1, 5313, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 9, 142, 4, 9,
                                                  true, false, false, 1251, "Vent Position Sensor", -1, AttributeDataSourceType.Length, "CMH"));

            Attributes.Add(new MLAttribute(257, SystemType.SCR1, 5313, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 10, 142, 4, 9,
                                                  true, false, false, 1252, "Vent Position Sensor", -1, AttributeDataSourceType.Length, "CMH"));
            #endregion
            #endregion
            // Keys 260 to 317 are single All entries on 7, 11, each with tenth argument 1 and
            // eleventh 3, one for each Read/Write pair above. Their ninth argument is a running
            // count, not the pair's own ninth: key 260 has 0 for key 200 at 0, key 262 has 2 for
            // key 202 at 6, and key 317 has 36 for key 257 at 142.
            Attributes.Add(new MLAttribute(260, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 0, 1, 3,
                                      true, false, false, 669, "Line Frequency-O"));

            Attributes.Add(new MLAttribute(261, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 1, 1, 3,
                                      true, false, false, 670, "Humidity-O"));

            #region *2 (Check)SCR1 Rangs are divided on group basis hence individual entries. Earlier not found 
            // Several temperature entries in this group carry type None with unit "C", while the
            // matching pairs above carry the Temperature type.
            Attributes.Add(new MLAttribute(262, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 2, 1, 3,
                                      true, false, false, 671, "Ambient Temperature-O", -1, AttributeDataSourceType.None, "C"));

            Attributes.Add(new MLAttribute(263, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 3, 1, 3,
                                      true, false, false, 672, "Compressor Suction Temp-O", -1, AttributeDataSourceType.None, "C"));

            Attributes.Add(new MLAttribute(264, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 4, 1, 3,
                                      true, false, false, 673, "Compressor Discharge Temp-O", -1, AttributeDataSourceType.None, "C"));

            Attributes.Add(new MLAttribute(265, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 5, 1, 3,
                                      true, false, false, 674, "Return Temperature 1-O", -1, AttributeDataSourceType.None, "C"));

            Attributes.Add(new MLAttribute(266, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 6, 1, 3,
                                      true, false, false, 675, "Supply Temperature 1-O", -1, AttributeDataSourceType.None, "C"));

            // The count goes from 6 (key 266) to 7 here. No key 267 exists, and the count does not
            // leave a place for one.
            Attributes.Add(new MLAttribute(268, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 7, 1, 3,
                                      true, false, false, 676, "Current-Phase A-O"));


            Attributes.Add(new MLAttribute(269, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 8, 1, 3,
                                      true, false, false, 677, "Current-Phase B-O"));


            Attributes.Add(new MLAttribute(270, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 9, 1, 3,
                                      true, false, false, 678, "Current-Phase C (calculated)-O"));


            Attributes.Add(new MLAttribute(271, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 10, 1, 3,
                                      true, false, false, 679, "Supply Line Volts (Calculated)-O"));


            Attributes.Add(new MLAttribute(272, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 11, 1, 3,
                                      true, false, false, 680, "Defrost Thermistor Temperature-O", -1, AttributeDataSourceType.None, "C"));


            Attributes.Add(new MLAttribute(273, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 12, 1, 3,
                                      true, false, false, 681, "Battery Pack Voltage-O", -1, AttributeDataSourceType.Battery, "V"));


            Attributes.Add(new MLAttribute(274, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 13, 1, 3,
                                      true, false, false, 682, "Power Supply DC Voltage-O", -1, AttributeDataSourceType.Battery, "V"));


            // Reaching count 14 at key 277 while the Read/Write keys reach 218 shows that the key
            // numbers and the count advance separately.
            Attributes.Add(new MLAttribute(277, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 14, 1, 3,
                                      true, false, false, 683, "Discharge Pressure-O", -1, AttributeDataSourceType.Pressure, "Bar"));


            Attributes.Add(new MLAttribute(278, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 15, 1, 3,
                                      true, false, false, 684, "Suction Pressure-O", -1, AttributeDataSourceType.Pressure, "Bar"));

            Attributes.Add(new MLAttribute(281, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 16, 1, 3,
                                      true, false, false, 685, "Pressure 3-O", -1, AttributeDataSourceType.Pressure, "Bar"));


            Attributes.Add(new MLAttribute(283, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 17, 1, 3,
                                      true, false, false, 686, "Supply Temperature 2-O", -1, AttributeDataSourceType.None, "C"));


            Attributes.Add(new MLAttribute(284, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 18, 1, 3,
                                      true, false, false, 687, "Return Temperature 2-O", -1, AttributeDataSourceType.None, "C"));


            Attributes.Add(new MLAttribute(285, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 19, 1, 3,
                                      true, false, false, 688, "USDA 1 Temperature-O", -1, AttributeDataSourceType.None, "C"));


            Attributes.Add(new MLAttribute(286, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 20, 1, 3,
                                      true, false, false, 689, "USDA 2 Temperature-O", -1, AttributeDataSourceType.None, "C"));


            Attributes.Add(new MLAttribute(287, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 21, 1, 3,
                                      true, false, false, 690, "USDA 3 Temperature-O", -1, AttributeDataSourceType.None, "C"));

            Attributes.Add(new MLAttribute(289, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 22, 1, 3,
                                      true, false, false, 691, "Cargo 4 Temperature-O", -1, AttributeDataSourceType.None, "C"));


            Attributes.Add(new MLAttribute(290, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 23, 1, 3,
                                      true, false, false, 692, "Internal Thermistor Temperature-O", -1, AttributeDataSourceType.None, "C"));


            Attributes.Add(new MLAttribute(291, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 24, 1, 3,
                                      true, false, false, 693, "RTC Battery Voltage-O", -1, AttributeDataSourceType.Battery, "V"));


            Attributes.Add(new MLAttribute(292, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 25, 1, 3,
                                      true, false, false, 694, "Humidity water temp-O", -1, AttributeDataSourceType.None, "C"));


            Attributes.Add(new MLAttribute(293, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 26, 1, 3,
                                      true, false, false, 695, "Composite supply-O"));


            Attributes.Add(new MLAttribute(294, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 27, 1, 3,
                                      true, false, false, 696, "Composite return-O"));


            Attributes.Add(new MLAttribute(295, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 28, 1, 3,
                                      true, false, false, 697, "Compressor Current-O"));


            Attributes.Add(new MLAttribute(296, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 29, 1, 3,
                                      true, false, false, 698, "Saturation Suction Temperature (calculated)-O", -1, AttributeDataSourceType.None, "C"));


            Attributes.Add(new MLAttribute(297, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 30, 1, 3,
                                      true, false, false, 699, "System Current Limit (calculated)-O"));


            Attributes.Add(new MLAttribute(298, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 31, 1, 3,
                                      true, false, false, 700, "Compressor Current limit (calculated)-O"));


            Attributes.Add(new MLAttribute(299, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 32, 1, 3,
                                      true, false, false, 701, "Pressure  Limit (calculated)-O", -1, AttributeDataSourceType.Pressure, "Bar"));

            Attributes.Add(new MLAttribute(300, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 33, 1, 3,
                                      true, false, false, 702, "Dome Temperature (calculated)-O", -1, AttributeDataSourceType.None, "C"));


            #region **ADR - ML2i Specification - WUL and Forward
            // Keys 315 and 316 start at 5314 and key 317 at 5313, the same ranges as keys 255, 256
            // and 257, so every entry in this group matches its pair's range.
            Attributes.Add(new MLAttribute(315, SystemType.SCR1, 5314, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 34, 1, 3,
                                      true, false, false, 1257, "CO2 Sensor-O"));
            Attributes.Add(new MLAttribute(316, SystemType.SCR1, 5314, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 35, 1, 3,
                                      true, false, false, 1262, "O2 (Calculated)-O"));
            #region *4 (Check) Range Difference between FSDR & ML2
            Attributes.Add(new MLAttribute(317, SystemType.SCR1, 5313, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 11, 36, 1, 3,
                                      true, false, false, 1253, "Vent Position Sensor-O"));
            #endregion
            #endregion
            #endregion

            #region *3 (Check) Discussed value is bit marked and value is 16 better to redefine fucntionality needs to be modified to support bit masked data
            // Keys 320 to 340 read through 7, 1 and write through 7, 2, each with tenth argument 1
            // and eleventh 3. Their ninth arguments count from 0 to 19 in key order. Key 331 is
            // absent but no position is skipped: key 330 has 10 and key 332 has 11.
            Attributes.Add(new MLAttribute(320, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 0, 1, 3,
                                      true, false, false, 267, "Compressor Trans Protect /IP Evap Motor 2"));

            // For keys 320 to 339, each Write form's fifteenth argument is the Read form's plus 20
            // (267 becomes 287). Key 340 uses 1192 and 1193 instead.
            Attributes.Add(new MLAttribute(320, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 0, 1, 3,
                                      true, false, false, 287, "Compressor Trans Protect /IP Evap Motor 2"));


            Attributes.Add(new MLAttribute(321, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 1, 1, 3,
                                      true, false, false, 268, "Compressor Motor Protect"));

            Attributes.Add(new MLAttribute(321, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 1, 1, 3,
                                      true, false, false, 288, "Compressor Motor Protect"));


            Attributes.Add(new MLAttribute(322, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 2, 1, 3,
                                      true, false, false, 269, "Compressor High Press Safety"));

            Attributes.Add(new MLAttribute(322, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 2, 1, 3,
                                      true, false, false, 289, "Compressor High Press Safety"));


            Attributes.Add(new MLAttribute(323, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 3, 1, 3,
                                      true, false, false, 270, "Condenser Fan Motor Protect"));
            Attributes.Add(new MLAttribute(323, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 3, 1, 3,
                                      true, false, false, 290, "Condenser Fan Motor Protect"));


            Attributes.Add(new MLAttribute(324, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 4, 1, 3,
                                      true, false, false, 271, "Evap Fan Motor Protect/Wiring Prob in Evap circuit"));

            Attributes.Add(new MLAttribute(324, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 4, 1, 3,
                                      true, false, false, 291, "Evap Fan Motor Protect/Wiring Prob in Evap circuit"));


            Attributes.Add(new MLAttribute(325, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 5, 1, 3,
                                      true, false, false, 272, "Manual Defrost Switch"));

            Attributes.Add(new MLAttribute(325, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 5, 1, 3,
                                      true, false, false, 292, "Manual Defrost Switch"));


            Attributes.Add(new MLAttribute(326, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 6, 1, 3,
                                      true, false, false, 273, "Water Pressure Switch"));

            Attributes.Add(new MLAttribute(326, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 6, 1, 3,
                                      true, false, false, 293, "Water Pressure Switch"));


            Attributes.Add(new MLAttribute(327, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 7, 1, 3,
                                      true, false, false, 274, "Contact Fuse"));

            Attributes.Add(new MLAttribute(327, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 7, 1, 3,
                                      true, false, false, 294, "Contact Fuse"));


            Attributes.Add(new MLAttribute(328, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 8, 1, 3,
                                      true, false, false, 275, "Heat Termination Thermostat"));

            Attributes.Add(new MLAttribute(328, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 8, 1, 3,
                                      true, false, false, 295, "Heat Termination Thermostat"));


            Attributes.Add(new MLAttribute(329, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 9, 1, 3,
                                      true, false, false, 276, "24VAC Line Input/IP Evap Motor 1"));

            Attributes.Add(new MLAttribute(329, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 9, 1, 3,
                                      true, false, false, 296, "24VAC Line Input/IP Evap Motor 1"));


            Attributes.Add(new MLAttribute(330, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 10, 1, 3,
                                      true, false, false, 277, "Configuration Jumper"));

            Attributes.Add(new MLAttribute(330, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 10, 1, 3,
                                      true, false, false, 297, "Configuration Jumper"));


            Attributes.Add(new MLAttribute(332, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 11, 1, 3,
                                      true, false, false, 279, "Evap Fan Motor 1 Protect (single evap config)"));

            Attributes.Add(new MLAttribute(332, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 11, 1, 3,
                                      true, false, false, 299, "Evap Fan Motor 1 Protect (single evap config)"));


            Attributes.Add(new MLAttribute(333, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 12, 1, 3,
                                      true, false, false, 280, "Evap Fan Motor 2 Protect (single evap config)"));

            Attributes.Add(new MLAttribute(333, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 12, 1, 3,
                                      true, false, false, 300, "Evap Fan Motor 2 Protect (single evap config)"));


            Attributes.Add(new MLAttribute(334, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 13, 1, 3,
                                      true, false, false, 281, "IOE Phase B Present"));

            Attributes.Add(new MLAttribute(334, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 13, 1, 3,
                                      true, false, false, 301, "IOE Phase B Present"));


            Attributes.Add(new MLAttribute(335, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 14, 1, 3,
                                      true, false, false, 282, "IOE Phase C Present"));

            Attributes.Add(new MLAttribute(335, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 14, 1, 3,
                                      true, false, false, 302, "IOE Phase C Present"));


            Attributes.Add(new MLAttribute(336, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 15, 1, 3,
                                      true, false, false, 283, "IOE AC Frequency in Range"));

            Attributes.Add(new MLAttribute(336, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 15, 1, 3,
                                      true, false, false, 303, "IOE AC Frequency in Range"));


            Attributes.Add(new MLAttribute(337, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 16, 1, 3,
                                      true, false, false, 284, "IOE Phase A Leads Phase B"));

            Attributes.Add(new MLAttribute(337, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 16, 1, 3,
                                      true, false, false, 304, "IOE Phase A Leads Phase B"));


            Attributes.Add(new MLAttribute(338, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 17, 1, 3,
                                      true, false, false, 285, "Oil Separator Low Switch"));

            Attributes.Add(new MLAttribute(338, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 17, 1, 3,
                                      true, false, false, 305, "Oil Separator Low Switch"));


            Attributes.Add(new MLAttribute(339, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 18, 1, 3,
                                      true, false, false, 286, "Oil Separator High Switch"));

            Attributes.Add(new MLAttribute(339, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 18, 1, 3,
                                      true, false, false, 306, "Oil Separator High Switch"));


            // Key 340 at position 19 is the last Read/Write pair on 7, 1 and 7, 2.
            Attributes.Add(new MLAttribute(340, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 1, 19, 1, 3,
                                      true, false, false, 1192, "Compressor Running (calculated)"));

            Attributes.Add(new MLAttribute(340, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 2, 19, 1, 3,
                                      true, false, false, 1193, "Compressor Running (calculated)"));


            // Keys 350 to 370 are the All entries on 7, 3. Each key is its base plus 30 (320
            // becomes 350, 340 becomes 370), and each keeps its base's ninth argument, 0 to 19,
            // unlike the running count used by the 7, 11 group.
            Attributes.Add(new MLAttribute(350, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 0, 1, 3,
                                      true, false, false, 308, "Compressor Trans Protect /IP Evap Motor 2-O"));

            Attributes.Add(new MLAttribute(351, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 1, 1, 3,
                                      true, false, false, 309, "Compressor Motor Protect-O"));

            Attributes.Add(new MLAttribute(352, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 2, 1, 3,
                                      true, false, false, 310, "Compressor High Press Safety-O"));

            Attributes.Add(new MLAttribute(353, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 3, 1, 3,
                                      true, false, false, 311, "Condenser Fan Motor Protect-O"));


            Attributes.Add(new MLAttribute(354, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 4, 1, 3,
                                      true, false, false, 312, "Evap Fan Motor Prot/Wiring Prob in Evap circuit-O"));


            Attributes.Add(new MLAttribute(355, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 5, 1, 3,
                                      true, false, false, 313, "Manual Defrost Switch-O"));


            Attributes.Add(new MLAttribute(356, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 6, 1, 3,
                                      true, false, false, 314, "Water Pressure Switch-O"));


            Attributes.Add(new MLAttribute(357, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 7, 1, 3,
                                      true, false, false, 315, "Contact Fuse-O"));


            Attributes.Add(new MLAttribute(358, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 8, 1, 3,
                                      true, false, false, 316, "Heat Termination Thermostat-O"));


            Attributes.Add(new MLAttribute(359, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 9, 1, 3,
                                      true, false, false, 317, "24VAC Line Input /-O"));


            Attributes.Add(new MLAttribute(360, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 10, 1, 3,
                                      true, false, false, 318, "Configuration Jumper-O"));


            // Key 362 is key 332 plus 30 and keeps position 11. The keys skip 361 just as the
            // bases skip 331.
            Attributes.Add(new MLAttribute(362, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 11, 1, 3,
                                      true, false, false, 319, "Evap Fan Motor 1 Protect (single evap config)-O"));


            Attributes.Add(new MLAttribute(363, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 12, 1, 3,
                                      true, false, false, 320, "Evap Fan Motor 2 Protect (single evap config)-O"));


            Attributes.Add(new MLAttribute(364, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 13, 1, 3,
                                      true, false, false, 321, "IOE Phase B Present-O"));


            Attributes.Add(new MLAttribute(365, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 14, 1, 3,
                                      true, false, false, 322, "IOE Phase C Present-O"));


            Attributes.Add(new MLAttribute(366, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 15, 1, 3,
                                      true, false, false, 323, "IOE AC Frequency in Range-O"));


            Attributes.Add(new MLAttribute(367, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 16, 1, 3,
                                      true, false, false, 324, "IOE Phase A Leads Phase B-O"));


            Attributes.Add(new MLAttribute(368, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 17, 1, 3,
                                      true, false, false, 325, "Oil Separator Low Switch-O"));


            Attributes.Add(new MLAttribute(369, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 18, 1, 3,
                                      true, false, false, 326, "Oil Separator High Switch-O"));


            Attributes.Add(new MLAttribute(370, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 3, 19, 1, 3,
                                      true, false, false, 327, "Compressor Running (calculated)-O"));
            #endregion


            // Keys 400 to 412 read through 7, 16 and write through 7, 14. Their ninth arguments
            // are 0, 1, 2 and 3 for keys 400, 401, 402 and 406, then 7, 11, 15 and 19 for keys
            // 407, 408, 409 and 412, four apart.
            Attributes.Add(new MLAttribute(400, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 16, 0, 2, 3,
                                      true, false, false, 892, "Humidifier Pump Speed PWM"));

            Attributes.Add(new MLAttribute(400, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 14, 0, 2, 3,
                                      true, false, false, 899, "Humidifier Pump Speed PWM"));


            // Key 401 pairs tenth argument 4 with eleventh 3, as does key 402. Keys 406 to 412
            // pair the same 4 with eleventh 9.
            Attributes.Add(new MLAttribute(401, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 16, 1, 4, 3,
                                      true, false, false, 893, "SMV PWM Output"));

            Attributes.Add(new MLAttribute(401, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 14, 1, 4, 3,
                                      true, false, false, 900, "SMV PWM Output"));


            Attributes.Add(new MLAttribute(402, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 16, 2, 4, 3,
                                      true, false, false, 894, "Battery Charger PWM"));

            Attributes.Add(new MLAttribute(402, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 14, 2, 4, 3,
                                      true, false, false, 901, "Battery Charger PWM"));


            // Keys 406 to 409 carry the Percentage type and unit "%" in both their Read and Write
            // forms.
            Attributes.Add(new MLAttribute(406, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 16, 3, 4, 9,
                                      true, false, false, 895, "SMV Output-Percent", -1, AttributeDataSourceType.Percentage, "%"));

            Attributes.Add(new MLAttribute(406, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 14, 3, 4, 9,
                                      true, false, false, 902, "SMV Output-Percent", -1, AttributeDataSourceType.Percentage, "%"));


            Attributes.Add(new MLAttribute(407, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 16, 7, 4, 9,
                                      true, false, false, 896, "EEV Percent", -1, AttributeDataSourceType.Percentage, "%"));

            Attributes.Add(new MLAttribute(407, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 14, 7, 4, 9,
                                      true, false, false, 903, "EEV Percent", -1, AttributeDataSourceType.Percentage, "%"));


            Attributes.Add(new MLAttribute(408, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 16, 11, 4, 9,
                                      true, false, false, 897, "Stepper 2 Percent - Spare", -1, AttributeDataSourceType.Percentage, "%"));

            Attributes.Add(new MLAttribute(408, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 14, 11, 4, 9,
                                      true, false, false, 904, "Stepper 2 Percent - Spare", -1, AttributeDataSourceType.Percentage, "%"));


            Attributes.Add(new MLAttribute(409, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 16, 15, 4, 9,
                                      true, false, false, 898, "Stepper 3 Percent - Spare", -1, AttributeDataSourceType.Percentage, "%"));

            Attributes.Add(new MLAttribute(409, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 14, 15, 4, 9,
                                      true, false, false, 905, "Stepper 3 Percent - Spare", -1, AttributeDataSourceType.Percentage, "%"));

            #region ** ADR Specified Read Write. CheckMe
            // Key 410 repeats the argument sets of key 1: 15, 2, 30, 4, 9 to read and 18, 1, 0, 2,
            // 8 to write, but with source UCDR and the twelfth flag set. Its Read and Write forms
            // use entirely different pairs, unlike the 7-group pairs, which change only the eighth
            // argument.
            Attributes.Add(new MLAttribute(410, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 15, 2, 30, 4, 9,
                                      true, false, false, 1206, "Controller Setpoint (for Monitor)", -1, AttributeDataSourceType.Temperature, "C"));

            Attributes.Add(new MLAttribute(410, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 18, 1, 0, 2, 8,
                                      true, false, false, 1207, "Controller Setpoint (for Monitor)", -1, AttributeDataSourceType.Temperature, "C"));
            #endregion

            // Key 412 has a single-value range, 5399 to 5399, so it applies to that one value
            // only. Its All entry, key 462, uses the same range.
            Attributes.Add(new MLAttribute(412, SystemType.SCR1, 5399, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 16, 19, 4, 9,
                                      true, false, false, 1264, "Autofresh Vent Flow"));

            Attributes.Add(new MLAttribute(412, SystemType.SCR1, 5399, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 14, 19, 4, 9,
                                      true, false, false, 1265, "Autofresh Vent Flow"));


            // Keys 450 to 462 on 7, 15 take a running count from 0 to 7 as their ninth argument.
            // Key 450 is 400 + 50 and key 462 is 412 + 50, which lands at count 7.
            Attributes.Add(new MLAttribute(450, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 15, 0, 1, 3,
                                      true, false, false, 906, "Humidifier Pump Speed PWM-O"));

            Attributes.Add(new MLAttribute(451, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 15, 1, 1, 3,
                                      true, false, false, 907, "SMV PWM Output-O"));


            Attributes.Add(new MLAttribute(452, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 15, 2, 1, 3,
                                      true, false, false, 908, "Battery Charger PWM-O"));


            Attributes.Add(new MLAttribute(456, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 15, 3, 1, 3,
                                      true, false, false, 909, "SMV Output-Percent-O", -1, AttributeDataSourceType.Percentage, "%"));

            Attributes.Add(new MLAttribute(457, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 15, 4, 1, 3,
                                      true, false, false, 910, "Stepper 1 Percent - Spare-O", -1, AttributeDataSourceType.Percentage, "%"));

            Attributes.Add(new MLAttribute(458, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 15, 5, 1, 3,
                                      true, false, false, 911, "Stepper 2 Percent - Spare-O", -1, AttributeDataSourceType.Percentage, "%"));


            Attributes.Add(new MLAttribute(459, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 15, 6, 1, 3,
                                      true, false, false, 912, "Stepper 3 Percent - Spare-O", -1, AttributeDataSourceType.Percentage, "%"));


            Attributes.Add(new MLAttribute(462, SystemType.SCR1, 5399, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 15, 7, 1, 3,
                                      true, false, false, 1263, "Autofresh Vent Flow-O"));


            // Keys 500 to 556 read through 7, 8 and write through 7, 6, each with tenth argument
            // 1. The ninth arguments are positions 0 to 31, then 37 for key 776 and 43 to 45 for
            // keys 859 to 863 further down.
            Attributes.Add(new MLAttribute(500, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 0, 1, 3,
                                      true, false, false, 397, "Low Speed Evap Fan Output"));

            // For keys 500 to 531, each Write form's fifteenth argument is the Read form's plus 31
            // (397 becomes 428).
            Attributes.Add(new MLAttribute(500, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 0, 1, 3,
                                 true, false, false, 428, "Low Speed Evap Fan Output"));


            Attributes.Add(new MLAttribute(501, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 1, 1, 3,
                                      true, false, false, 398, "High Speed Evap Fan Output"));

            Attributes.Add(new MLAttribute(501, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 1, 1, 3,
                                      true, false, false, 429, "High Speed Evap Fan Output"));


            Attributes.Add(new MLAttribute(502, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 2, 1, 3,
                                      true, false, false, 399, "Condenser Fan Output"));

            Attributes.Add(new MLAttribute(502, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 2, 1, 3,
                                      true, false, false, 430, "Condenser Fan Output"));


            Attributes.Add(new MLAttribute(503, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 3, 1, 3,
                                      true, false, false, 400, "Compressor High / Single"));

            Attributes.Add(new MLAttribute(503, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 3, 1, 3,
                                      true, false, false, 431, "Compressor High / Single"));


            Attributes.Add(new MLAttribute(504, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 4, 1, 3,
                                      true, false, false, 401, "Electric Heat Output"));

            Attributes.Add(new MLAttribute(504, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 4, 1, 3,
                                      true, false, false, 432, "Electric Heat Output"));


            Attributes.Add(new MLAttribute(505, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 5, 1, 3,
                                      true, false, false, 402, "Unloader Output"));

            Attributes.Add(new MLAttribute(505, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 5, 1, 3,
                                      true, false, false, 433, "Unloader Output"));


            Attributes.Add(new MLAttribute(506, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 6, 1, 3,
                                      true, false, false, 403, "Compressor Low (No humid. Config.)"));

            Attributes.Add(new MLAttribute(506, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 6, 1, 3,
                                      true, false, false, 434, "Compressor Low (No humid. Config.)"));


            Attributes.Add(new MLAttribute(507, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 7, 1, 3,
                                      true, false, false, 404, "Compressor Shorting"));

            Attributes.Add(new MLAttribute(507, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 7, 1, 3,
                                      true, false, false, 435, "Compressor Shorting"));


            Attributes.Add(new MLAttribute(508, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 8, 1, 3,
                                      true, false, false, 405, "Defrost Relay"));

            Attributes.Add(new MLAttribute(508, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 8, 1, 3,
                                      true, false, false, 436, "Defrost Relay"));


            Attributes.Add(new MLAttribute(509, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 9, 1, 3,
                                      true, false, false, 406, "In-Range Relay (No humid. config.)"));

            Attributes.Add(new MLAttribute(509, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 9, 1, 3,
                                      true, false, false, 437, "In-Range Relay (No humid. config.)"));


            Attributes.Add(new MLAttribute(510, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 10, 1, 3,
                                      true, false, false, 407, "Suction Solenoid Valve"));

            Attributes.Add(new MLAttribute(510, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 10, 1, 3,
                                      true, false, false, 438, "Suction Solenoid Valve"));


            Attributes.Add(new MLAttribute(511, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 11, 1, 3,
                                      true, false, false, 408, "Quench Valve (No humid. config.)"));

            Attributes.Add(new MLAttribute(511, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 11, 1, 3,
                                      true, false, false, 439, "Quench Valve (No humid. config.)"));


            // Key 512 is absent and key 513 takes position 12, so the position count continues
            // without a hole.
            Attributes.Add(new MLAttribute(513, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 12, 1, 3,
                                      true, false, false, 409, "Evap High Efficiency"));

            Attributes.Add(new MLAttribute(513, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 12, 1, 3,
                                      true, false, false, 440, "Evap High Efficiency"));


            Attributes.Add(new MLAttribute(514, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 13, 1, 3,
                                      true, false, false, 410, "Alarm Relay"));

            Attributes.Add(new MLAttribute(514, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 13, 1, 3,
                                      true, false, false, 441, "Alarm Relay"));


            Attributes.Add(new MLAttribute(515, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 14, 1, 3,
                                      true, false, false, 411, "Status LED"));

            Attributes.Add(new MLAttribute(515, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 14, 1, 3,
                                      true, false, false, 442, "Status LED"));


            Attributes.Add(new MLAttribute(516, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 15, 1, 3,
                                      true, false, false, 412, "Battery Pack Switch"));

            Attributes.Add(new MLAttribute(516, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 15, 1, 3,
                                      true, false, false, 443, "Battery Pack Switch"));


            Attributes.Add(new MLAttribute(517, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 16, 1, 3,
                                      true, false, false, 413, "Battery Pack Discharge"));

            Attributes.Add(new MLAttribute(517, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 16, 1, 3,
                                      true, false, false, 444, "Battery Pack Discharge"));


            Attributes.Add(new MLAttribute(518, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 17, 1, 3,
                                      true, false, false, 414, "RTC Battery Switch"));

            Attributes.Add(new MLAttribute(518, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 17, 1, 3,
                                      true, false, false, 445, "RTC Battery Switch"));


            Attributes.Add(new MLAttribute(519, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 18, 1, 3,
                                      true, false, false, 415, "Humid. Supply Tank Heater Relay (Humid. config.)"));

            Attributes.Add(new MLAttribute(519, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 18, 1, 3,
                                      true, false, false, 446, "Humid. Supply Tank Heater Relay (Humid. config.)"));


            Attributes.Add(new MLAttribute(520, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 19, 1, 3,
                                      true, false, false, 416, "Humid. Pump Direction Relay (Humid. config.)"));

            Attributes.Add(new MLAttribute(520, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 19, 1, 3,
                                      true, false, false, 447, "Humid. Pump Direction Relay (Humid. config.)"));


            Attributes.Add(new MLAttribute(521, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 20, 1, 3,
                                      true, false, false, 417, "Humid. Pump/Atomizer Power Relay (Humid. config.)"));

            Attributes.Add(new MLAttribute(521, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 20, 1, 3,
                                      true, false, false, 448, "Humid. Pump/Atomizer Power Relay (Humid. config.)"));


            // Key 522 is absent and key 523 sits at 22. Position 21 is filled by key 537 (Cool
            // Relay), which is listed further down, out of key order.
            Attributes.Add(new MLAttribute(523, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 22, 1, 3,
                                      true, false, false, 419, "Display Blank"));

            Attributes.Add(new MLAttribute(523, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 22, 1, 3,
                                      true, false, false, 450, "Display Blank"));


            Attributes.Add(new MLAttribute(524, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 23, 1, 3,
                                      true, false, false, 420, "Economizer Circuit"));

            Attributes.Add(new MLAttribute(524, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 23, 1, 3,
                                      true, false, false, 451, "Economizer Circuit"));


            #region ** ADR *prior to Product release ASK ?? about thw Availability

            Attributes.Add(new MLAttribute(525, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 24, 1, 3,
                                      true, false, false, 421, "Controlled Atmosphere Enable Relay"));

            Attributes.Add(new MLAttribute(525, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 24, 1, 3,
                                      true, false, false, 452, "Controlled Atmosphere Enable Relay"));

            #endregion

            Attributes.Add(new MLAttribute(526, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 25, 1, 3,
                                      true, false, false, 422, "Compressor Phase Sequence ACB Enable Relay"));

            Attributes.Add(new MLAttribute(526, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 25, 1, 3,
                                      true, false, false, 453, "Compressor Phase Sequence ACB Enable Relay"));


            Attributes.Add(new MLAttribute(527, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 26, 1, 3,
                                      true, false, false, 423, "Oil Separator Drain Relay"));

            Attributes.Add(new MLAttribute(527, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 26, 1, 3,
                                      true, false, false, 454, "Oil Separator Drain Relay"));


            Attributes.Add(new MLAttribute(528, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 27, 1, 3,
                                      true, false, false, 424, "Spare Relay K1"));

            Attributes.Add(new MLAttribute(528, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 27, 1, 3,
                                      true, false, false, 455, "Spare Relay K1"));


            Attributes.Add(new MLAttribute(529, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 28, 1, 3,
                                      true, false, false, 425, "Spare Relay K2"));

            Attributes.Add(new MLAttribute(529, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 28, 1, 3,
                                      true, false, false, 456, "Spare Relay K2"));


            Attributes.Add(new MLAttribute(530, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 29, 1, 3,
                                      true, false, false, 426, "Spare Relay K11"));

            Attributes.Add(new MLAttribute(530, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 29, 1, 3,
                                      true, false, false, 457, "Spare Relay K11"));


            // Keys 531 and 538 share position 30 on both 7, 8 and 7, 6. Their ranges, 5304–5399
            // and 5301–5303, do not overlap, so every value from 5301 to 5399 falls under exactly
            // one of them.
            Attributes.Add(new MLAttribute(531, SystemType.SCR1, 5304, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 30, 1, 3,
                                      true, false, false, 427, "Compressor Enable Relay"));

            Attributes.Add(new MLAttribute(531, SystemType.SCR1, 5304, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 30, 1, 3,
                                      true, false, false, 458, "Compressor Enable Relay"));

           
            // Cool Relay fills position 21, between key 521 at 20 and key 523 at 22, and covers
            // the whole 5301–5399 range.
            Attributes.Add(new MLAttribute(537, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 21, 1, 3,
                                      true, false, false, 1176, "Cool Relay"));

            Attributes.Add(new MLAttribute(537, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 21, 1, 3,
                                      true, false, false, 1177, "Cool Relay"));

            //538-Group is specific to lower than SCR3 apps only.
            Attributes.Add(new MLAttribute(538, SystemType.SCR1, 5301, 5303, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 30, 1, 3,
                                      true, false, false, 1179, "Spare Relay K4"));

            // This is the Write form of key 538; its Read form sits just above it. Its fifteenth
            // argument, 1178, is lower than the Read form's 1179, the reverse of every other pair
            // in this group.
            Attributes.Add(new MLAttribute(538, SystemType.SCR1, 5301, 5303, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 30, 1, 3,
                                      true, false, false, 1178, "Spare Relay K4"));


            // Key 556 takes position 31 from 5314. It is the last position before the jump to 37
            // for key 776.
            Attributes.Add(new MLAttribute(556, SystemType.SCR1, 5314, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 31, 1, 3,
                                      true, false, false, 1254, "CO2 Calibration"));

            Attributes.Add(new MLAttribute(556, SystemType.SCR1, 5314, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 31, 1, 3,
                                      true, false, false, 1255, "CO2 Calibration"));


            // Keys 560 to 616 are the All entries on 7, 7. Each key is its base plus 60 (500
            // becomes 560, 556 becomes 616), and each keeps its base's ninth argument, as in the
            // 7, 3 group.
            Attributes.Add(new MLAttribute(560, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 0, 1, 3,
                                      true, false, false, 459, "Low Speed Evap Fan Output-O"));


            Attributes.Add(new MLAttribute(561, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 1, 1, 3,
                                      true, false, false, 460, "High Speed Evap Fan Output-O"));


            Attributes.Add(new MLAttribute(562, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 2, 1, 3,
                                      true, false, false, 461, "Condenser Fan Output-O"));


            Attributes.Add(new MLAttribute(563, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 3, 1, 3,
                                      true, false, false, 462, "Compressor High / Single-O"));


            Attributes.Add(new MLAttribute(564, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 4, 1, 3,
                                      true, false, false, 463, "Electric Heat Output-O"));


            Attributes.Add(new MLAttribute(565, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 5, 1, 3,
                                      true, false, false, 464, "Unloader Output-O"));


            Attributes.Add(new MLAttribute(566, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 6, 1, 3,
                                      true, false, false, 465, "Compressor Low (No humid. Config.)-O"));


            Attributes.Add(new MLAttribute(567, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 7, 1, 3,
                                      true, false, false, 466, "Compressor Shorting-O"));


            Attributes.Add(new MLAttribute(568, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 8, 1, 3,
                                      true, false, false, 467, "Defrost Relay-O"));


            Attributes.Add(new MLAttribute(569, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 9, 1, 3,
                                      true, false, false, 468, "In-Range Relay (No humid. config.)-O"));


            Attributes.Add(new MLAttribute(570, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 10, 1, 3,
                                      true, false, false, 469, "Suction Solenoid Valve-O"));


            Attributes.Add(new MLAttribute(571, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 11, 1, 3,
                                      true, false, false, 470, "Quench Valve (No humid. config.)-O"));

            Attributes.Add(new MLAttribute(573, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 12, 1, 3,
                                      true, false, false, 471, "Evap High Efficiency-O"));

            
            Attributes.Add(new MLAttribute(574, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 13, 1, 3,
                                      true, false, false, 472, "Alarm Relay-O"));


            Attributes.Add(new MLAttribute(575, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 14, 1, 3,
                                      true, false, false, 473, "Status LED-O"));


            Attributes.Add(new MLAttribute(576, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 15, 1, 3,
                                      true, false, false, 474, "Battery Pack Switch-O"));


            Attributes.Add(new MLAttribute(577, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 16, 1, 3,
                                      true, false, false, 475, "Battery Pack Discharge-O"));


            Attributes.Add(new MLAttribute(578, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 17, 1, 3,
                                      true, false, false, 476, "RTC Battery Switch-O"));


            Attributes.Add(new MLAttribute(579, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 18, 1, 3,
                                      true, false, false, 477, "Humid. Supply Tank Heater Relay (Humid. config.)-O"));


            Attributes.Add(new MLAttribute(580, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 19, 1, 3,
                                      true, false, false, 478, "Humid. Pump Direction Relay (Humid. config.)-O"));


            Attributes.Add(new MLAttribute(581, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 20, 1, 3,
                                      true, false, false, 479, "Humid. Pump/Atomizer Power Relay (Humid.cfg.)-O"));


            Attributes.Add(new MLAttribute(583, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 22, 1, 3,
                                      true, false, false, 481, "Display Blank-O"));


            Attributes.Add(new MLAttribute(584, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 23, 1, 3,
                                      true, false, false, 482, "Economizer Circuit-O"));
            #region ** ADR *prior to Product release ASK ?? about thw Availability
            Attributes.Add(new MLAttribute(585, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 24, 1, 3,
                                      true, false, false, 483, "Controlled Atmosphere Enable Relay-O"));
            #endregion

            Attributes.Add(new MLAttribute(586, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 25, 1, 3,
                                      true, false, false, 484, "Compressor Phase Sequence ACB Enable Relay-O"));


            Attributes.Add(new MLAttribute(587, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 26, 1, 3,
                                      true, false, false, 485, "Oil Separator Drain Relay-O"));


            Attributes.Add(new MLAttribute(588, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 27, 1, 3,
                                      true, false, false, 486, "Spare Relay K1-O"));


            Attributes.Add(new MLAttribute(589, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 28, 1, 3,
                                      true, false, false, 487, "Spare Relay K2-O"));

            Attributes.Add(new MLAttribute(590, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 29, 1, 3,
                                      true, false, false, 488, "Spare Relay K11-O"));

            // Key 591 at position 30 starts at 5304, and key 598 below shares position 30 for
            // 5301–5303. Their ranges split the span the same way keys 531 and 538 do.
            Attributes.Add(new MLAttribute(591, SystemType.SCR1, 5304, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 30, 1, 3,
                                      true, false, false, 489, "Compressor Enable Relay-O"));

            Attributes.Add(new MLAttribute(597, SystemType.SCR1, 5301, 5303, AttrAcs.All, AttrSRC.UCDR, 7, 7, 21, 1, 3,
                                     true, false, false, 1187, "Cool Relay - O"));


            // Key 598 has fifteenth argument 99, far below every neighbouring number in this
            // group.
            Attributes.Add(new MLAttribute(598, SystemType.SCR1, 5301, 5303, AttrAcs.All, AttrSRC.UCDR, 7, 7, 30, 1, 3,
                                     true, false, false, 99, "Spare Relay K4 - O"));

            Attributes.Add(new MLAttribute(616, SystemType.SCR1, 5314, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 31, 1, 3,
                                      true, false, false, 1256, "CO2 Calibration-O"));

            #region *2
            // Key 700 is the only entry on 18, 7. A second key 700 entry below differs in name,
            // source (CA) and range (3101–3199), so the two ranges do not overlap.
            Attributes.Add(new MLAttribute(700, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 18, 7, 0, 1, 3,
                                      false, false, false, 1210, "Override Enable Flag"));

            // TXV Boost Circuit takes position 37 on 7, 8, 7, 6 and 7, 7, and all three entries
            // start at 5321. Its All entry is key 777, one above its base rather than 60 above.
            Attributes.Add(new MLAttribute(776, SystemType.SCR1, 5321, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 37, 1, 3,
                                      true, false, false, 2411, "TXV Boost Circuit"));

            Attributes.Add(new MLAttribute(776, SystemType.SCR1, 5321, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 37, 1, 3,
                                      true, false, false, 2412, "TXV Boost Circuit"));

            Attributes.Add(new MLAttribute(777, SystemType.SCR1, 5321, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 37, 1, 3,
                                      true, false, false, 2413, "TXV Boost Circuit-O"));

            // From 5317, key 778 extends the 18, 2 fields at 23, which is key 111's 22 + 1.
            Attributes.Add(new MLAttribute(778, SystemType.SCR1, 5317, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 23, 1, 3,
                                    false, true, true, 2414, "ContParam.Air Flow Display Units"));

            // Key 779 starts at 5348, the same value where key 15 opens its single-value span. It
            // sits at 24 with tenth argument 2, so it ends at 26.
            Attributes.Add(new MLAttribute(779, SystemType.SCR1, 5348, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 24, 2, 8,
                                    false, true, false, 2416, "ContParam.Evaporator Fan Pulsing Temp", -1, AttributeDataSourceType.Temperature, "C"));

            // Key 780 starts at 5349, where key 15's last span begins, and sits at 24 + 2 = 26.
            Attributes.Add(new MLAttribute(780, SystemType.SCR1, 5349, 5399, AttrAcs.All, AttrSRC.None, 18, 2, 26, 1, 3,
                                    false, true, true, 2420, "ContParam.Durian Low Speed Evap Pulldown Flag"));
            #endregion


            #region ** ADR as per UCDR 3.0
            #region *5 Controller Config Word 6,7 & Config DB Identifier, Custom Cgf. are not very clearly defined. FSDR -5307 to 5399 Controller Config. All Words
            // Keys 855 and 856 start at 5355, where key 8's last span begins, and sit at 10 and 12
            // after key 13's 8 + 2. Together they bring that span's end to 14.
            Attributes.Add(new MLAttribute(855, SystemType.SCR1, 5355, 5399, AttrAcs.All, AttrSRC.None, 18, 5, 10, 2, 4,
                                             false, false, false, 3679, "Controller Config Word 6"));

            Attributes.Add(new MLAttribute(856, SystemType.SCR1, 5355, 5399, AttrAcs.All, AttrSRC.None, 18, 5, 12, 2, 4,
                                    false, false, false, 3681, "Controller Config Word 7"));

            // Key 857 is the only entry on 18, 19. It pairs tenth argument 8 with eleventh 11,
            // like the serial-number entries in the 5, 1 group.
            Attributes.Add(new MLAttribute(857, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 18, 19, 0, 8, 11,
                                    false, false, false, 3683, "Configuration DB Identifier"));

            // Key 858 is read-only on 18, 14 at position 14, with tenth and eleventh arguments
            // both 1. No other entry uses 18, 14.
            Attributes.Add(new MLAttribute(858, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.None, 18, 14, 14, 1, 1,
                                    false, false, false, 5296, "Custom Config Identifier"));
            #endregion


            #region *1 (Done) CA not defined, thus 4 Updated
            // This is the only entry with source CA and the only one whose range, 3101–3199, lies
            // outside 5301–5399. It uses the 4, 6 pair, and with All access one argument set
            // serves both reading and writing.
            Attributes.Add(new MLAttribute(700, SystemType.SCR1, 3101, 3199, AttrAcs.All, AttrSRC.CA, 4, 6, 0, 1, 3,
                                     false, false, false, 1211, "CA"));
            #endregion

            #region *4 (Check) 5301-5399 service_option_feat
            // Keys 859, 861 and 863 take positions 43, 44 and 45 on 7, 8 and 7, 6. Each All entry
            // (keys 860, 862 and 864) is its base plus one and keeps the same position on 7, 7.
            Attributes.Add(new MLAttribute(859, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 43, 1, 3,
                                    true, false, false, 5301, "Scrubber"));

            Attributes.Add(new MLAttribute(859, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 43, 1, 3,
                                    true, false, false, 5302, "Scrubber"));

            Attributes.Add(new MLAttribute(860, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 43, 1, 3,
                                    true, false, false, 5303, "Scrubber-O"));

            Attributes.Add(new MLAttribute(861, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 44, 1, 3,
                                    true, false, false, 5304, "Fresh Air Vent Solenoid"));

            Attributes.Add(new MLAttribute(861, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 44, 1, 3,
                                    true, false, false, 5305, "Fresh Air Vent Solenoid"));

            Attributes.Add(new MLAttribute(862, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 44, 1, 3,
                                    true, false, false, 5306, "Fresh Air Vent Solenoid-O"));

            Attributes.Add(new MLAttribute(863, SystemType.SCR1, 5301, 5399, AttrAcs.Read, AttrSRC.UCDR, 7, 8, 45, 1, 3,
                                    true, false, false, 5307, "O2/UVPS Switch Control"));

            Attributes.Add(new MLAttribute(863, SystemType.SCR1, 5301, 5399, AttrAcs.Write, AttrSRC.UCDR, 7, 6, 45, 1, 3,
                                    true, false, false, 5308, "O2/UVPS Switch Control"));

            Attributes.Add(new MLAttribute(864, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.UCDR, 7, 7, 45, 1, 3,
                                    true, false, false, 5309, "O2/UVPS Switch Control-O"));
            #endregion



            #region ** ADR as per UCDR 3.0
            #region *1 (Confirmed Unknown) Not very clear how this to be actuted out
            // Key 872 shares the 7, 1 pair with the Read forms of keys 320 to 340 but sits at
            // position 22, past their last position, 19. It has source None with the twelfth flag
            // set and has no Write or All partner.
            Attributes.Add(new MLAttribute(872, SystemType.SCR1, 5301, 5399, AttrAcs.All, AttrSRC.None, 7, 1, 22, 1, 1,
                               true, false, false, 5299, "XF Scrubber count"));
            #endregion

            #endregion
            #endregion
            #endregion

        }
        #endregion

    }
}
