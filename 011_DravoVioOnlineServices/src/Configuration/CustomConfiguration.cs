/*
 * Saves and loads custom configuration lists as DataContract XML through the platform's
 * IFileOperations service, which it gets from the Xamarin.Forms DependencyService. A ConfigSource
 * value picks both the file name, through GetCustomConfigFileName, and the serializer type,
 * through GetSerializer. A list must therefore be read back with the same source it was saved
 * under. Only CTRL and DC have a serializer.
 */
namespace DravoVio.OnlineServices.Configuration
{
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Threading.Tasks;

    using DravoVio.Common;
    using DravoVio.CommonInterfaces;
    using DravoVio.Utilities;

    using Xamarin.Forms;

    public class CustomConfiguration
    {
        #region Methods

        private const string CUSTOM_CTRL_CONFIG_FOLDER = "CUSTOM_CONFIG\\CTRL_CONFIG";
        private const string CUSTOM_DC_CONFIG_FOLDER = "CUSTOM_CONFIG\\DC_CONFIG";
        private const string CUSTOM_RPT_TMPL_FOLDER = "CUSTOM_CONFIG\\RPT_TMPL";

        private const string CUSTOM_CTRL_CONFIG_FILE = "Custom_CTRL_Config.cfg";
        private const string CUSTOM_DC_CONFIG_FILE = "Custom_DC_Config.cfg";
        private const string CUSTOM_RPT_TMPL_FILE = "Custom_DC_Config.TMPL";
        private const string CUSTOM_DMG_FILE = "DATA_MGR_FILE_INFO.DMGR";

        /// <summary>
        /// Maps each of the four ConfigSource values to a fixed file name; any other value matches
        /// no case, and the method returns string.Empty.
        /// </summary>
        public string GetCustomConfigFileName(ConfigSource cfgSource)
        {
            var fileName = string.Empty;

            switch (cfgSource)
            {
                case ConfigSource.CTRL:                    
                    fileName = CUSTOM_CTRL_CONFIG_FILE;
                    break;
                case ConfigSource.DC:
                    fileName = CUSTOM_DC_CONFIG_FILE;
                    break;
                case ConfigSource.RPT:
                    fileName = CUSTOM_RPT_TMPL_FILE;
                    break;
                case ConfigSource.DMGR:
                    fileName = CUSTOM_DMG_FILE;
                    break;                
            }

            return fileName;
        }

        /// <summary>
        /// Returns a serializer for List&lt;ControllerConfigurationModel&gt; on CTRL and for
        /// List&lt;DataCoderConfiguration&gt; on DC, and null for every other source, including RPT
        /// and DMGR.
        /// </summary>
        private DataContractSerializer GetSerializer(ConfigSource cfgSource)
        {
            DataContractSerializer serializer = null;
            switch (cfgSource)
            {
                case ConfigSource.CTRL:
                    serializer = new DataContractSerializer(
                        typeof(List<ControllerConfigurationModel>));                    
                    break;
                case ConfigSource.DC:
                    serializer = new DataContractSerializer(
                        typeof(List<DataCoderConfiguration>));
                    break;
            }            

            return serializer;
        }

        /// <summary>
        /// The object passed in must be the list type that GetSerializer picks for cfgSource, or
        /// WriteObject throws. The method returns true when it completes, and any exception is
        /// rethrown to the caller, so it never returns false.
        /// </summary>
        public async Task<bool> SaveCustomConfig(string filename, object listToSerialize, ConfigSource cfgSource)
        {
            var pass = false;

            try
            {
                // start writing
                var serializer = GetSerializer(cfgSource);

                // The IFileOperations implementation decides where the file is stored and how it
                // is opened, not this class.
                var writeStream =
                    await DependencyService.Get<IFileOperations>().GetWriteStream(
                        GetCustomConfigFileName(cfgSource));

                pass = true;

                // Rewinds to offset 0 so serialization starts at the beginning of the file; a
                // stream that cannot seek throws here.
                writeStream.Seek(0, SeekOrigin.Begin);

                serializer.WriteObject(writeStream, listToSerialize);

                writeStream.Flush();
                writeStream.Dispose();
            }
            catch (System.Exception)
            {
                pass = false;
                throw;
            }

            return pass;
        }

        #endregion

        /// <summary>
        /// Returns null when the service gives no stream for the resolved name. Otherwise it
        /// returns the deserialized list as an object, which the caller must cast to the list type
        /// for cfgSource. Read errors are logged with LOG_ALWAYS and then rethrown.
        /// </summary>
        public async Task<object> ReadCustomConfigs(string filename, ConfigSource cfgSource)
        {
            object objectToSerialize = null;
            var serializer = GetSerializer(cfgSource);
            IFileOperations pclFileCommonInterface = DependencyService.Get<IFileOperations>();

            var tempFileName = GetCustomConfigFileName(cfgSource);
            var stream = await pclFileCommonInterface.GetReadStream(tempFileName);


            try
            {
                if (stream != null)
                {
                    objectToSerialize = serializer.ReadObject(stream);
                    stream.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                MessageLogger.HandleException(ex, LoggingType.LOG_ALWAYS);
                throw;
            }
            finally
            {
                if (stream != null)
                {
                    stream.Dispose();
                }
            }

            return objectToSerialize;
        }
    }
}
