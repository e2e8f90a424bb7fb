/*
 * Saves and loads the list of DataManagerFileInfo records as one DataContract XML file, using the
 * platform IFileOperations service taken from DependencyService.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using DravoVio.CommonInterfaces;
using Xamarin.Forms;

namespace DravoVio.BaseViewModelCode.DataManager
{
    public class DataManagerStorageHelper
    {
        const string CUSTOM_DMG_FILE = "DATA_MGR_FILE_INFO.DMGR";
        /// <summary>
        /// A new serializer is built on each call for List&lt;DataManagerFileInfo&gt;, the only
        /// type that both methods write and read.
        /// </summary>
        DataContractSerializer GetSerializer()
        {
            return new DataContractSerializer(typeof(List<DataManagerFileInfo>));
        }

        /// <summary>
        /// Deletes the old file before it opens a write stream, so the file holds only the new
        /// list. The object must be a List&lt;DataManagerFileInfo&gt; or the serializer throws. Any
        /// failure is rethrown, so a value that does come back is always true.
        /// </summary>
        public async Task<bool> SaveFileList(object listToSerialize)
        {
            bool isSaveSuccess = false;

            try
            {
                DataContractSerializer serializer = GetSerializer();
                IFileOperations fileOperationsService = DependencyService.Get<IFileOperations>();
                fileOperationsService.DeleteFile(CUSTOM_DMG_FILE);
                Stream writeStream = await fileOperationsService.GetWriteStream(CUSTOM_DMG_FILE);
                isSaveSuccess = true;

                // Set the position to the beginning of the stream.
                writeStream.Seek(0, SeekOrigin.Begin);
                serializer.WriteObject(writeStream, listToSerialize);

                // Flushes before disposing so that buffered bytes reach the file.
                await writeStream.FlushAsync();
                writeStream.Dispose();
            }
            catch (Exception)
            {
                isSaveSuccess = false;
                throw;
            }

            return isSaveSuccess;
        }

        /// <summary>
        /// Returns null when no read stream is available or the stored file is still empty; the caller casts the result to
        /// List&lt;DataManagerFileInfo&gt;.
        /// </summary>
        public async Task<object> ReadFileList()
        {
            object objectToSerialize = null;
            DataContractSerializer serializer = GetSerializer();
            IFileOperations fileOperationsService = DependencyService.Get<IFileOperations>();
            // A using block accepts a null stream, so the check inside is what skips reading when
            // the file is missing or empty.
            using (Stream readStream = await fileOperationsService.GetReadStream(CUSTOM_DMG_FILE))
            {
                try
                {
                    if (readStream != null && readStream.Length > 0)
                    {
                        objectToSerialize = serializer.ReadObject(readStream);
                        readStream.Dispose();
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            return objectToSerialize;
        }

    }
}
