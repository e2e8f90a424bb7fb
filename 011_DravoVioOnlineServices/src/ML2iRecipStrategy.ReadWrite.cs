/*
 * Reads and writes attributes for this strategy and commits the data cache. A read looks up an
 * attribute by ID in Attributes, taking only readable ones, and calls Read on it. A write refuses
 * read-only attributes. The list overload sends read-only values on to their write-only twins,
 * writes the rest, and then calls CommitCache to commit TBCache.DataCache.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using DravoVio.CommonInterfaces;
using DravoVio.DomainObjects;
using DravoVio.Utilities;
using DravoVio.CommEngine;
using DravoVio.Common;

namespace DravoVio.OnlineServices
{
    public partial class ML2iRecipStrategy :Strategy
    {
        public override async Task<ReadAttrubuteResponse> ReadAttribute(int attributeId, MLAttribute attribute)
        {
            // The found attribute is returned only through response.Attribute.
            attribute = null;
            ReadAttrubuteResponse response = new ReadAttrubuteResponse();
            if (Attributes != null)
            {
                attribute = Attributes.Find(item =>
                {
                    return (item.AttributeID == attributeId && (item.ReadWrite == Accessbility.READ_ONLY || item.ReadWrite == Accessbility.READ_WRITE));
                });
            }
            else
            {
                // Status is false only when Attributes is null. An ID with no readable match still
                // gives Status true with a null Attribute.
                response.Status = false;
                return response;
            }

            if (attribute != null)
            {
                await attribute.Read();
            }

            response.Attribute = attribute;
            response.Status = true;
            return response;
        }

        public override async Task<bool> TryConnection()
        {
            // Succeeds or fails as the controller's system-type refresh does.
            return await MLControllerInfo.RefreshSystemType();
        }

        public override async Task<bool> WriteAttribute(MLAttribute attribute)
        {
            if (attribute.ReadWrite == Accessbility.READ_ONLY)
            {
                MessageLogger.LogMessage(String.Format("Attempting to wirite {0} - (autoNum:{1}) is Read-only", attribute.AttributeName, attribute.AttributeAutoNum));
                return false;
            }
            // Write(false) must return exactly SUCCESS for this to be true.
            return StatusCodes.SUCCESS.Equals(await attribute.Write(false));
        }

        public override async Task<bool> WriteAttribute(List<MLAttribute> attributes)
        {
            bool result = true;
            foreach (var attribute in attributes)
            {
                if (attribute.ReadWrite == Accessbility.READ_ONLY)
                {
                    // Read-only values are copied onto the write-only attribute with the same ID.
                    // A twin that comes earlier in the list than its read-only source is written
                    // again with the copy.
                    var p = attributes.Find(item => { return (item.AttributeID == attribute.AttributeID && item.ReadWrite == Accessbility.WRITE_ONLY); });
                    if (p != null)
                    {
                        p.AttributeValue = attribute.AttributeValue;
                        // Example: for [write-only ID 5, read-only ID 5], the twin at index 0 was
                        // already written with its old value, so it is written again. In the
                        // reverse order, the copy lands before the loop reaches the twin.
                        if (attributes.IndexOf(p) < attributes.IndexOf(attribute))
                        {
                            result &= await WriteAttribute(p);
                        }
                    }
                }
                else
                {
                    result &= await WriteAttribute(attribute);
                }

            }
            // Pending writes are committed in one batch after the loop. The method returns true
            // only if every write and the commit succeeded.
            result &= await CommitCache();
            // For an empty list, the result depends only on the commit.
            return result;
        }
        public override async Task<bool> CommitCache()
        {
            return StatusCodes.SUCCESS.Equals(await TBCache.DataCache.CommitCache());
        }

    }
}
