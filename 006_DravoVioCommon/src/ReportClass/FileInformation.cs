using System;

namespace DravoVio.Common.ReportClass
{
    /// <summary>
    /// One DCX file as IFileOperations.GetDCXFiles lists it.
    /// </summary>
    public class FileInformation
    {
        public string FileName { get; set; }
        public DateTime CreatedDate { get; set; }
        public long FileSize { get; set; }
        public string FileFullName { get; set; }
    }
}
