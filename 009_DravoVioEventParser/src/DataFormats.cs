namespace DravoVio.EventParser
{
    /// <summary>
    /// How CommonEventParsing.GetData renders a field cut from an event record.
    /// </summary>
    public enum DataFormats
    {
        LOGIC,
        STRINGSET,
        TEMP100,
        UINT100,
        SINT100,
        UINT,
        SBYTE,
        UBYTE,
        SINT,
        DD,
        UINT_PAD_LEFT_ZERO,
        HEX,
        HH,
        MM,
        YYYY,
        MMM,
        UINT10,
        SINT10,
        UINT_DIV10,
        UBYTE_DIV05,
        SINT1000,
        FLOAT,
        TEMP,
        TEMPOFF100,
        BYTE,
        // The trip-wise view passes a string set under this name.
        Int = STRINGSET,
    }
}
