/*
 * Backs a sort dialog shown as a modal page: OK and Cancel set the inherited IsOkClicked flag to
 * true or false and then pop the top modal page from the main page's navigation stack. GetInstance
 * hands out one shared instance, created on first use.
 */
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Common;
using System.Windows.Input;
using Syncfusion.XForms.Buttons;
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using DravoVio.Resources;

namespace DravoVio.ViewModel
{
    public class DataManagerCustomSortViewModel : CustomSortViewModelBase
    {
        /// <summary>
        /// The flag is set before the pop starts, so code reading it once the dialog closes sees
        /// the choice.
        /// </summary>
        private void OnOkCommand(object context)
        {
            IsOkClicked = true;
            MainPage.MainPageview.Navigation.PopModalAsync(true);
        }

        private void OnCancelCommand(object context)
        {
            IsOkClicked = false;
            MainPage.MainPageview.Navigation.PopModalAsync(true);
        }
        private static DataManagerCustomSortViewModel _instance;

        public ICommand OkCommand
        {
            get
            {
                return new DelegateCommand(OnOkCommand);
            }
        }
        public ICommand CancelCommand
        {
            get
            {
                return new DelegateCommand(OnCancelCommand);
            }
        }
        public DataManagerCustomSortViewModel()
        {

        }

        public static DataManagerCustomSortViewModel GetInstance()
        {
            if (_instance == null)
            {
                _instance = new DataManagerCustomSortViewModel();
            }
            return _instance;
        }
    }
}
