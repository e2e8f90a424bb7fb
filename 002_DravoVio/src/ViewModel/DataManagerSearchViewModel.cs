using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Common;
using System;

namespace DravoVio.ViewModel
{
    /// <summary>
    /// class to get the hold of the ok and Cancel Clicked.
    /// </summary>
    public class DataManagerSearchViewModel : SearchViewModelBase
    {
        public DataManagerSearchViewModel() { }

        /// <summary>
        /// Each read of OkCommand or CancelCommand builds a new DelegateCommand, so bindings never
        /// share one command instance.
        /// </summary>
        public System.Windows.Input.ICommand OkCommand => new DelegateCommand(new Action<object>(OnOkCommand));

        public System.Windows.Input.ICommand CancelCommand => new DelegateCommand(new Action<object>(OnCancelCommand));

        /// <summary>
        /// On Ok button Click.
        /// </summary>
        /// <param name="context"></param>
        private void OnOkCommand(object context)
        {
            IsOkClicked = true;
            // IsOkClicked is set before the modal is popped, so whoever awaits the page closing
            // already sees the OK result.
            MainPage.MainPageview.Navigation.PopModalAsync();
        }

        /// <summary>
        /// On cancel button Click.
        /// </summary>
        /// <param name="context"></param>
        private void OnCancelCommand(object context)
        {
            // Cancel only pops the modal and leaves IsOkClicked as it was, so a caller has to
            // reset it before showing the page again.
            MainPage.MainPageview.Navigation.PopModalAsync();
        }
    }
}
