/*
 * Gives the shared app file access on Android through the Xamarin.Forms dependency registration
 * above. There are two working folders, each named DataLINE: one under the personal folder for the
 * plain read and write streams, and one under the public Downloads directory for .dcx files,
 * exported XML, saved reports and the temp file. The main path is SaveXmlFile. It walks a report
 * request's records and decodes each event's raw bytes into the sensor configs with
 * GetSensorValue. It then builds a sensorDataDocument tree, checks it against the embedded schema
 * parsed in the constructor, and saves it. If a validation error makes ValidationEventHandler
 * throw, SaveXmlFile deletes the target and reports Failed.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DravoVio.Common;
using DravoVio.Common.ReportClass;
using DravoVio.CommonInterfaces;
using DravoVio.OfflineServicesBase;
using DravoVio.ReportingEngine;
using DravoVio.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.InterfaceImplementations.FileOperations))]
namespace DravoVio.Droid.InterfaceImplementations
{
    /// <summary>
    /// Holds one parsed schema per instance. Every other member works on paths, so this schema is
    /// the only state that calls share.
    /// </summary>
    public class FileOperations : IFileOperations
    {
        /// <summary>
        /// Parsed form of the text in usdaSchema. SaveXmlFile adds it to each document before
        /// validating.
        /// </summary>
        XmlSchema xmlSchema;
        /// <summary>
        /// Schema text that every exported document must satisfy. containerNum must be exactly 11
        /// characters and recorderSerial must not be empty. The three correction factors and every
        /// data value must be xs:decimal. Each date must be on or after 2018-01-01, or else be
        /// empty. The child elements must appear in the declared order. flags is the only optional
        /// element.
        /// </summary>
        StringReader usdaSchema = new StringReader(@"<?xml version = ""1.0"" encoding = ""UTF-8"" ?>
<xs:schema xmlns:xs = ""http://www.w3.org/2001/XMLSchema"" elementFormDefault=""qualified"">
<xs:element name= ""sensorDataDocument"" >
<xs:complexType >
<xs:sequence >
<xs:element name= ""header"" >
<xs:complexType >
<xs:sequence >
<xs:element name= ""containerNum"" >
<xs:simpleType >
<xs:restriction base= ""xs:string"" >
<xs:length value = ""11"" />
</xs:restriction >
</xs:simpleType >
</xs:element >
<xs:element name = ""recorderSerial"" >
<xs:simpleType >
<xs:restriction base=""xs:string"" >
<xs:minLength value = ""1"" />
</xs:restriction >
</xs:simpleType >
</xs:element >
<xs:element name = ""controllerSerial"" type=""xs:string""/>
<xs:element name = ""correctionFactInCelsius"" >
<xs:complexType >
<xs:sequence >
<xs:element name = ""usda1"" type=""xs:decimal""/>
<xs:element name = ""usda2"" type=""xs:decimal""/>
<xs:element name = ""usda3"" type=""xs:decimal""/>
</xs:sequence >
</xs:complexType >
</xs:element >
</xs:sequence >
</xs:complexType >
</xs:element >
<xs:element name = ""data"" >
<xs:complexType >
<xs:sequence >
<xs:element name = ""dataLine"" maxOccurs=""unbounded"">
<xs:complexType >
<xs:sequence >
<xs:element name = ""date"" nillable=""true"">
<xs:simpleType >
<xs:union >
<xs:simpleType >
<xs:restriction base = ""xs:date"" >
<xs:minInclusive value = ""2018-01-01""/>
</xs:restriction >
</xs:simpleType >
<xs:simpleType >
<xs:restriction base = ""xs:string"" >
<xs:whiteSpace value =""collapse"" />
<xs:length value = ""0"" />
</xs:restriction >
</xs:simpleType >
</xs:union >
</xs:simpleType >
</xs:element >
<xs:element name = ""time"" nillable = ""true"" >
<xs:simpleType >
<xs:union >
<xs:simpleType >
<xs:restriction base = ""xs:time"" >
<xs:minInclusive value = ""00:00:00"" />
</xs:restriction >
</xs:simpleType >
<xs:simpleType >
<xs:restriction base = ""xs:string"" >
<xs:whiteSpace value= ""collapse"" />
<xs:length value = ""0"" />
</xs:restriction >
</xs:simpleType >
</xs:union >
</xs:simpleType >
</xs:element >
<xs:element name = ""setp"" type=""xs:decimal""/>
<xs:element name = ""sup"" type=""xs:decimal""/>
<xs:element name = ""ret"" type=""xs:decimal""/>
<xs:element name = ""usda"" >
<xs:complexType >
<xs:sequence >
<xs:element name = ""s1"" type=""xs:decimal""/>
<xs:element name = ""s2"" type=""xs:decimal""/>
<xs:element name = ""s3"" type=""xs:decimal""/>
</xs:sequence >
</xs:complexType >
</xs:element >
<xs:element name = ""flags"" type=""xs:string"" nillable = ""true"" minOccurs = ""0"" />
</xs:sequence >
</xs:complexType >
</xs:element >
</xs:sequence >
</xs:complexType >
</xs:element >
</xs:sequence >
</xs:complexType >
</xs:element >
</xs:schema > ");
        /// <summary>
        /// Parses the schema text once, so SaveXmlFile can validate without reparsing. The read
        /// passes no event handler, so malformed schema text throws here rather than being
        /// reported.
        /// </summary>
        public FileOperations()
        {
            if (this.xmlSchema == null)
            {
                this.xmlSchema = XmlSchema.Read(usdaSchema, null);
            }
        }
        /// <summary>
        /// GetReadStream
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public Task<System.IO.Stream> GetReadStream(string filePath)
        {
            // Stays null if any step in the try block throws, because the catch does not assign
            // it.
            StreamReader fileStream = null;

            try
            {
                // The folder must exist before File.Create below, which does not create missing
                // directories.
                CreateDirecotryIfNotExists();
                // Keeps only the file name from filePath, so any directory the caller passes is
                // dropped. For example, "x/y/log.txt" resolves to Personal/DataLINE/log.txt.
                string fileFullNamePath = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "DataLINE")
                           , System.IO.Path.GetFileName(filePath));

                if (!System.IO.File.Exists(fileFullNamePath))
                {
                    // Creates an empty file so a first read finds a stream, not a missing file.
                    // The handle from Create is closed at once, so the StreamReader below can open
                    // the same file.
                    System.IO.File.Create(fileFullNamePath).Close();
                }

                // The reader is never disposed here; the caller owns the returned BaseStream and
                // must close it.
                fileStream = new StreamReader(fileFullNamePath);
            }
            catch (System.Exception ex)
            {

            }
            // The file is opened synchronously above; the task only hands the stream back after a
            // 10 ms delay.
            return Task.Delay(10).ContinueWith((t) =>
           {
               return fileStream.BaseStream;
           });
        }
        /// <summary>
        /// GetWriteStream
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public Task<System.IO.Stream> GetWriteStream(string filePath)
        {
            // Same folder and name rules as GetReadStream: only the file name of filePath is used,
            // under Personal/DataLINE.
            CreateDirecotryIfNotExists();
            string fileFullNamePath = System.IO.Path.Combine(System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "DataLINE")
                       , System.IO.Path.GetFileName(filePath));
            // A StreamWriter opened on a path truncates an existing file or creates a new one, so
            // earlier contents are lost. The caller owns the returned BaseStream.
            StreamWriter fileStream = new System.IO.StreamWriter(fileFullNamePath);
            return Task.Delay(10).ContinueWith((t) =>
           {
               return fileStream.BaseStream;
           });
        }
        /// <summary>
        /// CreateDirecotryIfNotExists
        /// </summary>
        private void CreateDirecotryIfNotExists()
        {
            // Personal/DataLINE is the folder used by the two single-argument stream methods. The
            // Downloads methods use their own DataLINE folder and do not call this.
            string folderPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "DataLINE");
            if (!Directory.Exists(folderPath))
            {
                Directory.CreateDirectory(folderPath);
            }
        }
        /// <summary>
        /// FileExits
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool FileExits(string fileName)
        {
            // Checks the path exactly as given, unlike the stream methods, which rebase names into
            // DataLINE. Callers must pass a full path.
            return System.IO.File.Exists(fileName);
        }
        /// <summary>
        /// DeleteFile
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public async Task<bool> DeleteFile(string fileName)
        {
            // Returns true when the name is empty or the file is already gone. It returns false
            // only when resolving or deleting throws.
            try
            {
                if (!string.IsNullOrEmpty(fileName))
                {
                    // Resolves the name into Downloads/DataLINE and keeps only its file-name part.
                    // A full path that points elsewhere therefore still targets a file of the same
                    // name in that folder.
                    string path = System.IO.Path.Combine(System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, Android.OS.Environment.DirectoryDownloads), "DataLINE"
                            , System.IO.Path.GetFileName(fileName));
                    if (System.IO.File.Exists(path))
                        System.IO.File.Delete(path);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// GetWriteStream
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public async Task<bool> GetWriteStream(string filePath, byte[] bytes)
        {
            // Writes only over a file that already exists, and returns false without creating
            // anything otherwise. FileMode.Create truncates the file first, so the bytes replace
            // the old contents rather than appending.
            if (System.IO.File.Exists(filePath))
            {
                var fileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                await fileStream.WriteAsync(bytes, 0, bytes.Count());
                await fileStream.FlushAsync();
                fileStream.Close();
                return true;
            }

            return false;
        }
        /// <summary>
        /// GetWriteStream
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="stream"></param>
        /// <returns></returns>
        public async Task<bool> GetWriteStream(string filePath, System.IO.Stream stream)
        {
            // Same rule as the byte-array overload. CopyToAsync reads from the source stream's
            // current position to its end, so a caller that has just written to the stream must
            // rewind it first.
            if (System.IO.File.Exists(filePath))
            {
                var fileStream = new System.IO.FileStream(filePath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                await stream.CopyToAsync(fileStream);
                await fileStream.FlushAsync();
                fileStream.Close();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates an empty .dcx file in Downloads/DataLINE and returns its full path. The name is
        /// the container ID, an underscore, a 14-digit local timestamp with second precision, and
        /// the extension. For example, ID "C1" gives "C1_" followed by yyyyMMddHHmmss and ".dcx".
        /// </summary>
        public async Task<string> CreateDCXFilePath(string containerID)
        {
            string folderPath = System.IO.Path.Combine(System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, Android.OS.Environment.DirectoryDownloads), "DataLINE");
            // Local time at one-second resolution. Two calls with the same containerID in the same
            // second produce the same name, and the delete below then replaces the earlier file.
            string fileName = DateTime.Now.ToString("yyyyMMddHHmmss");
            string fileFullNamePath = System.IO.Path.Combine(folderPath, string.Concat(containerID, "_"
                , fileName, ".dcx"));
            try
            {
                if (File.Exists(fileFullNamePath))
                {
                    File.Delete(fileFullNamePath);
                }
                // Nothing is written; the file exists only so later calls can open it by this
                // path.
                System.IO.FileStream file = File.Create(fileFullNamePath);
                await file.FlushAsync();
                file.Close();
            }
            catch (Exception ex)
            {
            }
            // The path is returned even when the catch above swallowed a failure. A caller must
            // check that the file exists before relying on it.
            return fileFullNamePath;
        }

        /// <summary>
        /// Downloads/DataLINE is shared by the DCX, XML, Save and temp-file methods. Nothing here
        /// creates the folder, so writers assume it already exists.
        /// </summary>
        public string GetDcxDownloadPath()
        {
            return System.IO.Path.Combine(System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, Android.OS.Environment.DirectoryDownloads), "DataLINE"); 
        }
        /// <summary>
        /// GetFiles
        /// </summary>
        /// <param name="folderPath"></param>
        /// <param name="searchString"></param>
        /// <returns></returns>
        public async Task<List<string>> GetFiles(string folderPath, string searchString)
        {
            // searchString is a wildcard pattern such as "*.dcx". Only the top level of the folder
            // is searched, and full paths are returned. A missing folder throws, and the catch
            // rethrows the same exception unchanged.
            try
            {
                DirectoryInfo d = new DirectoryInfo(folderPath);
                List<string> files = new List<string>();
                FileInfo[] Files = d.GetFiles(searchString);

                foreach (FileInfo file in Files)
                {

                    files.Add(file.FullName);
                }
                return files;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// GetFileSize
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public long GetFileSize(string filePath)
        {
            // Starts at 0, so both an empty file and a missing or unreadable path yield 0.
            // FileInfo.Length throws when the file is absent, and the catch below swallows it.
            long size = 0;

            try
            {
                System.IO.FileInfo f = new System.IO.FileInfo(filePath);
                size = f.Length;
            }
            catch (Exception)
            {

            }

            return size;
        }

        /// <summary>
        /// Like GetFiles with no filter: every top-level file, as full paths, with errors rethrown.
        /// </summary>
        public List<string> GetFilesInDirectory(string directoryPath)
        {
            try
            {
                DirectoryInfo d = new DirectoryInfo(directoryPath);
                List<string> files = new List<string>();
                FileInfo[] Files = d.GetFiles();

                foreach (FileInfo file in Files)
                {
                    files.Add(file.FullName);
                }
                return files;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Wraps each matching file with its name, creation time, size and full path.
        /// </summary>
        public List<FileInformation> GetDCXFiles(string folderPath, string searchString)
        {
            try
            {
                DirectoryInfo d = new DirectoryInfo(folderPath);
                List<FileInformation> files = new List<FileInformation>();
                // Sorted newest-written first by last write time, although the CreatedDate stored
                // for each file is its creation time.
                foreach (FileInfo file in d.GetFiles(searchString).OrderByDescending(f => f.LastWriteTime).ToList())
                {
                    files.Add(new FileInformation() { FileName = file.Name, CreatedDate = file.CreationTime, FileSize = file.Length, FileFullName = file.FullName });
                }
                return files;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the stream's whole contents to Downloads/DataLINE/filename, replacing any earlier
        /// file. For any contentType other than "application/html" it then asks Android to open the
        /// file in a viewer app the user picks.
        /// </summary>
        public void Save(string filename, string contentType, MemoryStream stream)
        {
            // Despite its name, myDir is the target file, not a directory.
            Java.IO.File myDir = new Java.IO.File(new Java.IO.File(GetDcxDownloadPath()), filename);
            if (myDir.Exists())
            {
                // Deleting first means a failed write leaves no file, so the Exists check below
                // skips the viewer.
                myDir.Delete();
            }

            try
            {
                Java.IO.FileOutputStream fos = new Java.IO.FileOutputStream(myDir);
                fos.Write(stream.ToArray());

                // to prevent file corruption, always run these two lines
                fos.Flush();
                fos.Close();
            }
            catch (Exception ex)
            {
                // Write failures are swallowed. The only visible result of a failure is that no
                // viewer opens.
                ex.ToString();
            }

            if (myDir.Exists() && contentType != "application/html")
            {
                var intent = new Intent(Intent.ActionView);
                intent.SetFlags(ActivityFlags.ClearTop | ActivityFlags.NewTask);
                var path = Android.Net.Uri.FromFile(myDir);
                // The MIME type comes from the file extension. For example, "report.pdf" gives
                // "pdf", which resolves to "application/pdf".
                var extension = Android.Webkit.MimeTypeMap.GetFileExtensionFromUrl(path.ToString());
                var mimeType = Android.Webkit.MimeTypeMap.Singleton.GetMimeTypeFromExtension(extension);
                // Set the data and type.  Get the URI for the data and set the type to file type
                var photoURI = global::Android.Support.V4.Content.FileProvider.GetUriForFile(Xamarin.Forms.DependencyService.Get<IAndroidGlobals>().ActivityContext, Android.App.Application.Context.PackageName + ".provider", myDir);
                // Lets the chosen app read the content URI without holding storage permission
                // itself.
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);
                intent.SetDataAndType(photoURI, mimeType);
                // Shows an app chooser instead of launching a default handler directly.
                var newIntent = Intent.CreateChooser(intent, "Choose App");
                Xamarin.Forms.Forms.Context.StartActivity(newIntent);
            }
        }

        /// <summary>
        /// Ignores filePath and returns the folder that SaveXmlFile writes into.
        /// </summary>
        public async Task<string> GetXmlFile(string filePath)
        {
            return this.GetDcxDownloadPath();
        }

        /// <summary>
        /// Returns Success only after the whole document has been built, has passed schema
        /// validation and has been saved. Any exception in between returns Failed and removes the
        /// target file.
        /// </summary>
        public async Task<ExportStatus> SaveXmlFile(string fileName, object request)
        {
            // A request of another type becomes null. The first dereference inside the try block
            // then throws, and the method returns Failed.
            var generateReportRequest = request as GrenerateReportRequest;
            var exportStatus = ExportStatus.NotSet;
            var myPath = System.IO.Path.Combine(this.GetDcxDownloadPath(), fileName);
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // first we create the Xml declaration part
                XmlNode xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", "yes");
                xmlDoc.AppendChild(xmlDeclaration);
                XmlElement mainNode = xmlDoc.CreateElement("sensorDataDocument");
                // Declares the xsi prefix on the root through the reserved xmlns namespace, so the
                // schema-instance attribute below serializes under that prefix.
                var xsiAttribute = xmlDoc.CreateAttribute("xmlns", "xsi", "http://www.w3.org/2000/xmlns/");
                xsiAttribute.Value = "http://www.w3.org/2001/XMLSchema-instance";
                mainNode.Attributes.Append(xsiAttribute);
                // Placed in the XMLSchema-instance namespace, so validators treat it as a schema
                // hint and not as an undeclared attribute.
                mainNode.SetAttribute("noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance", "USDATemperatureLog.xsd");
                XmlElement headerElement = xmlDoc.CreateElement("header");
                XmlElement containerNoElement = xmlDoc.CreateElement("containerNum");
                // ContainerID must be exactly 11 characters, or Validate below fails.
                containerNoElement.AppendChild(xmlDoc.CreateTextNode(generateReportRequest.ReportHeaderFooterInfo.ContainerID));

                XmlElement recorderSerial = xmlDoc.CreateElement("recorderSerial");
                // An empty DCSerNum fails the schema's minLength of 1.
                recorderSerial.AppendChild(xmlDoc.CreateTextNode(generateReportRequest.ReportHeaderFooterInfo.DCSerNum));

                XmlElement controllerSerial = xmlDoc.CreateElement("controllerSerial");
                controllerSerial.AppendChild(xmlDoc.CreateTextNode(generateReportRequest.ReportHeaderFooterInfo.ContSerNum));

                XmlElement correctionFactInCelsius = xmlDoc.CreateElement("correctionFactInCelsius");

                XmlElement usda1 = xmlDoc.CreateElement("usda1");
                // Correction factors are written with one decimal and data values with two.
                // Formatting uses the invariant culture, because the schema's xs:decimal accepts only
                // a period as the separator.
                usda1.AppendChild(xmlDoc.CreateTextNode(string.Format(CultureInfo.InvariantCulture, "{0:0.0}", generateReportRequest.ReportHeaderFooterInfo.USDA1Reading)));

                XmlElement usda2 = xmlDoc.CreateElement("usda2");
                usda2.AppendChild(xmlDoc.CreateTextNode(string.Format(CultureInfo.InvariantCulture, "{0:0.0}", generateReportRequest.ReportHeaderFooterInfo.USDA2Reading)));

                XmlElement usda3 = xmlDoc.CreateElement("usda3");
                usda3.AppendChild(xmlDoc.CreateTextNode(string.Format(CultureInfo.InvariantCulture, "{0:0.0}", generateReportRequest.ReportHeaderFooterInfo.USDA3Reading)));

                // The append order must match the schema's xs:sequence of usda1, usda2, usda3; any
                // other order fails validation.
                correctionFactInCelsius.AppendChild(usda1);
                correctionFactInCelsius.AppendChild(usda2);
                correctionFactInCelsius.AppendChild(usda3);


                // Header children must follow the schema's order: containerNum, recorderSerial,
                // controllerSerial, correctionFactInCelsius.
                headerElement.AppendChild(containerNoElement);
                headerElement.AppendChild(recorderSerial);
                headerElement.AppendChild(controllerSerial);
                headerElement.AppendChild(correctionFactInCelsius);

                XmlElement dataElementWrapper = xmlDoc.CreateElement("data");
                // Holds the most recent setpoint record seen earlier in the list. Data lines
                // before any setpoint record are written with 0.00.
                float setpointToWrite = 0.00F;
                // The last daily record that had events. It is used to move hour-0 events to the
                // next day when two daily records share a date.
                DailyRecordDCX prevDailyRecord = null;
                // Matches the schema's lower date bound of 2018-01-01. Records dated earlier are
                // skipped entirely, including setpoint records, so they never change
                // setpointToWrite.
                DateTime startDateTime = new DateTime(2018, 1, 1, 0, 0, 0);

                foreach (var record in generateReportRequest.RecordsList)
                {
                    // Compare returns -1 only when the record is earlier, so records exactly at
                    // the bound are kept.
                    if(DateTime.Compare(record.RecordDate, startDateTime) != -1)
                    {
                        switch (record.RecordType)
                        {
                            case RecTypes.DAILY_REC:
                                {
                                    DailyRecordDCX dailyRecord = (DailyRecordDCX)record;
                                    int usdaCount = 0;
                                    DateTime dailyRecordDate = dailyRecord.RecordDate;
                                    // Reset for each daily record. Once an event moves it to the
                                    // next day, later events of the same record keep that date.
                                    string dailyRecordDateString = dailyRecordDate.ToString("yyyy-MM-dd");
                                    int recordCount = 0;
                                    // Used to recognise the last event in the record, for the
                                    // system-type-256 date rule below.
                                    int recordsCount = dailyRecord.SensorEventList.Count;
                                    if (dailyRecord.SensorEventList.Count > 0)
                                    {
                                        foreach (var logEvent in dailyRecord.SensorEventList)
                                        {
                                            recordCount++;
                                                // The five configs are looked up again for each
                                                // event. Their SensorValue fields are overwritten by
                                                // every decode, so each line must be written before
                                                // the next event is decoded.
                                                var sensor200 = dailyRecord.AssociatedConfigRecord.SensorConfigs.Where(x => x.SensorID == 200).FirstOrDefault();
                                                var sensor201 = dailyRecord.AssociatedConfigRecord.SensorConfigs.Where(x => x.SensorID == 201).FirstOrDefault();
                                                var sensor202 = dailyRecord.AssociatedConfigRecord.SensorConfigs.Where(x => x.SensorID == 202).FirstOrDefault();
                                                var sensor203 = dailyRecord.AssociatedConfigRecord.SensorConfigs.Where(x => x.SensorID == 203).FirstOrDefault();
                                                var sensor204 = dailyRecord.AssociatedConfigRecord.SensorConfigs.Where(x => x.SensorID == 204).FirstOrDefault();

                                                // An event is written only when all five sensor IDs
                                                // are configured; otherwise it produces no dataLine.
                                                if (sensor200 != null && sensor201 != null && sensor202 != null && sensor203 != null && sensor204 != null)
                                                {
                                                    // Each call decodes this event's bytes into the
                                                    // config's SensorValue. The lines below read the
                                                    // value back from the config.
                                                    GetSensorValue(logEvent.Data, sensor200, ref usdaCount);
                                                    GetSensorValue(logEvent.Data, sensor201, ref usdaCount);
                                                    GetSensorValue(logEvent.Data, sensor202, ref usdaCount);
                                                    GetSensorValue(logEvent.Data, sensor203, ref usdaCount);
                                                    GetSensorValue(logEvent.Data, sensor204, ref usdaCount);
                                                    XmlElement dataElement = xmlDoc.CreateElement("dataLine");

                                                    XmlElement dateElement = xmlDoc.CreateElement("date");
                                                    // Only when the system type is 256, an hour-0 event
                                                    // is dated one day after the record. This applies
                                                    // when it is the last of several events in the
                                                    // record, or when the previous daily record had the
                                                    // same date. For example, in a record dated D whose
                                                    // final event is at hour 0, that event is written as
                                                    // D+1.
                                                    if ((int)DCXUtils.DCXSysType == 256)
                                                    {
                                                        if (recordCount == recordsCount && recordsCount > 1 && logEvent.Hour == 0)
                                                        {
                                                            dailyRecordDate = dailyRecord.RecordDate;
                                                            dailyRecordDate = dailyRecordDate.AddDays(1);
                                                            dailyRecordDateString = dailyRecordDate.ToString("yyyy-MM-dd");
                                                        }
                                                        else if (prevDailyRecord != null && prevDailyRecord.RecordDate == dailyRecord.RecordDate && logEvent.Hour == 0)
                                                        {
                                                            dailyRecordDate = dailyRecord.RecordDate;
                                                            dailyRecordDate = dailyRecordDate.AddDays(1);
                                                            dailyRecordDateString = dailyRecordDate.ToString("yyyy-MM-dd");
                                                        }
                                                    }
                                                    // For any system type, an event at 24:00 is written
                                                    // under the next day's date.
                                                    if (logEvent.Hour == 24 && logEvent.Minute == 0)
                                                    {
                                                        dailyRecordDate = dailyRecord.RecordDate;
                                                        dailyRecordDate = dailyRecordDate.AddDays(1);
                                                        dailyRecordDateString = dailyRecordDate.ToString("yyyy-MM-dd");
                                                    }
                                                    dateElement.AppendChild(xmlDoc.CreateTextNode(dailyRecordDateString));


                                                    XmlElement timeElement = xmlDoc.CreateElement("time");
                                                    // Formatted with a 24-hour clock, giving values such
                                                    // as "13:05:00", which fits the schema's xs:time.
                                                    timeElement.AppendChild(xmlDoc.CreateTextNode(logEvent.TimeStamp.ToString("HH:mm:ss")));

                                                    XmlElement setpElement = xmlDoc.CreateElement("setp");
                                                    setpElement.AppendChild(xmlDoc.CreateTextNode(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", setpointToWrite)));

                                                    XmlElement supElement = xmlDoc.CreateElement("sup");
                                                    // The replacement is stored back into the shared
                                                    // config before formatting. For example, a decoded
                                                    // -127 is written as "-70.00".
                                                    sensor200.SensorValue = SetSensorValueIfOutOfRange(sensor200.SensorValue);
                                                    supElement.AppendChild(xmlDoc.CreateTextNode(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", sensor200.SensorValue)));

                                                    XmlElement retElement = xmlDoc.CreateElement("ret");
                                                    sensor201.SensorValue = SetSensorValueIfOutOfRange(sensor201.SensorValue);
                                                    retElement.AppendChild(xmlDoc.CreateTextNode(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", sensor201.SensorValue)));

                                                    XmlElement usdaElement = xmlDoc.CreateElement("usda");
                                                    XmlElement s1Element = xmlDoc.CreateElement("s1");
                                                    sensor202.SensorValue = SetSensorValueIfOutOfRange(sensor202.SensorValue);
                                                    s1Element.AppendChild(xmlDoc.CreateTextNode(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", sensor202.SensorValue)));
                                                    XmlElement s2Element = xmlDoc.CreateElement("s2");
                                                    sensor203.SensorValue = SetSensorValueIfOutOfRange(sensor203.SensorValue);
                                                    s2Element.AppendChild(xmlDoc.CreateTextNode(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", sensor203.SensorValue)));
                                                    XmlElement s3Element = xmlDoc.CreateElement("s3");
                                                    sensor204.SensorValue = SetSensorValueIfOutOfRange(sensor204.SensorValue);
                                                    s3Element.AppendChild(xmlDoc.CreateTextNode(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", sensor204.SensorValue)));

                                                    usdaElement.AppendChild(s1Element);
                                                    usdaElement.AppendChild(s2Element);
                                                    usdaElement.AppendChild(s3Element);

                                                    // Child order must match the schema's sequence of
                                                    // date, time, setp, sup, ret, usda. The optional
                                                    // flags element is never written.
                                                    dataElement.AppendChild(dateElement);
                                                    dataElement.AppendChild(timeElement);
                                                    dataElement.AppendChild(setpElement);
                                                    dataElement.AppendChild(supElement);
                                                    dataElement.AppendChild(retElement);
                                                    dataElement.AppendChild(usdaElement);

                                                    dataElementWrapper.AppendChild(dataElement);
                                                }
                                        }
                                        // Updated only for records that had events, so a daily
                                        // record with no events does not affect the next record's
                                        // hour-0 rule.
                                        prevDailyRecord = dailyRecord;
                                    }
                                }
                                break;
                            case RecTypes.SET_POINT_REC:
                                {
                                    // The new setpoint applies to every data line from later daily
                                    // records, until another setpoint record appears.
                                    setpointToWrite = ((SetPointRecordDCX)record).Setpoint;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    

                }
                mainNode.AppendChild(headerElement);
                mainNode.AppendChild(dataElementWrapper);
                xmlDoc.AppendChild(mainNode);
                // Validation runs before Save. An error raised through ValidationEventHandler
                // escapes to the catch block, so no file is written at all.
                xmlDoc.Schemas.Add(this.xmlSchema);
                xmlDoc.Validate(ValidationEventHandler);
                xmlDoc.Save(myPath); // save file
                exportStatus = ExportStatus.Success;
            }
            catch (Exception ex)
            {
                // DeleteFile contains no await, so it completes synchronously here even though its
                // task is not awaited.
                this.DeleteFile(myPath);
                exportStatus = ExportStatus.Failed;
            }
            return exportStatus;
        }

        /// <summary>
        /// Warnings only print a prefix to the console and let validation continue. Errors are
        /// logged and then thrown, which ends SaveXmlFile through its catch block.
        /// </summary>
        private static void ValidationEventHandler(object sender, ValidationEventArgs args)
        {
            if (args.Severity == XmlSeverityType.Warning)
                Console.Write("\nWARNING: ");

            else if (args.Severity == XmlSeverityType.Error)
            {
                LogHelper.WriteLog(LogType.ERROR, args.Message);
                throw new Exception("Schema Validation Failed");
            }
        }

        /// <summary>
        /// Maps the decoded values -5000 and -127 to -70 and returns every other value unchanged.
        /// For example, -127 from the thermistor decoding below becomes -70.
        /// </summary>
        private float SetSensorValueIfOutOfRange(float sensorVal)
        {
            if (sensorVal == -5000 || sensorVal == -127)
            {
                return -70;
            }
            return sensorVal;
        }

        /// <summary>
        /// Copies DCXSize bytes starting at DCXOffset out of the event data and decodes them
        /// according to DCXFmt. The result goes into sensorCfg.SensorValue. Formats without a
        /// decode branch leave the value from the previous event in place.
        /// </summary>
        public void GetSensorValue(byte[] bytes, DCXSensorCfg sensorCfg, ref int index)
        {
            short tVal;
            float sensorVal = 0f;

            try
            {
                byte[] sbytes = new byte[sensorCfg.DCXSize];
                try
                {
                    // If the range lies outside the data, the failure is logged and sbytes stays
                    // all zeros, so decoding continues on zero bytes.
                    Buffer.BlockCopy(bytes, sensorCfg.DCXOffset, sbytes, 0, sensorCfg.DCXSize);
                }
                catch(System.Exception ex)
                {
                    MessageLogger.LogMessage($"Exception in  getting bytes SensorID:{sensorCfg.SensorID} DCXSize:{sensorCfg.DCXSize}");
                    MessageLogger.HandleException(ex);
                }
                switch ((SensorFormatValues)sensorCfg.DCXFmt)
                {
                    case SensorFormatValues.SENS_EVT_FMT_U8:
                        sensorCfg.SensorValue = (float)sbytes[0];
                        break;

                    case SensorFormatValues.SENS_EVT_FMT_S16:
                        // BitConverter reads the two bytes in the platform's byte order.
                        sensorCfg.SensorValue = System.BitConverter.ToInt16(sbytes, 0);
                        break;
                    case SensorFormatValues.SENS_EVT_FMT_THERM:
                    case SensorFormatValues.SENS_EVT_FMT_SUPPLY_THERM:
                    case SensorFormatValues.SENS_EVT_FMT_LUMBER_THERM:
                        // Sign-extends the single byte into a short: 0xFF becomes -1 and 0x81
                        // becomes -127, while 0x00 to 0x7F keep their value.
                        tVal = (sbytes[0] > 127) ? (short) (sbytes[0] | 0xff00) : sbytes[0];
                        // Piecewise mapping of the signed byte. Traced values: -127 stays -127.
                        // -128 and -126 become -30. -110 becomes -14 by adding 96. -98 becomes -2.
                        // -20 becomes 3.15 - 1 = 2.15. 10 becomes 3.5. 40 becomes 40 / 4 = 10.
                        // Anything from 121 up becomes 30.
                        if (tVal == -127)
                            sensorVal = tVal;
                        else if (tVal <= -126)
                            sensorVal = -30;
                        else if (tVal >= -125 && tVal <= -99)
                            sensorVal = Convert.ToSingle(tVal + 96);
                        else if (tVal == -98)
                            sensorVal = -2;
                        else if (tVal >= -97 && tVal <= 4)
                            sensorVal = 3.15f + (Convert.ToSingle(tVal) / 20);
                        else if (tVal > 4 && tVal <= 14)
                            sensorVal = 3.5f;
                        else if (tVal >= 15 && tVal <= 120)
                            sensorVal = Convert.ToSingle(tVal) / 4;
                        else if (tVal >= 121)
                            sensorVal = 30F;

                        sensorCfg.SensorValue = sensorVal;
                        break;
                    case SensorFormatValues.SENS_EVT_FMT_RH:
                        short rhVal = System.BitConverter.ToInt16(sbytes, 0);
                        // Values equal to the config's out-of-range or off marker are stored raw
                        // and skip scaling.
                        if (rhVal == sensorCfg.OutRngVal)
                        {
                            sensorCfg.SensorValue = (float)rhVal;
                            break;
                        }
                        else if (rhVal == sensorCfg.OffVal)
                        {
                            sensorCfg.SensorValue = (float)rhVal;
                            break;
                        }
                        int pDigits = 0;
                        float logValue = 0.0f;
                        pDigits = sensorCfg.DCXLogMult;
                        // Scales by 10 to the power of DCXLogMult. For example, raw 853 with a
                        // multiplier of 1 gives 85.3.
                        logValue = Convert.ToSingle(rhVal) / Convert.ToSingle((Math.Pow(10, pDigits)));
                        sensorCfg.SensorValue = logValue;
                        break;

                    case SensorFormatValues.SENS_EVT_FMT_LOGMULT:

                        // Stored as the raw 16-bit integer, with no DCXLogMult scaling, unlike the
                        // RH branch.
                        sensorCfg.SensorValue = (float)System.BitConverter.ToInt16(sbytes, 0);
                        break;
                    // These formats leave SensorValue unchanged, so it keeps whatever the previous
                    // decode stored.
                    case SensorFormatValues.SENS_EVT_FMT_NOT_USED:
                        break;
                    case SensorFormatValues.SENS_EVT_FMT_STR:
                        break;
                    case SensorFormatValues.SENS_EVT_FMT_FLOAT:
                        break;
                    case SensorFormatValues.SENS_EVT_NEW_FMT_SUPPLY_THERM:
                        break;
                    case SensorFormatValues.SENS_EVT_NEW_FMT_LUMBER_THERM:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {

            }


        }

        public async Task<string> ImportDCXFile()
        {
            // Always returns an empty string.
            return string.Empty;
        }

        public async Task<string> CreateAndCopyDemoDCXFile()
        {
            // Creates an empty DEMO123456Z_timestamp.dcx in Downloads/DataLINE first. If the
            // resource below is missing, that empty file is left behind.
            var fileName = await this.CreateDCXFilePath("DEMO123456Z");
            // Looks up the demo file embedded as a manifest resource in the DravoVio.Android
            // assembly.
            System.IO.Stream demoDcxStream = System.Reflection.Assembly.Load(new System.Reflection.AssemblyName("DravoVio.Android")).GetManifestResourceStream("DravoVio.Droid.Assets.DemoFile.dcx");
            if (demoDcxStream == null)
            {
                LogHelper.WriteLog(LogType.ERROR, "DemoFile.dcx file not found");
                return string.Empty;
            }
            // FileMode.Create truncates the empty file made above before the demo bytes are copied
            // in.
            var fileStream = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            await demoDcxStream.CopyToAsync(fileStream);
            await fileStream.FlushAsync();
            fileStream.Close();
            // Returns only the file name, not the full path that CreateDCXFilePath produced.
            return System.IO.Path.GetFileName(fileName);
        }

        public Task OpenDownloadFileLocation()
        {
            return null;
        }
        public System.IO.Stream GetTempFileStream()
        {
            // Always uses the same file, DcxDataAnd.txt in Downloads/DataLINE, so each call
            // replaces the previous contents. The caller owns the returned stream and must close
            // it.
            var folderPath = System.IO.Path.Combine(System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, Android.OS.Environment.DirectoryDownloads), "DataLINE");
            var tempFile = Path.Combine(folderPath,"DcxDataAnd.txt");
            if (File.Exists(tempFile))
            {
                File.Delete(tempFile);
            }
            return new System.IO.StreamWriter(tempFile).BaseStream;
        }
    }

}
