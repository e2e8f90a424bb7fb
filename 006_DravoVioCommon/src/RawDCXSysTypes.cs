namespace DravoVio.Common
{
    /// <summary>
    /// The system-type codes are not in ascending order. DCXSYS_ML1 is 0, which makes it the
    /// default value, and "unknown" is 0xff rather than 0.
    /// </summary>
    public enum RawDCXSysTypes
    {
        #region Enum Values

        DCXSYS_UNKNOWN = 0xff,
        DCXSYS_PREREORG_TT = 1,
        DCXSYS_TT = 2,
        //From ML consulting system mode = 1 is for generic truck & trailer
        //ML2 configured generic truck & trailer mapped to DCXSYS_PREREORG_ML2_2103
        DCXSYS_PREREORG_ML2_2103 = 3,
        //From ML consulting system mode = 2 is for generic marine
        //ML2 configured marine prior to i mapped to DCXSYS_PREREORG_ML2_2006
        DCXSYS_PREREORG_ML2_2006 = 4,
        /// <summary>
        /// The value 6 covers ML4 as well as ML2i.
        /// </summary>
        DCXSYS_PREREORG_ML2i = 6, // Includes ML4
        //0  =  s/w supports TT & ML1, 
        //5 = S/W supports generic ML2 units and generic ML2i units running recipers or ML4s running scrolls	
        //7 = S/W supports gemeric ML2i units running scrolls
        //8 = software obtained from next line of data in system mode report to work out whether ML2i is configured for recip or scroll and/or if it contains 2 insatcs of contol software	 

        DCXSYS_ML1 = 0,
        /// <summary>
        /// 5, 7 and 8 are the system-mode codes explained in the comment above.
        /// </summary>
        DCXSYS_ML2 = 5,

        DCXSYS_ML2i_OLD = 7,

        DCXSYS_ML2i_2iCS = 8

        #endregion
    }
}
