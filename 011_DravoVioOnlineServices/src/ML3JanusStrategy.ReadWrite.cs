using System;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.DomainObjects;
using DravoVio.Utilities;
using System.Collections.Generic;
using static DravoVio.DomainObjects.TBCache;

namespace DravoVio.OnlineServices
{
    /// <summary>
    /// Online strategy for the ML3 controller: single writes are cached through
    /// attribute.Write(false) and only reach the controller when CommitCache runs.
    /// </summary>
    public partial class ML3JanusStrategy : Strategy
    {
        #region Performance

        public async override Task<bool> WriteAttribute(MLAttribute attribute)
        {
            bool isOperationSucceeded = true;
            if (attribute.ReadWrite == Accessbility.Read)
                return false;

            //Apparently, when writing to the MlPro, both writes and reads have to go through the same transaction. 
            //You cannot commit a write transaction and then, continue with the read request in the same transaction.
            var response = await attribute.Write(false);
            isOperationSucceeded = response == StatusCodes.Ok;

            return isOperationSucceeded;
        }

        public async override Task<bool> WriteAttribute(List<MLAttribute> attributes)
        {
            bool isOperationSucceeded = true;
            foreach (var attribute in attributes)
            {
                //***Current assumption is that read (for read attributes) and write (for read/write attributes) attribute values are only set using DataLINE Apps on tablets
                if (attribute.ReadWrite == Accessbility.Read)
                {
                    // A read-only value is copied into the read/write entry with the same
                    // AttributeID, so the cached writes carry what was read; an entry that came
                    // earlier is written again here.
                    var cachedReadAttribute = attributes.Find(item => item.AttributeID == attribute.AttributeID && item.ReadWrite == Accessbility.ReadWrite);

                    if (cachedReadAttribute != null)
                    {
                        cachedReadAttribute.AttributeValue = attribute.AttributeValue;
                        if (attributes.IndexOf(cachedReadAttribute) < attributes.IndexOf(attribute) && !await WriteAttribute(cachedReadAttribute))
                            isOperationSucceeded = false;
                    }
                }
                else
                {
                    // The result of each single write is recorded, but one failed write does
                    // not stop the rest or the commit.
                    if (!await WriteAttribute(attribute))
                        isOperationSucceeded = false;
                }
            }

            // Commit once after the loop so all cached writes go to the controller together.
            if (!await CommitCache())
                isOperationSucceeded = false;
            
            // Returns false when a write or the commit failed.
            return isOperationSucceeded;
        }

        public async override Task<bool> CommitCache()
        {
            Boolean isSuccessful = false;
            isSuccessful = (await DataCache.CommitCache()) == StatusCodes.Ok;

            return isSuccessful;
        }

        #endregion
        #region Data

        #region Service Methods
        public async override Task<ReadAttrubuteResponse> ReadAttribute(int attributeId, MLAttribute attribute)
        {
            // The passed-in attribute is always discarded; the result comes back only through
            // response.Attribute.
            attribute = null;
            ReadAttrubuteResponse response = new ReadAttrubuteResponse();

            if (Attributes != null)
            {
                // Only Read or WriteOnly entries match, so asking for a ReadWrite ID gives a null
                // attribute with Status true.
                attribute = Attributes.Find(item => item.AttributeID == attributeId &&
                                                    (item.ReadWrite == Accessbility.Read || item.ReadWrite == Accessbility.WriteOnly));
            }
            else
            {
                // Status is false only when no attribute list is loaded.
                response.Status = false;
                return response;
            }

            if (attribute != null)
            {
                await attribute.Read();
            }

            response.Status = true;
            response.Attribute = attribute;

            return response;
        }


        #endregion

        #endregion



        public async override Task<bool> TryConnection()
        {
            return await MLControllerInfo.RefreshSystemType();
        }

    }
}
