using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DravoVio.DomainObjects;
using DravoVio.Common;
using DravoVio.Utilities;

namespace DravoVio.OnlineServices
{
	public partial class ML3RecipStrategy : Strategy
	{
		public override List<MLAttribute> Attributes
		{
			get;set;			
		}

		public override async Task<ReadAttrubuteResponse> ReadAttribute(int attributeId, MLAttribute attribute)
		{
			
			attribute=null;
			ReadAttrubuteResponse response = new ReadAttrubuteResponse();
			if (Attributes != null)
			{
				// Only readable entries match, so an ID known only as write-only leaves attribute
				// null and still reports Status true.
				attribute = Attributes.Find((item) => { return (item.AttributeID == attributeId && (item.ReadWrite == Accessbility.ReadOnly || item.ReadWrite == Accessbility.ReadWrite)); });
			}
			else
			{
				// With no attribute list, the response goes back with Status left at its default.
				return response;
			}


			if (attribute != null)
			{
				TryConnection();				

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
			if (attribute.ReadWrite == Accessbility.ReadOnly)
			{
				MessageLogger.LogMessage($"Attempting to wirite {attribute.AttributeName} - (autoNum:{attribute.AttributeAutoNum}) is Read-only");
				return false;
			}		
			// Success means exactly StatusCodes.Good; any other code gives false.
			return (StatusCodes.Good == await attribute.Write(false)); 			

		}

		public override async Task<bool> WriteAttribute(List<MLAttribute> attributes)

		{
			bool result = true;

			foreach (MLAttribute attribute in attributes)
			{
				if (attribute.ReadWrite == Accessbility.ReadOnly)
				{
						// A read-only entry is never written itself; its value is copied onto the
						// write-only entry with the same AttributeID in this same list, which is
						// written when the loop reaches it, or again here if it came earlier.
						MLAttribute writeAttribute = attributes.Find((item) => { return (item.AttributeID == attribute.AttributeID && (item.ReadWrite == Accessbility.WriteOnly)); });
					if (writeAttribute != null)
						{
							writeAttribute.AttributeValue = attribute.AttributeValue;
							if (attributes.IndexOf(writeAttribute) < attributes.IndexOf(attribute))
							{
								result &= await WriteAttribute(writeAttribute);
							}
						}
					   else
							{
							MessageLogger.LogMessage($"Could not find Write attribute for Readonly Attribute - {attribute.AttributeName}({attribute.AttributeID})");
						}
				}
				else
				{
					result &= await WriteAttribute(attribute);

				}
				
			}

		// The cache is committed once after the whole loop; a failed write or commit makes the
		// result false.
		result &= await CommitCache();
			return result;
		}

		public override async Task<bool> CommitCache()
		{

			return ( await DomainObjects.TBCache.DataCache.CommitCache() == StatusCodes.Good);
		}
	}
}
