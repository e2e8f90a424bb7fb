/*
 * Implements IFileSystemHelper with fixed results: GetFiles returns null for every directory and
 * pattern, and CreateFile returns true.
 */
using DravoVio.CommonInterfaces;

namespace DravoVio.Utilities
{
#nullable enable
    public class FileSystemHelper : IFileSystemHelper
    {
        public string[]? GetFiles(string directoryPath, string searchString)
        {
            return null;
        }

        public bool CreateFile (string filePath)
        {
            return true;
        }
    }
}
