using System.Collections.Generic;
using DravoVio.DomainObjects;

namespace DravoVio.OnlineServices
{
    public partial class ML5ScrollStrategy : Strategy
    {
        /// <summary>
        /// Overrides the base list; this partial declares no initializer, so it may be null.
        /// </summary>
        public override List<MLAttribute> Attributes { get; set; }
    }
}
