/*
 * Holds one controller mode: its id, its description and a SystemType mapped from a numeric code.
 */
using System;
using DravoVio.Common;

namespace DravoVio.OnlineServices
{
    public class ControllerMode
    {
        public Byte ModeID { get; set; }
        public SystemType SysType { get; set; }
        public String Description { get; set; }

        /// <summary>
        /// Codes 5, 6, 7, 10, 11 and 13 map to a SystemType; any other code leaves SysType at its
        /// default.
        /// </summary>
        public ControllerMode(byte id, int sysType, string desc)
        {
            switch (sysType)
            {
                case 5:
                    SysType = SystemType.ATU;
                    break;
                case 6:
                    SysType = SystemType.MPS;
                    break;
                case 10:
                    SysType = SystemType.CLS;
                    break;
                case 11:
                    SysType = SystemType.SLX;
                    break;
                case 13:
                    SysType = SystemType.RoadTEC;
                    break;
                case 7:
                    SysType = SystemType.Vector;
                    break;

            }
            ModeID = id;
            this.Description = desc;

        }
    }

}
