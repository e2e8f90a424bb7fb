/*
 * Defines a Strategy subclass that keeps its attribute list in a plain settable property.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using static System.String;
using DravoVio.Common;
using DravoVio.Utilities;
using DravoVio.DomainObjects;

namespace DravoVio.OnlineServices
{
    public partial class ML3ScrollStrategy : Strategy
    {
        /// <summary>
        /// Auto-property holding whatever list a caller assigns, instead of using the base
        /// implementation.
        /// </summary>
        public override List<MLAttribute> Attributes { get; set; }
    }
}
