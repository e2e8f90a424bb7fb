/*
 * Bindable row for one file offered for import. It holds the file name, the name with its
 * extension and a selection flag, and each setter raises a change notification so a list bound to
 * it refreshes.
 */
using DravoVio.Common;

namespace DravoVio.BaseViewModelCode.DataManager
{
    public class ImportFile : ViewModelBase
    {
        private string _fileName;
        private string _nameWithExtension;
        private bool _selected;
        public string FileName
        {
            get { return _fileName; }
            set
            {
                _fileName = value;
                NotifyPropertyChanged(nameof(ImportFile.FileName));
            }
        }
        public string NameWithExtension
        {
            get { return _nameWithExtension; }
            set
            {
                _nameWithExtension = value;
                NotifyPropertyChanged(nameof(ImportFile.NameWithExtension));
            }
        }
        public bool IsSelected
        {
            get { return _selected; }
            set
            {
                _selected = value;
                NotifyPropertyChanged(nameof(ImportFile.IsSelected));
            }
        }
    }
}
