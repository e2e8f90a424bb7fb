/*
 * Persists user options between the static ApplicationOptions and an XML file named DataLINE.xml
 * in a DataLINE folder under the MyDocuments special folder. CreateSettings runs first and reads
 * each known element into ApplicationOptions. When the folder or file is missing, it instead calls
 * CreateXmlFile to write a default file. WriteSettings later copies the current ApplicationOptions
 * values back into the existing elements and saves. Both methods report failure by returning false
 * instead of throwing, and the element names looked up through MessageResource must match the ones
 * CreateXmlFile writes.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Content;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using DravoVio.Droid;
using DravoVio.Droid.InterfaceImplementations;
using System.Xml;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.InterfaceImplementations.SettingsFile))]
namespace DravoVio.Droid.InterfaceImplementations
{
    /// <summary>
    /// ISettingsFile method implementation.
    /// </summary>
    public class SettingsFile : ISettingsFile
    {
        /// <summary>
        /// Set user options to the file
        /// </summary>
        public async Task<bool> WriteSettings()
        {
            try
            {
                // Same folder and file as CreateSettings and CreateXmlFile; when the folder is
                // missing nothing is written and the method still returns true.
                string downloadFolderPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "DataLINE");
                if (Directory.Exists(downloadFolderPath))
                {
                    var filePath = Path.Combine(downloadFolderPath, "DataLINE.xml");
                    var xmldoc = new XmlDocument();
                    // If the folder exists but DataLINE.xml does not, Load throws and the method
                    // returns false.
                    xmldoc.Load(filePath);

                    // ChildNodes holds the top-level nodes; for the ProgramOptions root written by
                    // CreateXmlFile, SelectSingleNode with a bare name finds a direct child
                    // element.
                    foreach (XmlNode item in xmldoc.ChildNodes)
                    {
                        // DateFormat and Temperature elements are required: if one is missing,
                        // SelectSingleNode returns null, setting InnerText throws and the method
                        // returns false.
                        if (ApplicationOptions.SelectedDateFormat == DateFormat.MMDDYY)
                        {
                            item.SelectSingleNode(MessageResource.PO_DateFormat).InnerText = MessageResource.PO_DateFormatMMDDYY;
                        }
                        else
                        {
                            item.SelectSingleNode(MessageResource.PO_DateFormat).InnerText = MessageResource.PO_DateFormatDDMMYY;
                        }
                        if (ApplicationOptions.TemperatureUnit == TemperatureUnits.Centigrade)
                        {
                            item.SelectSingleNode(MessageResource.PO_Temperature).InnerText = MessageResource.PO_TemperatureCentigrade;
                        }
                        else
                        {
                            item.SelectSingleNode(MessageResource.PO_Temperature).InnerText = MessageResource.PO_TemperatureFahrenheit;
                        }
                        // Pressure is the only element added when missing, so a file without it
                        // gains one on the next write.
                        var pressureNode = item.SelectSingleNode(MessageResource.PO_Pressure);
                        if (pressureNode == null)
                        {
                            var pressureElement = xmldoc.CreateNode("element", MessageResource.PO_Pressure, "");
                            // The new element holds the enum name from ToString, while an existing
                            // element gets the PO_PressurePsi or PO_PressureBar resource text.
                            pressureElement.InnerText = ApplicationOptions.PressureUnit.ToString();
                            xmldoc.DocumentElement.AppendChild(pressureElement);
                            // This save writes the added element at once; the final save after the
                            // loop writes it again along with the other changes.
                            xmldoc.Save(filePath);
                        }
                        else
                        {
                            if (ApplicationOptions.PressureUnit == PressureUnits.Psi)
                            {
                                pressureNode.InnerText = MessageResource.PO_PressurePsi;
                            }
                            else
                            {
                                pressureNode.InnerText = MessageResource.PO_PressureBar;
                            }
                        }
                        // The remaining elements are updated only when present; a missing one is
                        // not created.
                        var userNameNode = item.SelectSingleNode("UserName");
                        if (userNameNode != null)
                        {
                            userNameNode.InnerText = ApplicationOptions.UserName;
                        }
                        var passwordNode = item.SelectSingleNode("Password");
                        if (passwordNode != null)
                        {
                            passwordNode.InnerText = ApplicationOptions.Password;
                        }
                        var tokenNode = item.SelectSingleNode("Token");
                        if (tokenNode != null)
                        {
                            tokenNode.InnerText = ApplicationOptions.TokenInput;
                        }
                        var licenseAgreementNode = item.SelectSingleNode("LicenseAgreement");
                        if (licenseAgreementNode != null)
                        {
                            // Stored in upper case, so a value of "true" is written as "TRUE".
                            licenseAgreementNode.InnerText = ApplicationOptions.LicenseAgreementAccepted.ToUpperInvariant();
                        }
                        var versionCodeNode = item.SelectSingleNode("VersionCode");
                        if (versionCodeNode != null)
                        {
                            versionCodeNode.InnerText = ApplicationOptions.VersionCode.ToUpperInvariant();
                        }
                    }
                    // ControllerIP and the two port elements are not touched here; they keep the
                    // values written by CreateXmlFile or an earlier file.
                    xmldoc.Save(filePath);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Get the user options from file
        /// </summary>
        public async Task<bool> CreateSettings()
        {
            try
            {
                // When the folder or the file is missing, a default file is created and
                // ApplicationOptions keeps its current values.
                string downloadFolderPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "DataLINE");
                if (Directory.Exists(downloadFolderPath))
                {
                    var filePath = Path.Combine(downloadFolderPath, "DataLINE.xml");
                    if (File.Exists(filePath))
                    {
                        var xmldoc = new XmlDocument();
                        xmldoc.Load(filePath);

                        foreach (XmlNode item in xmldoc.ChildNodes)
                        {
                            // Any DateFormat text other than the PO_DateFormatMMDDYY resource
                            // selects DDMMYY, and any Temperature text other than
                            // PO_TemperatureCentigrade selects Fahrenheit.
                            if (item.SelectSingleNode(MessageResource.PO_DateFormat).InnerText == MessageResource.PO_DateFormatMMDDYY)
                            {
                                ApplicationOptions.SelectedDateFormat = DateFormat.MMDDYY;
                            }
                            else
                            {
                                ApplicationOptions.SelectedDateFormat = DateFormat.DDMMYY;
                            }
                            if (item.SelectSingleNode(MessageResource.PO_Temperature).InnerText == MessageResource.PO_TemperatureCentigrade)
                            {
                                ApplicationOptions.TemperatureUnit = TemperatureUnits.Centigrade;
                            }
                            else
                            {
                                ApplicationOptions.TemperatureUnit = TemperatureUnits.Fahrenheit;
                            }
                            // Pressure is optional on read: when absent, PressureUnit keeps its
                            // value; otherwise any text other than PO_PressurePsi selects Kpa.
                            var pressureNode = item.SelectSingleNode(MessageResource.PO_Pressure);
                            if (pressureNode != null)
                            {
                                if (pressureNode.InnerText == MessageResource.PO_PressurePsi)
                                {
                                    ApplicationOptions.PressureUnit = PressureUnits.Psi;
                                }
                                else
                                {
                                    ApplicationOptions.PressureUnit = PressureUnits.Kpa;
                                }
                            }
                            // Each optional element overwrites its option only when present, so
                            // files without it leave the in-memory value unchanged.
                            var userNameNode = item.SelectSingleNode("UserName");
                            if (userNameNode != null)
                            {
                                ApplicationOptions.UserName = userNameNode.InnerText;
                            }
                            var passwordNode = item.SelectSingleNode("Password");
                            if (passwordNode != null)
                            {
                                ApplicationOptions.Password = passwordNode.InnerText;
                            }
                            var tokenNode = item.SelectSingleNode("Token");
                            if (tokenNode != null)
                            {
                                ApplicationOptions.TokenInput = tokenNode.InnerText;
                            }
                            var licenseAgreementNode = item.SelectSingleNode("LicenseAgreement");
                            if (licenseAgreementNode != null)
                            {
                                ApplicationOptions.LicenseAgreementAccepted = licenseAgreementNode.InnerText;
                            }
                            var versionCodeNode = item.SelectSingleNode("VersionCode");
                            if (versionCodeNode != null)
                            {
                                ApplicationOptions.VersionCode = versionCodeNode.InnerText;
                            }
                            var controllerIPNode = item.SelectSingleNode("ControllerIP");
                            if (controllerIPNode != null)
                            {
                                ApplicationOptions.IPToCommunicate = controllerIPNode.InnerText;
                            }
                            var controllerTcpPortNode = item.SelectSingleNode("ControllerTcpPort");
                            if (controllerTcpPortNode != null)
                            {
                                // The text must parse as a whole number, e.g. "80" gives 80. Empty
                                // or non-numeric text makes Convert.ToInt32 throw, and the method
                                // returns false after the earlier options in this loop have
                                // already been assigned.
                                ApplicationOptions.PortNumberToCommunicate = Convert.ToInt32(controllerTcpPortNode.InnerText);
                            }
                            var controllerHttpsPortNode = item.SelectSingleNode("ControllerHttpsPort");
                            if (controllerHttpsPortNode != null)
                            {
                                ApplicationOptions.HttpsPortToCommunicate = Convert.ToInt32(controllerHttpsPortNode.InnerText);
                            }
                        }
                    }
                    else
                    {
                        CreateXmlFile();
                    }
                }
                else
                {
                    CreateXmlFile();
                }
                // True means the options were loaded or a default file was created.
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Writes a default settings file, replacing any existing one, since File.Create truncates
        /// it; CreateDirectory does nothing when the folder already exists.
        /// </summary>
        public void CreateXmlFile()
        {
            string path = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments), "DataLINE");
            Directory.CreateDirectory(path);
            string fileName = "DataLINE.xml";
            FileStream filestream = File.Create(Path.Combine(path, fileName));
            // Disposing the writer also closes the FileStream from File.Create.
            using (StreamWriter file = new StreamWriter(filestream))
            {
                file.WriteLine("<ProgramOptions>");
                // These default texts are compared with MessageResource values in CreateSettings;
                // if they differ, reading falls to the other branch, e.g. DDMMYY.
                file.WriteLine("<DateFormat>MM/DD/YY</DateFormat>");
                file.WriteLine("<Temperature>Centigrade</Temperature>");
                file.WriteLine("<Pressure>Psi</Pressure>");
                // Credential, token, license and version elements start empty, so CreateSettings
                // later assigns empty strings to those options.
                file.WriteLine("<UserName></UserName>");
                file.WriteLine("<Password></Password>");
                file.WriteLine("<Token></Token>");
                file.WriteLine("<LicenseAgreement></LicenseAgreement>");
                file.WriteLine("<VersionCode></VersionCode>");
                // Controller address and ports come from the current ApplicationOptions, so a new
                // file keeps the in-memory connection values.
                file.WriteLine("<ControllerIP>" + ApplicationOptions.IPToCommunicate + "</ControllerIP>");
                file.WriteLine("<ControllerTcpPort>" + ApplicationOptions.PortNumberToCommunicate + "</ControllerTcpPort>");
                file.WriteLine("<ControllerHttpsPort>" + ApplicationOptions.HttpsPortToCommunicate + "</ControllerHttpsPort>");
                file.WriteLine("</ProgramOptions>");
            }
        }
    }
}
