/*
 * Sends a mail with a file, given by path, name and stream, under a subject.
 */
using System.IO;

namespace DravoVio.CommonInterfaces
{
    public interface ISendMail
    {
        void SendMail(string filePath, string subject, string fileName, Stream stream);
    }
}
