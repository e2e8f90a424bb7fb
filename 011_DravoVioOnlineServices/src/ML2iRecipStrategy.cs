using System.Collections.Generic;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.Utilities;
using DravoVio.DomainObjects;

namespace DravoVio.OnlineServices
{
    public partial class ML2iRecipStrategy : Strategy
    {
        /// <summary>
        /// Overrides the base Strategy member with a settable auto-property, so callers may replace
        /// the whole list; it starts null until assigned.
        /// </summary>
        public override List<MLAttribute> Attributes { get; set; }

        /// <summary>
        /// No attribute table ships for this series, so the list starts empty and lookups find
        /// nothing.
        /// </summary>
        public override void Intialize()
        {
            Attributes = new List<MLAttribute>();
        }

    }
}
