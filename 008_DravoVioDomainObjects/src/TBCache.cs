using DravoVio.CommEngine;

namespace DravoVio.DomainObjects
{
    /// <summary>
    /// Static holder for the table block cache shared across the application.
    /// </summary>
    public class TBCache
    {
        private static object _cacheLockObject;

        public static object CacheLockObject
        {
            get
            {
                // Created lazily on first read, with no locking around the null check.
                if (_cacheLockObject == null)
                {
                    _cacheLockObject = new object();
                    _cacheLockObject = 0x09;
                }
                return _cacheLockObject;
            }
        }

        #region DataCache
        private static TableBlockCache _cache;
        public static TableBlockCache DataCache
        {
            get
            {
                // The cache object is created on first access and then reused for every later
                // read. Creating it also creates the lock object if none exists yet.
                if (_cache == null)
                {
                    _cache = new TableBlockCache();
                    if (_cacheLockObject == null)
                    {
                        _cacheLockObject = new object();
                        _cacheLockObject = 0x09;
                    }
                }
                
                return _cache;
            }
        }
        #endregion
    }
}
