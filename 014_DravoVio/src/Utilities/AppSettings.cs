/*
 * Keeps the application's settings in static fields exposed as static properties, so every caller
 * in the process shares one copy. The nested IniFile maps section names to IniSection dictionaries
 * of key/value strings. IniFile.Add turns a '[name]' header into an empty section and returns the
 * name, and IniSection.Add parses a 'key=value' line into a section. GetSections and GetKeys copy
 * the names into arrays, and HasSection and HasKey scan for a name.
 */
using System;
using System.Collections.Generic;
using DravoVio.CommonInterfaces;
using DravoVio.Common;
using Xamarin.Forms;

namespace DravoVio.Utilities
{
    public class AppSettings
    {
        public static void Save()
        {
        }

        private static string _iniFilePath = @"C:\DataLine\DataLine.ini";

        private static string INI_FILE_NAME = "DataLine.ini";
        private static string USER_FOLDER = "UserFolder";
        private static byte _comPort;
        private static DateFormat _dateFormat;
        private static TemperatureUnits _temperature;
        private static string _workingDirectory;
        private static string _reportDirectory;
        private static byte _cacheExpiry_SEC;
        private static bool _viewDataAllDocumentsSaved;

        
        /// <summary>
        /// Holds one section's key/value map. The one-argument Add below parses a raw line, and the
        /// inherited two-argument Add it calls throws ArgumentException if the key is already
        /// present.
        /// </summary>
        public class IniSection : Dictionary<string, string>
        {
            public void Add(string line)
            {
                if (line.Length != 0)
                {
                    // Splits at the first '=' only, so 'a=b=c' gives key 'a' and value 'b=c'. An
                    // empty line or a line with no '=' adds nothing, and 'Port=' stores an empty
                    // value.
                    int eq = line.IndexOf('=');
                    if (eq != -1) // Some INI files may have keys without an "=" sign
                        this.Add(line.Substring(0, eq), line.Substring(eq + 1, line.Length - eq - 1));
                }
            }

            /// <summary>
            /// Rebuilds the 'key=value' line form; a missing key throws KeyNotFoundException from
            /// the indexer.
            /// </summary>
            public string ToString(string key)
            {
                return key + "=" + this[key];
            }

            public string[] GetKeys()
            {
                // Keys are copied in the dictionary's enumeration order.
                string[] keys = new String[Count];
                byte i = 0;
                foreach (KeyValuePair<string, string> kvp in this)
                {
                    keys[i] = kvp.Key;
                    i++;
                }
                return keys;
            }

            public bool HasKey(string key)
            {
                // Compares keys with string ==, which is ordinal and case-sensitive, so 'port'
                // does not match 'Port'.
                foreach (KeyValuePair<string, string> kvp in this)
                {
                    if (kvp.Key == key)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Maps each section name to its IniSection; only the constructor sets the FileName it
        /// records.
        /// </summary>
        public class IniFile : Dictionary<string, IniSection>
        {
            /// Constructor
            public IniFile(string file) { fileName = file; }

            private string fileName;

            public string FileName { get { return fileName; } }

            /// Add
            public string Add(string line)
            {
                // Strips every leading '[' and trailing ']', so '[Settings]' becomes 'Settings'.
                // The name is returned so the caller can reach the new empty section, and a
                // repeated name throws ArgumentException.
                if (line.StartsWith("["))
                    line = line.TrimStart('[');
                if (line.EndsWith("]"))
                    line = line.TrimEnd(']');
                Add(line, new IniSection());
                return line;
            }

            /// Load
            public bool Load()
            {
                return false;
            }

            public bool Save()
            {
                return false;
            }

            public bool Exists()
            {
                return false;
            }

            public string[] GetSections()
            {
                string[] sections = new String[Count];
                byte i = 0;
                foreach (KeyValuePair<string, IniSection> kvp in this)
                {
                    sections[i] = kvp.Key;
                    i++;
                }
                return sections;
            }

            /// <summary>
            /// Uses the same ordinal, case-sensitive scan as IniSection.HasKey.
            /// </summary>
            public bool HasSection(string section)
            {
                foreach (KeyValuePair<string, IniSection> kvp in this)
                {
                    if (kvp.Key == section)
                        return true;
                }
                return false;
            }
        }

        public class RegistryAccess
        {
            public static string ReadKey(string keyName)
            {
                return @"C:\Telvovel\AppData\DataLINE";
            }

            public static bool WriteKey(string keyName ,object keyValue)
            {
                bool success = false;

                try
                {
                    success = true;
                }
                catch (Exception)
                {
                    success = false;
                }
                return success;
            }
        }

        /// <summary>
        /// Byte-typed settings such as ComPort and CacheExpiry_SEC hold 0 to 255. Every value here
        /// is static and shared by all callers in the process.
        /// </summary>
        public static byte ComPort { get => _comPort; set => _comPort = value; }
        public static bool DebugLogEnabled { get; set; }
        public static string UserFolder { get; set; }
        public static DateFormat DateFormatSelected { get => _dateFormat; set => _dateFormat = value; }
        public static TemperatureUnits SelectedTemperatureUnits { get => _temperature; set => _temperature = value; }
        public static string WorkingDirectory { get => _workingDirectory; set => _workingDirectory = value; }
        public static string ReportDirectory { get => _reportDirectory; set => _reportDirectory = value; }
        public static String RecentSavedReportDirectory;
        public static ushort SelectedLogging { get; set; }
        public static byte CacheExpiry_SEC { get => _cacheExpiry_SEC; set => _cacheExpiry_SEC = value; }

        public static bool ViewDataAllDocumentsSaved { get => _viewDataAllDocumentsSaved; set => _viewDataAllDocumentsSaved = value; }

        public static void Read()
        {
        }
    }
}
