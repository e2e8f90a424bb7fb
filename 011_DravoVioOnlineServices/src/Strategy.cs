/*
 * Defines the contract that every controller-series strategy implements: initializing, writing one
 * attribute or a list of them, committing the cache, reading an attribute by id, and testing the
 * connection. Reads return a ReadAttrubuteResponse, which pairs a success flag with the attribute.
 */
using DravoVio.Common;
using DravoVio.DomainObjects;
using DravoVio.Utilities;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DravoVio.OnlineServices
{
    /// <summary>
    /// Implements Strategy pattern to communicate with both ML2 and ML3 
    /// series
    /// </summary>
    public abstract class Strategy
    {
        public abstract List<MLAttribute> Attributes { get; set; }

        public abstract void Intialize();
        public abstract Task<bool> WriteAttribute(MLAttribute attribute);
        public abstract Task<bool> WriteAttribute(List<MLAttribute> attributes);
        public abstract Task<bool> CommitCache();
        public abstract Task<ReadAttrubuteResponse> ReadAttribute(int attributeId, MLAttribute attribute);
        public abstract Task<bool> TryConnection();
    }

    public class ReadAttrubuteResponse
    {
        public bool Status { get; set; }
        public MLAttribute Attribute { get; set; }
    }
}
