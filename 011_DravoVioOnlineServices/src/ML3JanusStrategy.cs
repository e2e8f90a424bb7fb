/*
 * Overrides the base Strategy's Attributes with a plain settable list of MLAttribute.
 */
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using DravoVio.DomainObjects;
using System.Collections.Generic;

namespace DravoVio.OnlineServices
{
    public partial class ML3JanusStrategy : Strategy
    {
        /// <summary>
        /// No initializer, so this is null until a caller assigns a list.
        /// </summary>
        public override List<MLAttribute> Attributes { get; set; }

    }
}
