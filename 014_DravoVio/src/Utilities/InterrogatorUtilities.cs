/*
 * Chooses the next unused data-file name for a container and can create that file. GetInstance
 * lazily builds one shared instance around a FileSystemHelper, which creates the files. Listing
 * goes through the IFileOperations service that the constructor fetches from the Xamarin.Forms
 * DependencyService. GetNexFileName lists the container's files of the requested type and advances
 * the two-letter suffix of the last one, or starts at 'aa' when there are none, then returns the
 * full path.
 */
using DravoVio.CommonInterfaces;
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace DravoVio.Utilities
{
    public enum HdrRecordFlags : int
    {
        HDRFLAG_FOUND_NONE = 0x00,
        HDRFLAG_FOUND_STD = 0x01,
        HDRFLAG_FOUND_ENH = 0x02,
        /// <summary>
        /// STD and ENH are separate bits, so BOTH is 0x01 + 0x02 = 0x03.
        /// </summary>
        HDRFLAG_FOUND_BOTH = (HDRFLAG_FOUND_STD + HDRFLAG_FOUND_ENH),
        // Names the DCX header reader uses.
        None = HDRFLAG_FOUND_NONE, NO_hdr = HDRFLAG_FOUND_NONE,
        StdHdrFound = HDRFLAG_FOUND_STD, std_hdr_read = HDRFLAG_FOUND_STD, FoundStandard = HDRFLAG_FOUND_STD,
        EnhHdrFound = HDRFLAG_FOUND_ENH, enh_hdr_read = HDRFLAG_FOUND_ENH, FoundEnhanced = HDRFLAG_FOUND_ENH,
    }

    public class InterrogatorUtilities
    {
        private IFileSystemHelper _fileSystemHelper;        

        private static InterrogatorUtilities _interrogatorUtilities;

        IFileOperations fileOperations;

        public InterrogatorUtilities(IFileSystemHelper fileSystemHelper)
        {
            _fileSystemHelper = fileSystemHelper;
            fileOperations = Xamarin.Forms.DependencyService.Get<DravoVio.CommonInterfaces.IFileOperations>();            
        }


        //Factory Pattern , Since no one know about how to create the instance of this class, self creating the InterrogatorUtilities with FileSystemHelper
        public static InterrogatorUtilities GetInstance()
        {
            // The instance is created on the first call and reused afterwards, so the
            // constructor's IFileOperations lookup happens only once.
            if (_interrogatorUtilities == null)
            {
                _interrogatorUtilities = new InterrogatorUtilities(new FileSystemHelper());
            }
            return _interrogatorUtilities;
        }
        public async Task<string> GetNexFileName(string dataFolderPath, string containerID, FileType fileType, bool createFile = true)
        {
            string fileName = String.Empty;

            // FileType.RAW gives 'raw' and DCX gives 'dcx', so the search pattern is the container
            // ID, then '*.', then that extension.
            string strFileType = fileType.ToString().ToLower();

            var files = await fileOperations.GetFiles(dataFolderPath, containerID + "*." + strFileType);

            if ((files == null) || (files.Count ==0))
            {
                // The first file for a container gets suffix "aa", for example
                // "ABCU1234567aa.raw" in the data folder.
                fileName = Path.Combine(dataFolderPath, String.Format("{0}aa.{1}", containerID, strFileType));
            }
            else
            {
                // The last entry returned is taken as the highest suffix, so the result depends on
                // the listing's order.
                string lastFileNameOnly = Path.GetFileNameWithoutExtension(files[files.Count - 1]);

                string aafile = lastFileNameOnly.Substring((lastFileNameOnly.Length - 2), 2);

                char ch0 = aafile.ToCharArray()[0];
                char ch1 = aafile.ToCharArray()[1];

                // Advances the two-letter suffix like a base-26 counter: 'ab' becomes 'ac' and
                // 'az' becomes 'ba'. Past 'zz' no name is left, so an exception is thrown.
                ch1++;

                if (ch1 > 'z')
                {
                    ch1 = 'a';
                    ch0++;

                    if (ch0 > 'z')
                    {
                        throw new Exception("CANNOT_CREATE_FILENAME");
                    }
                }
                fileName = Path.Combine(dataFolderPath, String.Format("{0}{1}{2}.{3}", containerID, ch0, ch1, strFileType));
            }

            if (createFile)
            {
                _fileSystemHelper.CreateFile(fileName);
            }

            return (fileName);
        }
    }
}
