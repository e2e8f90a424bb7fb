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

        /// <summary>
        /// The access names of this model's table (ML5ScrollStrategy.AttributeTable.cs): Save marks its
        /// write-only rows and Write its read/write rows, where the other tables name the
        /// write-only rows Write.
        /// </summary>
        public static class Access
        {
            public const Common.Accessbility Read = Common.Accessbility.ReadOnly, Save = Common.Accessbility.WriteOnly,
                Write = Common.Accessbility.ReadWrite;
        }
    }
}
