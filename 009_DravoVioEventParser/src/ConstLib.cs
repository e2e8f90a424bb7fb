namespace DravoVio.EventParser
{
    public static class ConstLib
    {
        /// <summary>
        /// Bits in one byte: the parsers give field widths in bits as a number of bytes times this.
        /// </summary>
        public const int INT_BYTESIZE = 8;
    }
}
