/*
 * Writes log messages as timestamped lines to a per-day text file in a DataLINE folder under the
 * external storage Downloads directory. Error and Info forward their text to WriteLogMessageAsync.
 * That method makes sure the folder exists, picks the file for the current date and appends one
 * line. WriteLogMessage builds the same path and line synchronously with File.AppendAllText. The
 * class is registered with the Xamarin.Forms DependencyService as the ILogger implementation.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using DravoVio.CommonInterfaces;
using Java.Nio.FileNio;
using Android.Content;
using Android.Runtime;
using System.IO;
using Android.OS;

[assembly: Xamarin.Forms.Dependency(typeof(DravoVio.Droid.InterfaceImplementations.Logger))]
namespace DravoVio.Droid.InterfaceImplementations
{
    /// <summary>
    /// Implementation of <see cref="ILogger"/> that writes log lines to a file on the device.
    /// </summary>
    public class Logger : ILogger
    {
        /// <inheritdoc />
        public async Task Debug(string text, [CallerFilePath] string callerFilePath = "")
        {
        }

        /// <inheritdoc />
        public async Task Error(string text, [CallerFilePath] string callerFilePath = "")
        {
            await WriteLogMessageAsync(text);
        }

        /// <inheritdoc />
        public async Task Fatal(string text, [CallerFilePath] string callerFilePath = "")
        {
        }

        /// <inheritdoc />
        public async Task Info(string text, [CallerFilePath] string callerFilePath = "")
        {
            await WriteLogMessageAsync(text);
        }

        /// <inheritdoc />
        public async Task Trace(string text, [CallerFilePath] string callerFilePath = "")
        {
        }

        /// <inheritdoc />
        public async Task Warn(string text, [CallerFilePath] string callerFilePath = "")
        {
        }

        private void WriteLogMessage(string message)
        {
            try
            {
                // Must run before the file is opened, because neither AppendAllText nor FileStream
                // creates missing folders.
                this.CreateDirecotryIfNotExists();
                string filePath = System.IO.Path.Combine(System.IO.Path.Combine(global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, global::Android.OS.Environment.DirectoryDownloads), "DataLINE");
                // The name is the current date in yyyyMMdd form followed by a fixed "-1.txt", so
                // all messages of one day share a file and a new file starts when the date
                // changes.
                string fileName = DateTime.Now.ToString("yyyyMMdd") + "-" + 1 + ".txt";
                string completePath = System.IO.Path.Combine(filePath, fileName);
                // Each line starts with the day/month/year date and the time down to four
                // fractional digits of a second.
                string lineText = DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss:ffff") + " " + message + System.Environment.NewLine;
                System.IO.File.AppendAllText(completePath,lineText);
            }
            catch (Exception e)
            {
            }
        }

        private async Task WriteLogMessageAsync(string message)
        {
            try
            {
                this.CreateDirecotryIfNotExists();
                string filePath = System.IO.Path.Combine(System.IO.Path.Combine(global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, global::Android.OS.Environment.DirectoryDownloads), "DataLINE");
                string fileName = DateTime.Now.ToString("yyyyMMdd") + "-" + 1 + ".txt";
                string completePath = System.IO.Path.Combine(filePath, fileName);
                bool append = false;
                // An existing file is opened for appending; otherwise FileMode.Create makes a new
                // one.
                if (File.Exists(@completePath))
                {
                    append = true;
                }
                else
                {
                    append = false;
                }
                // FileShare.None locks the file while this stream is open, so a concurrent open of
                // the same file fails and ends in the catch below.
                using (var stream = new FileStream(@completePath,
                    append ? FileMode.Append : FileMode.Create,
                    FileAccess.Write, FileShare.None,
                    bufferSize: 4096, useAsync: true))
                using (var sw = new StreamWriter(stream))
                {
                    string lineText = DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss:ffff") + " " + message;
                    // WriteLineAsync adds the newline that the synchronous variant appends by
                    // hand; disposing the writer flushes it and closes the stream.
                    await sw.WriteLineAsync(lineText);
                }
            }
            catch (Exception e)
            {
            }
        }

        private void CreateDirecotryIfNotExists()
        {
            // Joins Downloads and DataLINE with a slash, giving the same folder the writers build
            // with Path.Combine.
            string directoryPath = System.IO.Path.Combine(global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, global::Android.OS.Environment.DirectoryDownloads + "/" + "DataLINE");
            if (!System.IO.Directory.Exists(directoryPath))
            {
                System.IO.Directory.CreateDirectory(directoryPath);
            }
        }
    }
}
