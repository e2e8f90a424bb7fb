using System;
using System.Collections.ObjectModel;
using DravoVio.Common;
using DravoVio.Common.ReportClass;
using DravoVio.CommonInterfaces;

namespace DravoVio.Reports
{
    /// <summary>
    /// Supplies the file list for the report popup from the same download folder and pattern as the
    /// main page.
    /// </summary>
    public class ReportPopupViewModel : ViewModelBase
    {
        ObservableCollection<FileInformation> filesList = new ObservableCollection<FileInformation>();
        IFileOperations _fileOperations;
        FileInformation _selectedFileInformation;

        /// <summary>
        /// Initializes a new instance of the <see cref="T:DravoVio.Reports.ReportPopupViewModel"/> class.
        /// </summary>
        /// <param name="fileOperations">File operations.</param>
        public ReportPopupViewModel(IFileOperations fileOperations)
        {
            // The assignment cannot throw, so the catch never runs; a null fileOperations is
            // accepted here and only fails later, in GetDCXFilesInfo.
            try
            {
                this._fileOperations = fileOperations;
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Gets or sets the selected file information.
        /// </summary>
        /// <value>The selected file information.</value>
        public FileInformation SelectedFileInformation
        {
            get
            {
                return this._selectedFileInformation;
            }
            set
            {
                this._selectedFileInformation = value;
                this.NotifyPropertyChanged("SelectedFileInformation");
            }
        }

        /// <summary>
        /// Gets or sets the files list. 
        /// </summary>
        /// <value>The files list.</value>
        public ObservableCollection<FileInformation> FilesList
        {
            get
            {
                return this.filesList;
            }
            set
            {
                this.filesList = value;
                this.NotifyPropertyChanged("FilesList");
            }
        }

        /// <summary>
        /// Gets the DC x files info.
        /// </summary>
        /// <returns>The DC x files info.</returns>
        public ObservableCollection<FileInformation> GetDCXFilesInfo()
        {
            var filesPath = this._fileOperations.GetDcxDownloadPath();

            // Appends to the existing collection without clearing it, so each call adds the same
            // files again; bound views see every Add.
            foreach (var item in this._fileOperations.GetDCXFiles(filesPath, "*.dcx*"))
            {
                this.filesList.Add(item);
            }

            return this.filesList;
        }
    }
}
