using System;

namespace DravoVio.Common
{
    /// <summary>
    /// Field sizes and protocol offsets. Most are static fields rather than constants, so they can
    /// be changed at run time.
    /// </summary>
    public class Constants
    {
        #region delimiters
        public const string DELIMITER_QQQZZ = "QQQZZ";
        #endregion delimiters


            #region common
            public static UInt16 MAX_CONTID_LENGTH = 11;			// Identification Number "LIICONTINFO" data
            public static UInt16 MAX_DCSERIAL_LENGTH = 8;			// Identification Number "LIICONTSERIALNUM" data
            public static UInt16 MAX_CONTSERIAL_LENGTH = 8;										// Serial Number "LIICONTINFO" data
            public static UInt16 MAX_CASERIAL_LENGTH = 8;											// CA Serial Number "LIICONTINFO" data

            // Block sizes from controller
            public static UInt16 TABLE13_BLK1_SIZE = 53;									// Container and serial Number
            public static UInt16 TABLE13_BLK2_SIZE = 4;										// User Interface
            public static UInt16 TABLE13_BLK3_SIZE = 15;									// Real-time Clock
            public static UInt16 TABLE13_BLK4_SIZE = 53;									// Container and serial Number
            public static UInt16 TABLE13_BLK5_SIZE = 16;									// Display Update Rate

            #endregion common
            #region offlineConstants
            public const byte SUPPLYRET_LOWRES_RAWID = 1; // matches the strings collection
            public const byte USDA_LOWRES_RAWID = 3; // matches the strings collection

            /// <summary>
            /// Total recovery records are stored only in the first block.
            /// </summary>
            public static UInt16 RAWOFF2_RECNUM = 2;		// Total recovery records are written in 1st block only
            
            #endregion offlineConstants
            #region OnlineConstants
            public static int SENSORDATA_PSEUDO_EVENTID = 100;

            public const ushort NUM_PROBES_IN_T5B5 = 6;

            /// <summary>
            /// Example: an event with 2 params takes 4 plus 2 bytes.
            /// </summary>
            public static int EVENTDATA_OVERHEAD = 4;	// Event ID + Number of Params + Param List + Event States
            public static int FIXED_PORTION_SIZE = 11;	// 1 Event Raw Data Length,
                                                                        //	2 Event ID +
                                                                        //	1 Number of Params +
                                                                        //	5 Params (non-configurable & unused) 

           
            #endregion OnlineConstants
    }
}
