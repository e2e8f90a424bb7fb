using System.Collections.Generic;

namespace DravoVio.Common
{
    /// <summary>
    /// Statically configured list of the Systems supported in the ML2 App and their basic memory locations for the basic diagnostic and control codes
    /// The memory locations include the address at which the mapping for such codes are typically defined and the valid/ suppoted release range for the mapping
    /// </summary>
    public class SystemTypeInfo
    {
        #region Private Fields
        // List of supported systems
        private static List<SystemTypeDetails> _systemTypes;
        #endregion

        #region Public Properties
        /// <summary>
        /// Stays null until InitializeSystemTypeInfo has run, so callers must initialise first.
        /// </summary>
        public static List<SystemTypeDetails> SystemTypes
        {
            get
            {
                return _systemTypes;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Initializing the Static list of supported systems and the initial memory locations for the diagnostic and control codes
        /// </summary>
        public static void InitializeSystemTypeInfo()
        {
            // A new list is built on every call, so calling this again discards the old entries
            // instead of adding duplicates.
            _systemTypes = new List<SystemTypeDetails>();
            // ML1 gives the 0-999 range at address 0 for DC and controls, meaning no mapping is
            // read; its CA range is 0-0.
            _systemTypes.Add(new SystemTypeDetails(0,"ML1", 
                0, 0, 999, // No mapping for DC supported from 000 to 999
                0, 0, 999, // No mapping for Conts supported from 000 to 999
                0, 0, 0, 10)); // No mapping for CA supported - platform 10 for ML1 unused

            // Scroll and non-scroll variants share the platform id but have separate release
            // bands, e.g. 510-519.9 and 530-539.9, so the release range can tell them apart where
            // the platform id alone cannot.
            _systemTypes.Add(new SystemTypeDetails(5, "ML2i", 
                48, 5101, 5199, // DC mapping supported from 510 to 519.9 (mapping usually at address 48 - ctrl code/ mapping file REV 5101+)
                48, 5101, 5199, // Conts mapping supported from 510 to 519.9 (mapping usually at address 48 - ctrl code/ mapping file REV 5101+)
                40, 3101, 3115, // CA mapping supported from 310 to 311.5 (mapping usually at location 40 - Changeout REV/ Mapping file REV 3101+)
                10)); // Platform id for ML2i is 0x0A

            _systemTypes.Add(new SystemTypeDetails(6, "ML2i-Scroll", 
               48, 5301, 5399, // DC mapping supported from 530 to 539.9 (mapping usually at address 48 - ctrl code/ mapping file REV 5301+)
               48, 5301, 5399, // Conts mapping supported from 530 to 539.9 (mapping usually at address 48 - ctrl code/ mapping file REV 5301+)
               40, 3101, 3115, // CA mapping supported from 310 to 311.5 (mapping usually at location 40 - Changeout REV/ Mapping file REV 3101+)
               10)); // Platform id for ML2i is 0x0A

            // ML2 is the only entry whose control codes sit at address 36 with their own release
            // band, 1202-1207, which is separate from its DC band.
            _systemTypes.Add(new SystemTypeDetails(7, "ML2",
                48, 2102, 2104, // DC mapping supported from 210.2 to 210.4 (mapping usually at address 48 - ctrl code/ mapping file REV 2102+)
                36, 1202, 1207, // Conts mapping supported from 120.2 to 120.7 (mapping usually at address 36 - ctrl code/ mapping file REV 1202+)
                40, 3101, 3107, // CA mapping supported from 310.1 to 310.7 (mapping usually at location 40 - Changeout REV/ Mapping file REV 3101+)
               10)); // Platform id for ML2 is 0x0A

            // ML3 uses the same addresses and ranges as ML2i and differs only in platform id 110
            // (0x6E).
            _systemTypes.Add(new SystemTypeDetails(10, "ML3",
                48, 5101, 5199, // DC mapping supported from 510 to 519.9 (mapping usually at address 48 - ctrl code/ mapping file REV 5101+)
                48, 5101, 5199, // Conts mapping supported from 510 to 519.9 (mapping usually at address 48 - ctrl code/ mapping file REV 5101+)
                40, 3101, 3115, // CA mapping supported from 310 to 311.5 (mapping usually at location 40 - Changeout REV/ Mapping file REV 3101+)
                110)); // Platform id for ML3 is 0x6E

            _systemTypes.Add(new SystemTypeDetails(11, "ML3-Scroll",
               48, 5301, 5399, // DC mapping supported from 530 to 539.9 (mapping usually at address 48 - ctrl code/ mapping file REV 5301+)
               48, 5301, 5399, // Conts mapping supported from 530 to 539.9 (mapping usually at address 48 - ctrl code/ mapping file REV 5301+)
               40, 3101, 3115, // CA mapping supported from 310 to 311.5 (mapping usually at location 40 - Changeout REV/ Mapping file REV 3101+)
               110)); // Platform id for ML3 is 0x6E

            _systemTypes.Add(new SystemTypeDetails(12, "ML3-Janus",
               48, 5700, 5799, // DC mapping supported from 570 to 579.9 (mapping usually at address 48 - ctrl code/ mapping file REV 5700+)
               48, 5700, 5799, // Conts mapping supported from 570 to 579.9 (mapping usually at address 48 - ctrl code/ mapping file REV 5700+)
               40, 3101, 3115, // CA mapping supported from 310 to 311.5 (mapping usually at location 40 - Changeout REV/ Mapping file REV 3101+)
               110)); // Platform id for Janus is 0x6E

            // The DC range starts at 6300, while the control range starts at 6301.
            _systemTypes.Add(new SystemTypeDetails(13, "ML5-Scroll",
               48, 6300, 6399, // DC mapping supported from 630 to 639.9 (mapping usually at address 48 - ctrl code/ mapping file REV 6300+)
               48, 6301, 6399, // Conts mapping supported from 630 to 639.9 (mapping usually at address 48 - ctrl code/ mapping file REV 6301+)
               40, 3101, 3115, // CA mapping supported from 310 to 311.5 (mapping usually at location 40 - Changeout REV/ Mapping file REV 3101+)
               110)); // Platform id for ML5/ ML5+ ECM is 0x6E

            // Entry for code 255 with no mapping ranges. It reports platform 10, the same as the
            // ML2 family, so the platform id alone cannot identify it.
            _systemTypes.Add(new SystemTypeDetails(255, "Unknown", 
                0, 0, 0, // No mapping for DC supported
                0, 0, 0, // No mapping for Conts supported
                0, 0, 0, 10)); // No mapping for CA supported
        }
        #endregion
    }
}
