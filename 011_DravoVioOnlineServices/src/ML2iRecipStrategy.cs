using System.Collections.Generic;
using Telvovel.LINEAppsLogging;
using DravoVio.Common;
using DravoVio.CommonInterfaces;
using DravoVio.Utilities;
using DravoVio.Application;
using DravoVio.DomainObjects;
using DravoVio.DomainObjects.MessageObjects;

namespace DravoVio.OnlineServices
{
    public partial class ML2iRecipStrategy : Strategy
    {
        /// <summary>
        /// Overrides the base Strategy member with a settable auto-property, so callers may replace
        /// the whole list; it starts null until assigned.
        /// </summary>
        public override List<MLAttribute> Attributes { get; set; }

    }
}
