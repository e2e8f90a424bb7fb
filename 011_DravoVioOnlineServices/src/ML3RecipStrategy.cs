/*
 * Supplies this partial strategy class with its attribute list, pairing each named attribute with
 * a database column index and giving the first two a fixed parameter value.
 */
using System.Collections.Generic;

using DravoVio.DomainObjects;
using DravoVio.Utilities;

namespace DravoVio.OnlineServices
{
    public partial class ML3RecipStrategy : Strategy
    {
        /// <summary>
        /// Column indexes are not unique: the start-date and dates attributes both use index 3, so
        /// changing either index affects that shared column. Status and fields are the only entries
        /// marked ParameterIsAlwaysTheSame with a value set here, the fields value being one
        /// comma-separated string. The property is settable, so callers can replace this default
        /// list.
        /// </summary>
        public override List<MLAttribute> Attributes { get; set; } = 
            new List<MLAttribute>() {
                new MLAttribute() { Name = MLAttributeNames.S_STATUS,         DatabaseColumnIndex = 0, ParameterIsAlwaysTheSame = true, ParameterValue = "R" },
                new MLAttribute() { Name = MLAttributeNames.S_FIELDS,         DatabaseColumnIndex = 1, ParameterIsAlwaysTheSame = true, ParameterValue = ".R32namdel,R124namdel,R130namdel,dpeamtnxtr3,dpapdateprr32,dpapdateprr21,dpepdateprr32,dpepdateprr21,dpepdategpr32,dpepdategpr21,dpednamnpr21,dpeldgrbalr32,dpeamtappr21,dpeldgrbalr21,trrdate,txramr23" },
                new MLAttribute() { Name = MLAttributeNames.S_DEFAULT_DATES,  DatabaseColumnIndex = 2 },
                new MLAttribute() { Name = MLAttributeNames.S_START_DATE,     DatabaseColumnIndex = 3 },
                new MLAttribute() { Name = MLAttributeNames.S_END_DATE,       DatabaseColumnIndex = 4 },
                new MLAttribute() { Name = MLAttributeNames.S_DATES,          DatabaseColumnIndex = 3 },
                new MLAttribute() { Name = MLAttributeNames.S_COUNTERPARTIES, DatabaseColumnIndex = 5 },
                new MLAttribute() { Name = MLAttributeNames.S_VALUES,         DatabaseColumnIndex = 6 },
                new MLAttribute() { Name = MLAttributeNames.S_INCLUDE_TAXES,  DatabaseColumnIndex = 7 }
              };
    }
}
