/*
 * Works with the device's files: read and write streams by path, checks that a file exists, and
 * finds its size, deletes it or lists the files in a folder. It also builds a DCX file path for a
 * container ID and gives the DCX download folder. Further members save and load XML, import a DCX
 * file, copy the demo DCX file, open the download folder and give a temporary stream.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.Common.ReportClass;

namespace DravoVio.CommonInterfaces
{
    /// <summary>
    /// The device's file system: DCX download folder, settings and report files.
    /// </summary>
    public interface IFileOperations
    {
        Task<Stream> GetReadStream(string filePath);
        Task<Stream> GetWriteStream(string filePath);
        /// <summary>
        /// The overload given only a path hands back a stream, while the two given bytes or a
        /// stream give back a bool.
        /// </summary>
        Task<bool> GetWriteStream(string filePath, byte[] bytes);
        Task<bool> GetWriteStream(string filePath, Stream stream);
        bool FileExits(string fileName);
        Task<bool> DeleteFile(string fileName);
        Task<string> CreateDCXFilePath(string containerID);
        string GetDcxDownloadPath();
        Task<List<string>> GetFiles(string folderPath, string searchString);
        long GetFileSize(string filePath);
        List<string> GetFilesInDirectory(string directoryPath);
        List<FileInformation> GetDCXFiles(string folderPath, string searchString);
        void Save(string filename, string contentType, MemoryStream stream);
        Task<string> GetXmlFile(string filePath);
        Task<ExportStatus> SaveXmlFile(string fileName, object request);
        Task<string> ImportDCXFile();
        Task<string> CreateAndCopyDemoDCXFile();
        Task OpenDownloadFileLocation();
        Stream GetTempFileStream();
    }
}
