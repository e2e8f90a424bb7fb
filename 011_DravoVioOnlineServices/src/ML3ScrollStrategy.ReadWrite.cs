/*
 * Reads, writes and connection checks for this strategy, delegating to each MLAttribute's own Read
 * and Write, to MLControllerInfo and to TBCache.DataCache. A batch write sends each entry through
 * the single-attribute write and then commits the data cache once, after the loop.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.DomainObjects;
using DravoVio.Utilities;

namespace DravoVio.OnlineServices
{
	public partial class ML3ScrollStrategy : Strategy
	{
        public override async Task<ReadAttrubuteResponse> ReadAttribute(int attributeId, MLAttribute attribute)
		{

            // The incoming argument is replaced by the lookup result, so callers get the found
            // attribute only through response.Attribute.
            attribute = null;
			ReadAttrubuteResponse response = new ReadAttrubuteResponse();

			if (Attributes != null)
			{
				 attribute = Attributes.Find(item => item.AttributeID == attributeId && (item.ReadWrite == Accessbility.Read || item.ReadWrite == Accessbility.ReadWrite));
			}
			else
			{
				// With no attribute list, the new response is returned without Status being set.
				return response;
			}

			if (attribute != null)
			{
				await attribute.Read();                
			}
			// Status is true even when no readable entry matched, in which case Attribute is null.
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
			// Only Read entries are refused; Write and ReadWrite entries go on to Write.
			if (attribute.ReadWrite == Accessbility.Read)
			{
				MessageLogger.LogMessage(String.Format("Attempting to wirite {0} - (autoNum:{1}) is Read-only",attribute.AttributeName,attribute.AttributeAutoNum));
				return false;
			}

			StatusCodes result = await attribute.Write(false);
			if (result == StatusCodes.Successful)
			{
				return true;
			}

			return false;
		}

        public override async Task<bool> WriteAttribute(List<MLAttribute> attributes)
		{

			bool success = true;
			foreach(MLAttribute attribute in attributes)
			{
				if (attribute.ReadWrite == Accessbility.Read)
				{                    
					// A read-only entry passes its value to the write-only entry with the same ID.
					// That entry is written when the loop reaches it, or again here if the loop
					// passed it before this copy.
					MLAttribute WriteAtttribute = attributes.Find(item => item.AttributeID == attribute.AttributeID && item.ReadWrite == Accessbility.Write);
					if (WriteAtttribute != null)
					{
						WriteAtttribute.AttributeValue = attribute.AttributeValue;
						// If the write-only copy is at index 0 and the read-only entry at index 2,
						// the loop already wrote index 0 with its old value, so it is written
						// again here.
						if (attributes.IndexOf(WriteAtttribute) < attributes.IndexOf(attribute) && !await WriteAttribute(WriteAtttribute))
						{
							success = false;
						}
					}
					else
					{
						MessageLogger.LogMessage(String.Format("Could not find Write attribute for Readonly Attribute - {0}({1})",attribute.AttributeName,attribute.AttributeID));
					}
				}
				else
				{
					if (!await WriteAttribute(attribute))
					{
						success = false;
					}
				}

			}
			// The commit runs even when some writes failed.
			if (!await CommitCache())
			{
				success = false;
			}
			// Returns false if any individual write or the commit fails.
			return success;
		}

        public override async Task<bool> CommitCache()
		{
			if (await TBCache.DataCache.CommitCache() == StatusCodes.Successful)
			{
				return true;
			}
			return false;
		}


	}
}
