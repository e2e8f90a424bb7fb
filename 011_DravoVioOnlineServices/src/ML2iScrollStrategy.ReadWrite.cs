/*
 * Routes attribute reads, writes and connection checks for this strategy through MLAttribute
 * objects and the shared data cache. Reads look up a readable attribute by ID in the Attributes
 * list and refresh it. The list write overload first mirrors read-only values onto their
 * write-only twins, then writes each non-read-only item singly and finally commits the cache.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.DomainObjects;

namespace DravoVio.OnlineServices
{
    public partial class ML2iScrollStrategy : Strategy
    {
        public async override Task<ReadAttrubuteResponse> ReadAttribute(int attributeId, MLAttribute attribute)
        {
            // The incoming attribute argument is replaced by the lookup result, so only
            // attributeId selects what is read.
            attribute = null;
            ReadAttrubuteResponse response = new ReadAttrubuteResponse();
            if (Attributes != null)
            {
                attribute = Attributes.Find(item => item.AttributeID == attributeId && (item.ReadWrite == Accessbility.READONLY || item.ReadWrite == Accessbility.READWRITE));
            }
            else
            {
                // With no attribute list loaded, the response reports failure without searching.
                response.Status = false;
                return response;
            }

            // A missing match still yields Status true with a null Attribute, so callers must
            // check both.
            if (attribute != null)
                await attribute.Read();
            response.Attribute = attribute;
            response.Status = true;

            return response;
        }

        public async override Task<bool> TryConnection()
        {
            return await MLControllerInfo.RefreshSystemType();
        }

        public async override Task<bool> WriteAttribute(MLAttribute attribute)
        {
            if (attribute.ReadWrite == Accessbility.READONLY)
            {
                Utilities.MessageLogger.LogMessage(string.Format("Attempting to wirite {0} - (autoNum:{1}) is Read-only", attribute.AttributeName, attribute.AttributeAutoNum));
                return false;
            }
            // Success means Write(false) returned StatusCodes.OK; this overload does not commit
            // the cache.
            return await attribute.Write(false) == StatusCodes.OK;
        }

        public async override Task<bool> WriteAttribute(List<MLAttribute> attributes)
        {
            bool result = true;
            // In the first pass, a read-only item's value is copied onto the write-only item with
            // the same ID. For example, read-only ID 5 holding 10 sets write-only ID 5 to 10. This
            // must run before the write pass so the copied value is the one sent.
            foreach (var attribute in attributes)
            {
                if (attribute.ReadWrite == Accessbility.READONLY)
                {
                    var attrib = attributes.Find(item => item.AttributeID == attribute.AttributeID && item.ReadWrite == Accessbility.WRITEONLY);
                    if (attrib != null)
                    {
                        attrib.AttributeValue = attribute.AttributeValue;
                    }
                    else
                    {
                        // An unmatched read-only value is only logged and does not change the
                        // result.
                        Utilities.MessageLogger.LogMessage(string.Format("Could not find Write attribute for Readonly Attribute - {0}({1})", attribute.AttributeName, attribute.AttributeID));
                    }
                }
            }
            foreach (var attribute in attributes)
            {
                // Both READWRITE and WRITEONLY items are written through the single-item overload.
                if (attribute.ReadWrite != Accessbility.READONLY)
                {
                    result &= await WriteAttribute(attribute);
                }
            }
            // The cache is committed once, after every item has been handled, and the method
            // returns false if any individual write or the commit failed.
            result &= await CommitCache();
            return result;
        }
        public async override Task<bool> CommitCache()
        {
            return await TBCache.DataCache.CommitCache() == StatusCodes.OK;
        }
    }
}
