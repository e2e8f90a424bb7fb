/*
 * Pairs an MLComponents value with an address byte and two ushort release numbers, and lists
 * record offsets 0, 3, 5, 7 and 9.
 */
namespace DravoVio.Common
{
    public struct MLComponent
    {
        public MLComponents Component;
        public byte Address;
        public ushort FirstSuppRel;
        public ushort LastSuppRel;
    }

    public enum RecOffsets
    {
        RECOFF_DATE = 0,
        RECOFF_SETPOINT = 3,
        RECOFF_CFGNUM = 5,
        RECOFF_EVTDATASIZE = 7,
        RECOFF_SENSORDATASIZE = 9
    }
}
