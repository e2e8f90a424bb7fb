/*
 * Reads and writes controller attributes held in the strategy's Attributes list. Single writes go
 * straight to the attribute, while list writes first pair read-only entries with write-only ones
 * and then make one cache commit. ReadAttribute finds a readable entry and reads it,
 * WriteAttribute refuses read-only entries, and CommitCache reports whether DataCache accepted the
 * batch. TryConnection checks the link through MLControllerInfo's shared strategy rather than
 * through this instance.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.DomainObjects;
using static DravoVio.DomainObjects.TBCache;
using DravoVio.Utilities;

namespace DravoVio.OnlineServices
{
    public partial class ML5ScrollStrategy : Strategy
    {
        public override async Task<ReadAttrubuteResponse> ReadAttribute(int attributeId, MLAttribute attribute)
        {
            attribute = null;
            var response = new ReadAttrubuteResponse();
            if (Attributes != null)
            {
                // Only the first entry with this ID that is ReadOnly or ReadWrite is taken, so a
                // WriteOnly entry with the same ID is never returned here.
                attribute = Attributes.Find(item => item.AttributeID == attributeId && (item.ReadWrite == Accessbility.ReadOnly || item.ReadWrite == Accessbility.ReadWrite));
            }
            else
            {
                // With no attribute list, the response comes back as constructed, without Status
                // or Attribute being set.
                return response;
            }

            // A missing match still yields Status true with a null Attribute, and the status
            // returned by Read is not checked.
            if (attribute != null)
            {
                await attribute.Read();
            }

            response.Status = true;
            response.Attribute = attribute;

            return response;
        }

        public override async Task<bool> TryConnection()
        {
            return await MLControllerInfo.RefreshSystemType();
        }

        public override async Task<bool> WriteAttribute(MLAttribute attribute)
        {
            // WriteOnly and ReadWrite entries go on to be written, while read-only ones are logged
            // and refused without any device call.
            if (attribute.ReadWrite == Accessbility.ReadOnly)
            {
                MessageLogger.LogMessage($"Attempting to wirite {attribute.AttributeName} - (autoNum:{attribute.AttributeAutoNum}) is Read-only");
                return false;
            }
            var response = await attribute.Write(false);
            return response == StatusCodes.Ok;
        }

        public override async Task<bool> WriteAttribute(List<MLAttribute> attributes)
        {
            // Starts true and only ever turns false, so one failed entry does not stop later
            // entries from being written.
            var result = true;
            foreach (var attribute in attributes)
            {

                if (attribute.ReadWrite == Accessbility.ReadOnly)
                {
                    // A read-only entry carries its value over to a write-only entry with the same
                    // AttributeID in the same list, which is then written when the loop reaches
                    // it; if that twin comes earlier in the list, it is written again here.
                    var writeAttribute = attributes.Find(item => item.AttributeID == attribute.AttributeID && item.ReadWrite == Accessbility.WriteOnly);

                    if (writeAttribute != null)
                    {
                        writeAttribute.AttributeValue = attribute.AttributeValue;
                        if (attributes.IndexOf(writeAttribute) < attributes.IndexOf(attribute) && !await WriteAttribute(writeAttribute))
                        {
                            result = false;
                        }
                    }
                    else
                    {
                        // A missing twin is only logged and leaves result unchanged.
                        MessageLogger.LogMessage($"Could not find Write attribute for Readonly Attribute - {attribute.AttributeName}({attribute.AttributeID})");
                    }
                }
                else
                {
                    // A failed individual write makes the method return false after the commit.
                    if (!await WriteAttribute(attribute))
                    {
                        result = false;
                    }
                }
            }
            // The cache is committed once after all writes, and a failed commit is reported.
            if (!await CommitCache())
            {
                result = false;
            }
            return result;
        }

        public override async Task<bool> CommitCache()
        {
            var status = await DataCache.CommitCache();
            return status == StatusCodes.Ok;
        }
    }
}
