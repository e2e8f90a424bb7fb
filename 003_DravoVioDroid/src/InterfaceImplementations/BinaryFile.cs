using System;
using System.Linq;
using System.IO;

using DravoVio.CommonInterfaces;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.InterfaceImplementations.BinaryFile))]
namespace DravoVio.Droid.InterfaceImplementations
{
    /// <summary>
    /// This class provides some binary-file read/write methods which 
    /// conforms to the IBinaryFile interface. 
    /// </summary>
    public class BinaryFile : IBinaryFile
    {
        FileStream fileStream;

        string _fileNamePath;

        /// <summary>
        /// Writes data to the file. 
        /// </summary>
        /// <param name="lNumOfBytes">bytes to write.</param>
        /// <param name="arbyBuffer">byte array to be written in file.</param>
        /// <returns>0 - success, Error code on failure.</returns>
        public int Write(int lNumOfBytes, byte[] arbyBuffer)
        {
            // The writer wraps the shared stream and is not disposed, so the stream stays open for
            // later calls. Flush pushes the bytes to the file before returning.
            BinaryWriter _binaryWriter = new BinaryWriter(fileStream);
            _binaryWriter.Write(arbyBuffer, 0, lNumOfBytes);
            _binaryWriter.Flush();
            return (0);
        }

        /// <summary>
        /// Moves file pointer to the specified location. 
        /// </summary>
        /// <param name="filePosition">
        /// offset to be added to the begin location.
        /// </param>
        /// <returns>0 - success, Error code on failure.</returns>
        public int MoveTo(int filePosition)
        {
            // Absolute seek from the start of the file. Move below seeks relative to the current
            // position.
            fileStream.Seek(filePosition, SeekOrigin.Begin);
            return (0);
        }

        public int Move(int lOffSet)
        {
            fileStream.Seek(lOffSet, SeekOrigin.Current);
            return (0);
        }

        /// <summary>
        /// Opens a Binary file. 
        /// </summary>
        /// <param name="strFileNamePath">Path to file.</param>
        /// <param name="bReadOnly">mode of operation.</param>
        /// <returns>0 - success, Error code on failure.</returns>
        public int Open(string strFileNamePath, bool bReadOnly)
        {
            int retCode = 0;
            // A missing file throws instead of returning an error code, so Open never creates a
            // file.
            if (!File.Exists(strFileNamePath))
            {
                throw new FileNotFoundException();
            }

            if (bReadOnly == true)
            {
                fileStream = new FileStream(strFileNamePath, FileMode.Open, FileAccess.Read);
            }
            else
            {
                // Append mode starts writes at the end of the existing file. Seeking to a position
                // before that original end throws.
                fileStream = new FileStream(strFileNamePath, FileMode.Append, FileAccess.Write);
            }

            _fileNamePath = strFileNamePath;

            return (retCode);
        }

        /// <summary>
        /// Reads a block of data from the file, starting from the current 
        /// position with some offset.
        /// </summary>
        /// <param name="lNumberOfBytes">
        /// Bytes to be read from the specified offset.
        /// </param>
        /// <param name="arbyBuffer">Byte array where data is read.</param>
        /// <returns>0 - success, Error code on failure.</returns>
        public int Read(int lNumberOfBytes, byte[] arbyBuffer)
        {
            // A read that would run past the end returns -1351 and leaves the position unchanged.
            // For example, with length 100 and position 90, a request for 20 bytes returns -1351.
            if (fileStream.Length < fileStream.Position + lNumberOfBytes)
                return (-1351);

            fileStream.Read(arbyBuffer, 0, lNumberOfBytes);

            var fileLength = fileStream.Length;

            var currentPos = fileStream.Position;

            return (0);
        }

        /// <summary>
        /// Closes the file. 
        /// </summary>
        /// <returns>0 - success, Error code on failure.</returns>
        public int Close()
        {
            if (fileStream != null)
            {
                fileStream.Dispose();
            }
            return (0);
        }

        public void Delete()
        {
            // Close runs first so the handle is released before the file is deleted.
            Close();
            if (File.Exists(_fileNamePath))
            {
                File.Delete(_fileNamePath);
            }
        }

        public int GetCurrLocation(int lCurrPos)
        {
            // The argument is ignored. The result is the current stream position cast to int.
            return ((int)fileStream.Position);
        }
    }
}
