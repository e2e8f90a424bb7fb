/*
 * Supplies the view-model tests with platform services. A static constructor sets Forms' platform
 * services and registers the logger, file and binary-file implementations with DependencyService,
 * and a call to the empty Init is what makes it run. Files written through MemoryFiles land in its
 * dictionary when the write stream is disposed, and can then be read back by the same path.
 * MessageBoxes keeps each message text and answers at once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using DravoVio.Common;
using DravoVio.Common.ReportClass;
using DravoVio.CommonInterfaces;
using DravoVio.Tests;
using Xamarin.Forms;

namespace DravoVio.ViewModels.Tests
{
    /// <summary>
    /// What the Android head registers with DependencyService: the DCX file reader, and in memory
    /// the app's files by name and a silent logger; and a message box that records what it shows
    /// and answers OK.
    /// </summary>
    internal static class TestServices
    {
        /// <summary>
        /// Runs once, before the first use of any static member of the class, so every test that
        /// calls Init shares the same registrations.
        /// </summary>
        static TestServices()
        {
            Device.PlatformServices = new DravoVio.Dcx.Tests.TestPlatformServices();
            DependencyService.Register<ILogger, NullLogger>();
            DependencyService.Register<IFileOperations, MemoryFiles>();
            DependencyService.Register<IBinaryFile, DravoVio.Droid.InterfaceImplementations.BinaryFile>();
        }

        /// <summary>
        /// Has no body: a call only ensures the static constructor has run before the test relies
        /// on DependencyService.
        /// </summary>
        public static void Init() { }
    }


    internal class MessageBoxes : IMessageBoxService
    {
        /// <summary>
        /// Holds only the message texts, in the order shown; the title, icon and buttons are
        /// dropped.
        /// </summary>
        public List<string> Shown = new List<string>();
        public Task<int> Show(string title, string messageText, IconType Icon) => Show(title, messageText, Icon, MessageBoxButtons.OK);
        public Task<int> Show(string title, string messageText, IconType Icon, MessageBoxButtons msgBoxButtons)
        {
            Shown.Add(messageText);
            // Answers 0 whatever buttons were offered, and completes without waiting for anyone.
            return Task.FromResult(0);
        }
    }

    internal class MemoryFiles : IFileOperations
    {
        /// <summary>
        /// Keyed by the exact path string the app passes; a path that has not been written yet has
        /// no entry.
        /// </summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

        class Saving : MemoryStream
        {
            readonly Action<byte[]> _saved;
            public Saving(Action<byte[]> saved) { _saved = saved; }
            /// <summary>
            /// Copies the written bytes into Files only on disposal, so a writer that never
            /// disposes its stream stores nothing. A later write to the same path replaces the
            /// earlier bytes.
            /// </summary>
            protected override void Dispose(bool disposing) { _saved(ToArray()); base.Dispose(disposing); }
        }

        /// <summary>
        /// A path with no entry gives a null stream rather than an exception; an existing one reads
        /// the stored array itself.
        /// </summary>
        public Task<Stream> GetReadStream(string filePath) =>
            Task.FromResult<Stream>(Files.TryGetValue(filePath, out var b) ? new MemoryStream(b) : null);
        public Task<Stream> GetWriteStream(string filePath) => Task.FromResult<Stream>(new Saving(b => Files[filePath] = b));
        public bool FileExits(string fileName) => Files.ContainsKey(fileName);
        /// <summary>
        /// Reports false when the name was never stored.
        /// </summary>
        public Task<bool> DeleteFile(string fileName) => Task.FromResult(Files.Remove(fileName));
        public long GetFileSize(string filePath) => new FileInfo(filePath).Length;
        /// <summary>
        /// These members throw, so a test that reaches one fails at that call.
        /// </summary>
        public Task<bool> GetWriteStream(string filePath, byte[] bytes) => throw new NotSupportedException();
        public Task<bool> GetWriteStream(string filePath, Stream stream) => throw new NotSupportedException();
        public Task<string> CreateDCXFilePath(string containerID) => throw new NotSupportedException();
        public string GetDcxDownloadPath() => throw new NotSupportedException();
        public Task<List<string>> GetFiles(string folderPath, string searchString) => throw new NotSupportedException();
        public List<string> GetFilesInDirectory(string directoryPath) => throw new NotSupportedException();
        public List<FileInformation> GetDCXFiles(string folderPath, string searchString) => throw new NotSupportedException();
        public void Save(string filename, string contentType, MemoryStream stream) => throw new NotSupportedException();
        public Task<string> GetXmlFile(string filePath) => throw new NotSupportedException();
        public Task<ExportStatus> SaveXmlFile(string fileName, object request) => throw new NotSupportedException();
        public Task<string> ImportDCXFile() => throw new NotSupportedException();
        public Task<string> CreateAndCopyDemoDCXFile() => throw new NotSupportedException();
        public Task OpenDownloadFileLocation() => throw new NotSupportedException();
        public Stream GetTempFileStream() => throw new NotSupportedException();
    }
}
