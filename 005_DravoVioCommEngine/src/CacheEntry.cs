/*
 * Plain record of one cached block: its address/table/block key, bytes, length, expiry and dirty
 * flag.
 */
using System;

namespace DravoVio.CommEngine
{
    public class CacheEntry
    {
        public byte Address;
        public byte TableNo;
        public byte BlockNo;
        public byte[] Data;
        public byte DataLength;
        public DateTime ExpiryTime;
        public bool IsDirty;
    }
}
