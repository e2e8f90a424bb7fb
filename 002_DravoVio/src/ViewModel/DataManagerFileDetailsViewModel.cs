/*
 * Backs a file details modal page whose Close command pops the top modal page from the main page's
 * navigation stack.
 */
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Common;
using System.Windows.Input;
using Xamarin.Forms;

namespace DravoVio.ViewModel
{
    public class DataManagerFileDetailsViewModel : FileDetailsViewModelBase
    {
        void OnViewDataCommand(object context)
        {
           
        }

        void OnColoseCommand(object context)
        {
            MainPage.MainPageview.Navigation.PopModalAsync(true);
        }

        public DataManagerFileDetailsViewModel()
        {
        }

        /// <summary>
        /// Each read of a command property builds a new DelegateCommand around the same handler.
        /// </summary>
        public ICommand ViewDataCommand
        {
            get
            {
                return new DelegateCommand(OnViewDataCommand);
            }
        }

        public ICommand CloseCommand
        {
            get
            {
                return new DelegateCommand(OnColoseCommand);
            }
        }


    }
}
