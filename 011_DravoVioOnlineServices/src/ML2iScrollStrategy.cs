/*
 * Partial strategy class that overrides the inherited attribute list with a settable property.
 */
using System.Collections.Generic;
using DravoVio.DomainObjects;

namespace DravoVio.OnlineServices
{
    public partial class ML2iScrollStrategy : Strategy
    {
        public override List<MLAttribute> Attributes { get; set; }
    }
}
