using System;

namespace DravoVio.Common
{
    /// <summary>
    /// Contains the Memory Locations of the diagnostic codes, control codes and the change of address codes.
    /// Memory locations are coded as Release ranges
    /// </summary>
    public class SystemTypeDetails
    {
        #region Public Fields
        public SystemType SysType;
        public string Desc;

        // These default values represent the Diagnostic codes, control codes and change of address codes supported for the system - 
        // which in turn uses these memory location to get the definition for these codes to decode and display to the user
        public MLComponent DC;
        public MLComponent CTRL;
        public MLComponent CA;

        // Platform for the system returned from DCP as part of identication information - 0x0A for ML2 / 0x6E for ML3 etc.
        public byte Platform;
        #endregion

        /// <summary>
        /// Describes each supported System that the ML2 App talks to using DCP. 
        /// </summary>
        /// <param name="systemType">The system type code abbreviated code of the System (ML2i, ML3 etc)</param>
        /// <param name="desc">System name as it appears in the App UI when selecting - short as possible</param>
        /// <param name="dCAddress">DC Memory location address (6 bits) to read the mapping for the system</param>
        /// <param name="dCFirstSuppRel">DC Memory location address bits 7-9 for the start of the release range in which the mapping is defined </param>
        /// <param name="dCLastSuppRel">DC Memory location address bits 7-9 for the end of the release range in which the mapping is defined </param>
        /// <param name="contAddress">Control code Memory location address (6 bits) to read the mapping for the system</param>
        /// <param name="contFirstSuppRel">Control code Memory location address bits 7-9 to start of the release range in which the mapping is defined </param>
        /// <param name="contLastSuppRel">Control code Memory location address bits 7-9 for the end of the release range in which the mapping is defined </param>
        /// <param name="cAAddress">CA Memory location address (6 bits) to read the mapping for the system</param>
        /// <param name="cAFirstSuppRel">CA Memory location address bits 7-9 of the start of the release range in which the mapping is defined </param>
        /// <param name="cALastSuppRel">CA Memory location address bits 7-9 for the end of the release range in which the mapping is defined </param>
        /// <param name="platform">The Platform id that the system will return when issuing an Identification Record request through DCP</param>
        public SystemTypeDetails(int systemType, string desc, int dCAddress, int dCFirstSuppRel, int dCLastSuppRel,
             int contAddress, int contFirstSuppRel, int contLastSuppRel, int cAAddress, int cAFirstSuppRel, int cALastSuppRel, int platform)
        {
            // The int code is mapped through CommonData rather than cast, so whatever
            // GetSystemType does with an unlisted code decides SysType for that entry.
            SysType = CommonData.GetSystemType(systemType);
            Desc = desc;
            // DC, CTRL and CA are assigned field by field, so MLComponent has to be a struct for
            // this to compile; a class-typed field would be null at this point.
            DC.Address = (byte)dCAddress;
            // Release values are four-digit numbers with an implied decimal, e.g. 5101 is release
            // 510.1 and 5199 is release 519.9. They are narrowed to ushort, so a value above 65535
            // would wrap silently.
            DC.FirstSuppRel = (ushort)dCFirstSuppRel;
            DC.LastSuppRel = (ushort)dCLastSuppRel;
            CTRL.Address = (byte)contAddress;
            CTRL.FirstSuppRel = (ushort)contFirstSuppRel;
            CTRL.LastSuppRel = (ushort)contLastSuppRel;
            CA.Address = (byte)cAAddress;
            CA.FirstSuppRel = (ushort)cAFirstSuppRel;
            CA.LastSuppRel = (ushort)cALastSuppRel;
            // Also truncated to a byte, e.g. 110 becomes 0x6E, and it is compared with the
            // platform id reported in the identification record.
            Platform = (byte)platform;
         }
    }
}
