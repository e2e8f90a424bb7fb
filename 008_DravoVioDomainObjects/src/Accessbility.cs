namespace DravoVio.Common
{
    /// <summary>
    /// How an attribute row may be used. The strategy tables name the same three kinds in several
    /// ways; each name is an alias of one of the three.
    /// </summary>
    public enum Accessbility
    {
        ReadOnly = 1,
        WriteOnly = 2,
        ReadWrite = 3,
        READABLE = ReadOnly, READONLY = ReadOnly, READ_ONLY = ReadOnly, Read = ReadOnly,
        WRITABLE = WriteOnly, WRITEONLY = WriteOnly, WRITE_ONLY = WriteOnly, Write = WriteOnly, Save = WriteOnly,
        BOTH = ReadWrite, Both = ReadWrite, READWRITE = ReadWrite, READ_WRITE = ReadWrite, ReadAndWrite = ReadWrite, All = ReadWrite,
    }
}
