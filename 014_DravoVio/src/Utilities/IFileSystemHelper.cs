/*
 * Declares the contract for listing files matching a search string and creating a file.
 */
namespace DravoVio.Utilities
{
    public interface IFileSystemHelper
    {
        string[] GetFiles(string directoryPath, string searchString);

        bool CreateFile(string filePath);
    }
}
