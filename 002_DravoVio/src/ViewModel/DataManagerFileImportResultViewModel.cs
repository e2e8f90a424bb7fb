/*
 * Backs an import result modal page; its only command, Close, pops the top modal page off the main
 * page's navigation stack, and each read of CloseCommand returns a new DelegateCommand.
 */
using System.Windows.Input;
using DravoVio.BaseViewModelCode.DataManager;
using DravoVio.Common;
using DravoVio.Resources;
using Xamarin.Forms;
using DravoVio.Model;
using System.Resources;

namespace DravoVio.ViewModel
{
    public class DataManagerFileImportResultViewModel : FileImportResultViewModelBase
    {
        void OnCloseCommand(object context)
        {
           MainPage.MainPageview.Navigation.PopModalAsync(true);
        }


        public DataManagerFileImportResultViewModel()
        {
        }

        public ICommand CloseCommand
        {
            get
            {
                return new DelegateCommand(OnCloseCommand);
            }
        }



    }
}
