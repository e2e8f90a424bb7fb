/*
 * Keeps static state about the connected unit and maps software version numbers to system types,
 * and TableBlock is a plain record of table, block and length. In CommonData, the setters for
 * connection states, software revisions and the communication message store the value and then
 * raise static events with a null sender, so subscribers hear of each assignment. The
 * DatacorderSoftwareRev setter rejects revisions that fail IsSWVersionValid and derives SysType
 * from the revision and the IsML3Platform and IsML5Platform flags, so those flags must be set
 * first. GetVerToSysTypeAndRel classifies a version and component into a system type and a status,
 * and for old-style releases it also checks the SystemTypeInfo release table through
 * GetMaxrelSupported.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.NetworkInformation;

namespace DravoVio.Common
{
    /// <summary>
    /// This class holds the packet header details
    /// </summary>
    public class TableBlock
    {
        /// <summary>
        /// Get/Set the table no
        /// </summary>
        public int TableNumber { get; set; }
        /// <summary>
        /// Get/Set the block no
        /// </summary>
        public int BlockNumber { get; set; }
        /// <summary>
        /// Get/Set the table length
        /// </summary>
        public int Length { get; set; }
    }
    /// <summary>
    /// Every member is static, so one copy of this state serves the whole process.
    /// </summary>
    public class CommonData
    {
        /// <summary>
        /// The app version that the monitor's log file header prints as Version.Revision.Build.
        /// </summary>
        public class VersionInfo { public int Version, Revision, Build; }
        /// <summary>
        /// The fields start at 0, so the version reads 0.0.0 until something assigns them.
        /// </summary>
        public static VersionInfo DisplayVersion = new VersionInfo();

        public const string SPACING = "        ";			// UI spacing between Date/time fields in Event/Parameter Tab
        public const string PreTripEventSPACING = "      ";	// UI spacing between Date/time fields in PreTrip Tab (Note. different from Event/Parameter)
        public const string EventSPACING = "      ";		// UI spacing between Date/time fields in Event/Parameter Tab
        public const string SENSORDATA = "  ";				// UI spacing between Date/time fields in Sensor data portion
        public const string SENSORFORMATSPACING = "                   ";			// UI spacing for display of General Data, Sensor data & PCLT data
        public static string CurrentDCXFile;
        private static ConnectionState _connectionState;
        private static ConnectionState _cACTRLConnectionState;
        private static int _controllerSoftwareRev;
        private static string _comunicationMessage;
        private static int _caControllerSoftwareRev;
        public const int EVENT_MESSAGES_ID = -100;
        public const int OFF_EVENT_MESSAGES_ID = -101;
        private static SystemType _sysType;
        private static bool _isSystemTypeModified;
        private static CultureInfo _culture = null;
        /// <summary>
        /// Nullable, and null until a test revision is stored.
        /// </summary>
        private static int? _datacorderTestSoftwareRev = null;
        /// <summary>
        /// Read by GetVerToSysTypeAndRel: when it is ML5Scroll, versions 9200 to 9299 are classed
        /// as ML5Scroll instead of as an ML2 datacorder.
        /// </summary>
        public static SystemType DCXSysType;

        public static bool IsGridCustom = false;
        public static string findString = string.Empty;
        public static int searchCount = 0;
        public static bool _isuserscale = false;
        /// <summary>
        /// Both platform flags steer the DatacorderSoftwareRev setter, so set them before assigning
        /// a revision; they default to false, which selects the ML2i mapping.
        /// </summary>
        public static bool IsML3Platform { get; set; } = false;
        public static bool IsML5Platform { get; set; } = false;
        public enum enuComponents : int
        {
            COMP_DC = 0,
            COMP_CONT = 1,
            COMP_CA = 2,
        }

        /// <summary>
        /// store and access the current culture
        /// </summary>
        public static CultureInfo CurrentCulture
        {
            get
            {
                return _culture;
            }
            set
            {
                _culture = value;
            }
        }

        public static SystemType SysType
        {
            get
            {
                return _sysType;
            }
            // Assigns only when the value differs and raises no event; SystemTypeChanged fires
            // only through an explicit OnSystemTypeChanged call.
            set
            {
                if (_sysType != value)
                {
                    _sysType = value;
                }
            }
        }

        /// <summary>
        /// Plain flag; the SysType setter does not touch it, so callers must set it themselves.
        /// </summary>
        public static bool IsSystemTypeModified
        {
            get
            {
                return _isSystemTypeModified;
            }
            set
            {
                _isSystemTypeModified = value;
            }
        }

        /// <summary>
        /// Datacorder controller software revision detected on an online unit
        /// </summary>
        public static int? DatacorderTestSoftwareRev
        {
            get
            {
                return _datacorderTestSoftwareRev;
            }
            set
            {
                _datacorderTestSoftwareRev = value;
            }
        }

        /// <summary>
        /// Datacorder controller software revision detected on an online unit
        /// </summary>
        public static int DatacorderSoftwareRev
        {
            get
            {
                return _controllerSoftwareRev;
            }
            set
            {
                // Invalid revisions are dropped silently, leaving the stored revision and SysType
                // unchanged and raising neither event; for example 6300 fails IsSWVersionValid and
                // changes nothing.
                if (IsSWVersionValid(value))
                {
                    _controllerSoftwareRev = value;
                    

                    // ML3 path: it starts from ML3Recip and refines by range, so 5350 gives
                    // ML3Scroll, 5750 gives ML3Janus, and a 9xxx test revision stays ML3Recip.
                    if (IsML3Platform)
                    {
                        SysType = SystemType.ML3Recip;
                        if (DatacorderSoftwareRev >= 5100 && DatacorderSoftwareRev <= 5199)
                        {
                            SysType = SystemType.ML3Recip;
                        }
                        else if (DatacorderSoftwareRev >= 5300 && DatacorderSoftwareRev <= 5399)
                        {
                            SysType = SystemType.ML3Scroll;
                        }
                        else if (DatacorderSoftwareRev >= 5700 && DatacorderSoftwareRev <= 5799)
                        {
                            SysType = SystemType.ML3Janus;
                        }
                    }
                    //ML5 platform
                    if (IsML5Platform)
                    {
                        // Runs after the ML3 block, so with both flags set an ML5 range overrides
                        // the ML3 result; outside 6301 to 6399 and 6701 to 6799, SysType keeps
                        // whatever it held before.
                        if (DatacorderSoftwareRev >= 6301 && DatacorderSoftwareRev <= 6399)
                        {
                            SysType = SystemType.ML5Scroll;
                        }
                        else if (DatacorderSoftwareRev >= 6701 && DatacorderSoftwareRev <= 6799)
                        {
                            SysType = SystemType.ML5Janus;
                        }
                    }
                    else if (!IsML3Platform)
                    {
                        // Reached only when neither flag is set: it defaults to ML2iRecip and
                        // switches to ML2iScroll for 5300 to 5399.
                        SysType = SystemType.ML2iRecip;
                        if (DatacorderSoftwareRev >= 5100 && DatacorderSoftwareRev <= 5199)
                        {
                            SysType = SystemType.ML2iRecip;
                        }
                        else if (DatacorderSoftwareRev >= 5300 && DatacorderSoftwareRev <= 5399)
                        {
                            SysType = SystemType.ML2iScroll;
                        }
                        else if (DatacorderSoftwareRev >= 1200 && DatacorderSoftwareRev <= 1299)
                        {
                            SysType = SystemType.ML2;
                        }
                    }
                    // Both version events fire with the same decimal text, such as "5350", after
                    // every valid assignment, even when the revision is unchanged.
                    OnControllerSofwareVersionChanged(DatacorderSoftwareRev.ToString());
                    OnDatacorderSofwareVersionChanged(DatacorderSoftwareRev.ToString());
                }
            }
        }

        /// <summary>
        /// Accepts 9000 to 9999, 5100 to 5199, 5300 to 5399, 5700 to 5799, 6301 to 6399 and
        /// 6701 to 6799.
        /// </summary>
        public static bool IsSWVersionValid(int verNo)
        {
            // Bounds are inclusive: 5199 passes and 5200 fails, and 6300 and 6700 fail because
            // those ranges start at 6301 and 6701.
            if (verNo >= 9000 && verNo <= 9999)
            {
                return true;
            }
            if (verNo >= 5100 && verNo <= 5199)
            {
                return true;
            }
            if (verNo >= 5300 && verNo <= 5399)
            {
                return true;
            }
            if (verNo >= 5700 && verNo <= 5799)
            {
                return true;
            }
            if (verNo >= 6301 && verNo <= 6399)
            {
                return true;
            }
            if (verNo >= 6701 && verNo <= 6799)
            {
                return true;
            }
            return false;
        }

        public static CommunicationType CommType { get; set; }

        public static string CommChannel { get; set; }

        /// <summary>
        /// Static events keep their subscribers reachable for the process lifetime unless the
        /// subscribers unsubscribe.
        /// </summary>
        public static event EventHandler<ControllerConnectionStateEventArgs> ControllerConnectionStateChanged;
        public static event EventHandler<DatacorderConnectionStateEventArgs> DatacorderConnectionStateChanged;
        public static event EventHandler<CAControllerConnectionStateEventArgs> CAControllerConnectionStateChanged;

        public static event EventHandler<ControllerSofwareVersionChangeEventArgs> ControllerSofwareVersionChanged;
        public static event EventHandler<DatacorderSofwareVersionChangeEventArgs> DatacorderSofwareVersionChanged;
        public static event EventHandler<CAControllerSofwareVersionChangeEventArgs> CAControllerSofwareVersionChanged;
        public static event EventHandler<CommunicationMessageChangeEventArgs> CommunicationMessageChanged;
        public static event EventHandler<SystemTypeChangeEventArgs> SystemTypeChanged;


        /// <summary>
        /// Unit connection State
        /// </summary>
        public static ConnectionState ConnState
        {
            get
            {
                return _connectionState;
            }
            set
            {
                // Every assignment raises the controller event and then the datacorder event with
                // the same state, even when the value is unchanged.
                _connectionState = value;
                OnControllerConnectionStateChanged(value);
                OnDatacorderConnectionStateChanged(value);

            }
        }

        /// <summary>
        /// CA controller Connection State
        /// </summary>
        public static ConnectionState CACTRLConnState
        {
            get
            {
                return _cACTRLConnectionState;
            }
            set
            {
                // Raises only the CA controller event.
                _cACTRLConnectionState = value;
                OnCAControllerConnectionStateChanged(value);
            }
        }

        /// <summary>
        /// CA controller software revision
        /// </summary>
        public static int CAControllerSoftwareRev
        {
            get
            {
                return _caControllerSoftwareRev;
            }
            set
            {
                // Unlike DatacorderSoftwareRev, there is no range check: any value is stored and
                // announced as its decimal string.
                _caControllerSoftwareRev = value;
                OnCAControllerSofwareVersionChanged(value.ToString());
            }
        }

        /// <summary>
        /// Communication Message
        /// </summary>
        public static string CommunicationMessage
        {
            get
            {
                return _comunicationMessage;
            }
            set
            {
                // Raises on every assignment, including null or a repeated message.
                _comunicationMessage = value;
                OnCommunicationMessageChanged(value);

            }
        }




        //Events public
        public static void OnControllerConnectionStateChanged(ConnectionState connectionState)
        {
            // The On... methods raise their event with a null sender because the class is static,
            // and they do nothing when no handler is attached.
            if (ControllerConnectionStateChanged != null)
            {
                ControllerConnectionStateChanged(null, new ControllerConnectionStateEventArgs(connectionState));
            }
        }

        public static void OnDatacorderConnectionStateChanged(ConnectionState connectionState)
        {
            if (DatacorderConnectionStateChanged != null)
            {
                DatacorderConnectionStateChanged(null, new DatacorderConnectionStateEventArgs(connectionState));
            }
        }

        public static void OnControllerSofwareVersionChanged(string softwareversion)
        {
            if (ControllerSofwareVersionChanged != null)
            {
                ControllerSofwareVersionChanged(null, new ControllerSofwareVersionChangeEventArgs(softwareversion));
            }
        }

        public static void OnDatacorderSofwareVersionChanged(string softwareversion)
        {
            if (DatacorderSofwareVersionChanged != null)
            {
                DatacorderSofwareVersionChanged(null, new DatacorderSofwareVersionChangeEventArgs(softwareversion));
            }
        }

        /// <summary>
        /// Sets the communicationmessage property
        /// </summary>
        /// <param name="message">Message to be displayed in TabPage comment</param>
        public static void OnCommunicationMessageChanged(string message)
        {
            if (CommunicationMessageChanged != null)
            {
                CommunicationMessageChanged(null, new CommunicationMessageChangeEventArgs(message));
            }
        }

        public static void OnCAControllerConnectionStateChanged(ConnectionState connectionState)
        {
            if (CAControllerConnectionStateChanged != null)
            {
                CAControllerConnectionStateChanged(null, new CAControllerConnectionStateEventArgs(connectionState));
            }
        }

        public static void OnCAControllerSofwareVersionChanged(string cacontsoftwareversion)
        {
            if (CAControllerSofwareVersionChanged != null)
            {
                CAControllerSofwareVersionChanged(null, new CAControllerSofwareVersionChangeEventArgs(cacontsoftwareversion));
            }
        }

        /// <summary>
        /// The only path in this class that raises SystemTypeChanged.
        /// </summary>
        public static void OnSystemTypeChanged(SystemType sysType)
        {
            if (SystemTypeChanged != null)
            {
                SystemTypeChanged(null, new SystemTypeChangeEventArgs(sysType));
            }
        }

        /// <summary>
        /// Maps a raw system type code: 0 gives ML1, 5 to 7 the ML2 family, and 10 to 14 the ML3
        /// and ML5 types; 1 to 3 and every unlisted code, such as 4, 8 or 15, give SYSNONE.
        /// </summary>
        public static SystemType GetSystemType(int value)
        {
            SystemType st = SystemType.SYSNONE;
            switch (value)
            {
                case 0: //System is ML1 or ML2
                    st = SystemType.ML1;
                    break;
                case 1: // Unused
                    st = SystemType.SYSNONE;
                    break;
                case 2: // Unused
                    st = SystemType.SYSNONE;
                    break;
                case 3: // Unused
                    st = SystemType.SYSNONE;
                    break;
                case 5:// System is ML2i 
                    st = SystemType.ML2iRecip;
                    break;
                case 6:// System is ML2i 
                    st = SystemType.ML2iScroll;
                    break;
                case 7: // System is ML2 
                    st = SystemType.ML2;
                    break;
                case 10://System is ML3 
                    st = SystemType.ML3Recip;
                    break;
                case 11://System is ML3 
                    st = SystemType.ML3Scroll;
                    break;
                case 12://System is ML3 
                    st = SystemType.ML3Janus;
                    break;
                case 13://System is ML5 
                    st = SystemType.ML5Scroll;
                    break;
                case 14://System is ML5 
                    st = SystemType.ML5Janus;
                    break;
            }
            return st;
        }

        /// <summary>
        /// Classifies Version for component CompIn and returns a status, writing the system type
        /// into bySysType. Versions above 9000 that match a range and the component return
        /// TEST_RELEASE with no release-table check. Lower versions return MSG_SUCCESS,
        /// REL_NO_SUPPORT or SYSTYPE_NOT_FOUND, and only MSG_SUCCESS copies Version into Release.
        /// </summary>
        public static  StatusCodes GetVerToSysTypeAndRel (AttrSRC CompIn, int Version, ref SystemType bySysType, ref int Release) 
        { 
          StatusCodes wSuccess = StatusCodes.SYSTYPE_NOT_FOUND;     // Assume failure 
          int ComponentIn = 0; 
          bool IgnoreComponent = false;

          // Strictly greater, so 9000 itself takes the old-style path, matches no range there and
          // returns SYSTYPE_NOT_FOUND.
          if (Version > 9000)       // new version format 
          { 
              
            if ((Version >= 9100) && (Version < 9200)) 
            { 
              // 9100 to 9199 are fixed to the controller component, so a CompIn other than
              // COMP_CONT fails the component check below.
              bySysType = SystemType.ML2; 
              ComponentIn = Convert.ToInt32(MLComponents.COMP_CONT); 
            } 
            else if ((Version >= 9200) && (Version < 9300) && (DCXSysType != SystemType.ML5Scroll)) 
            { 
              // The DCXSysType test lets 9200 to 9299 fall through to the ML5Scroll branch below
              // when DCXSysType is ML5Scroll; 9250 then gives ML5Scroll with any CompIn.
              bySysType = SystemType.ML2; 
              ComponentIn = Convert.ToInt32(MLComponents.COMP_DC); 
            } 
            else if ((Version >= 9300) && (Version < 9400)) 
            { 
                // The CA range leaves bySysType as the caller passed it.
                ComponentIn = Convert.ToInt32(MLComponents.COMP_CA); 
            } 
            else if (Version >= 9500 && Version < 9600) 
            { 
              // Parity picks the type: 9502 gives ML2iRecip and 9503 gives ML2iScroll. ComponentIn
              // is copied from CompIn, so the component check always passes here.
              if ((Version % 2) == 0) // CTRL = even, DC = odd 
              { 
                 ComponentIn = Convert.ToInt32(CompIn); 
                 bySysType = SystemType.ML2iRecip; 
              } 
              else 
              { 
                 ComponentIn = Convert.ToInt32(CompIn); 
                 bySysType = SystemType.ML2iScroll; 
              } 
            } 
            else if  ((Version >= 9600 && Version < 9700) || 
                      (Version >= 9200 && Version < 9300)) 
            { 
                bySysType = SystemType.ML5Scroll; 
                // IgnoreComponent skips the component check, so any CompIn is accepted for these
                // ML5 test versions.
                IgnoreComponent = true;
            } 
            else if (Version >= 9800 && Version < 9900) 
            { 
                bySysType = SystemType.ML5Janus;
                IgnoreComponent = true;
            } 
            else if (Version >= 9700 && Version < 9800) 
            { 
              ComponentIn = Convert.ToInt32(CompIn); 
              bySysType = SystemType.ML3Janus; 
            } 
            else 
            { // Failed to Match new Style Version 
              // Unmatched new-style versions, such as 9050, 9450 or 9950, return REL_NO_SUPPORT
              // and leave bySysType untouched.
              wSuccess = StatusCodes.REL_NO_SUPPORT; 
              return wSuccess; 
            } 
            // Check that the Suplimentary Version matches the system type passed in 
            if (((int)CompIn != ComponentIn) && !IgnoreComponent) 
            { 
              // On a component mismatch the type is reset to SYSNONE. On a match the status
              // becomes TEST_RELEASE and Release is left untouched.
              bySysType = SystemType.SYSNONE; 
              wSuccess = StatusCodes.SYSTYPE_NOT_FOUND; 
              return wSuccess; 
            } 
            else 
              // New style versions are test releases only 
              wSuccess = StatusCodes.TEST_RELEASE; 
          } 
          else 
          {
            // Else the version is an old style release, its value will determine the system types 
             
            if ((Version >= 5700) && (Version <= 5799)) 
            { 
              // The old-style ranges differ at their start: 5700 and 6700 are included, but 5300,
              // 5100, 2101, 1201, 3100 and 6300 fall outside every range and return
              // SYSTYPE_NOT_FOUND.
              ComponentIn = Convert.ToInt32(CompIn); 
              bySysType = SystemType.ML3Janus; 
            } 
            else if ((Version >= 6301) && (Version <= 6399)) 
            { 
                ComponentIn = Convert.ToInt32(CompIn);
                bySysType = SystemType.ML5Scroll;
            } 
            else if ((Version >= 6700) && (Version <= 6799)) 
            { 
              ComponentIn = Convert.ToInt32(CompIn); 
              bySysType = SystemType.ML5Janus; 
            } 
            else if ((Version >= 5301) && (Version <= 5399)) 
            { 
              ComponentIn = Convert.ToInt32(CompIn); 
              bySysType = SystemType.ML2iScroll; 
            } 
            else if ((Version >= 5101) && (Version <= 5199)) 
            { 
              ComponentIn = Convert.ToInt32(CompIn); 
              bySysType = SystemType.ML2iRecip; 
            } 
            else if ((Version >= 2102) && (Version <= 2199)) 
            { 
              // The ML2 ranges fix the component, so CompIn must be COMP_DC for 2102 to 2199 and
              // COMP_CONT for 1202 to 1299.
              bySysType = SystemType.ML2; 
              ComponentIn = Convert.ToInt32(MLComponents.COMP_DC); 
            } 
            else if ((Version >= 1202) && (Version <= 1299)) 
            { 
              bySysType = SystemType.ML2; 
              ComponentIn = Convert.ToInt32(MLComponents.COMP_CONT); 
            } 
            else if ((Version >= 3101) && (Version <= 3199)) 
            { 
                // As in the new-style CA range, bySysType is not set, so the release check below
                // uses the caller's incoming value.
                ComponentIn = Convert.ToInt32(MLComponents.COMP_CA); 
            } 
            else if ((Version >= 0) && (Version <= 999)) 
            { 
              ComponentIn = Convert.ToInt32(CompIn); 
              bySysType = SystemType.ML1; 
            } 
            else 
            { 
              // Negative versions and gaps such as 1000 to 1201 end here.
              bySysType = SystemType.SYSNONE; 
              wSuccess = StatusCodes.SYSTYPE_NOT_FOUND; 
              return wSuccess; 
            } 
            // Check that the Suplimentary Version matches the system type passed in 
            if (((int)CompIn != ComponentIn) && !IgnoreComponent) 
            { 
              bySysType = SystemType.SYSNONE; 
              wSuccess = StatusCodes.SYSTYPE_NOT_FOUND; 
              return wSuccess; 
            } 
            else 
              wSuccess = StatusCodes.MSG_SUCCESS; 

            // Range-checks the release against the system type's table; for example, 5150 with
            // ML2iRecip and COMP_CONT passes only if the CTRL range covers it, and then Release
            // becomes 5150.
            if (GetMaxrelSupported(Convert.ToByte(bySysType), (MLComponents)ComponentIn, Convert.ToUInt16(Version)) == false) 
            { 
              wSuccess = StatusCodes.REL_NO_SUPPORT; 
            } 
            else 
              //If maxrel is supported, assign the version no to release 
              Release = Version; 
          } 
          return wSuccess; 
        }

        /// <summary>
        /// Returns whether ReleaseNo lies inclusively between the first and last supported release
        /// for the given component, in the first table entry whose type matches systemType. It
        /// returns true when no entry matches or when the component is none of the three.
        /// </summary>
        public static bool GetMaxrelSupported(int systemType, MLComponents component, UInt16 ReleaseNo)
        {
            bool isMaxRelSupported = true;
            SystemType sType = (SystemType)systemType;

            if (SystemTypeInfo.SystemTypes == null)
            {
                // Builds the table on first use, so callers need not initialize it beforehand.
                SystemTypeInfo.InitializeSystemTypeInfo();
            }

            SystemTypeDetails systType = SystemTypeInfo.SystemTypes.Find(item => item.SysType == sType);
            if (systType != null)
            {
                switch (component)
                {
                    case MLComponents.COMP_CONT:
                        // Example: with a CTRL range of 5101 to 5150, release 5150 passes and 5151
                        // fails.
                        isMaxRelSupported = (systType.CTRL.FirstSuppRel <= ReleaseNo
                                              && ReleaseNo <= systType.CTRL.LastSuppRel);
                        break;
                    case MLComponents.COMP_DC:
                        isMaxRelSupported = (systType.DC.FirstSuppRel <= ReleaseNo
                                            && ReleaseNo <= systType.DC.LastSuppRel);
                        break;
                    case MLComponents.COMP_CA:
                        isMaxRelSupported = (systType.CA.FirstSuppRel <= ReleaseNo
                                          && ReleaseNo <= systType.CA.LastSuppRel);
                        break;
                }
            }

            return isMaxRelSupported;
        }
    }
}
