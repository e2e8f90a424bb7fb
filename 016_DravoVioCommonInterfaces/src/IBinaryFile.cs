namespace DravoVio.CommonInterfaces
{
    /// <summary>
    /// A binary file read and written record by record (DCX files).
    /// </summary>
    public interface IBinaryFile
    {
        int Open(string strFileNamePath, bool bReadOnly);
        int Read(int lNumberOfBytes, byte[] arbyBuffer);
        int Write(int lNumOfBytes, byte[] arbyBuffer);
        int MoveTo(int filePosition);
        int Move(int lOffSet);
        int GetCurrLocation(int lCurrPos);
        int Close();
        void Delete();
    }
}
