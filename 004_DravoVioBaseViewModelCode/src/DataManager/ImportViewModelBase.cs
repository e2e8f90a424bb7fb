/*
 * Bindable state for an import dialog: the list of offered files, a file name search text, the
 * chosen folder path and a file name, each raising a change notification when set, plus an
 * IsOKClicked flag.
 */
using DravoVio.Common;
using System.Collections.ObjectModel;

namespace DravoVio.BaseViewModelCode.DataManager
{
    public class ImportViewModelBase : ViewModelBase
    {
        #region Attributes

        /// <summary>
        /// Nothing in this class creates the list, so FilesList is null until a value is assigned.
        /// </summary>
        private ObservableCollection<ImportFile> _files;

        private string _fileNameToSerach;

        private string _selectFolderPath;

        private string _fileName;

        /// <summary>
        /// Auto-property with no change notification, so bindings are not told when it changes.
        /// </summary>
        public bool IsOKClicked
        {
            get;
            set;
        }

        #endregion Attributes

        #region Public Properties

        public ObservableCollection<ImportFile> FilesList
        {
            get { return _files; }
            set
            {
                _files = value;
                NotifyPropertyChanged(nameof(ImportViewModelBase.FilesList));
            }
        }

        public string FileNameToSerach
        {
            get { return _fileNameToSerach; }
            set
            {
                _fileNameToSerach = value;
                NotifyPropertyChanged(nameof(ImportViewModelBase.FileNameToSerach));
            }
        }

        public string SelectFolderPath
        {
            get { return _selectFolderPath; }
            set
            {
                _selectFolderPath = value;
                NotifyPropertyChanged(nameof(ImportViewModelBase.SelectFolderPath));
            }
        }


        public string FileName
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                NotifyPropertyChanged(nameof(ImportViewModelBase.FileName));
            }
        }


        #endregion Public Properties
    }
}
