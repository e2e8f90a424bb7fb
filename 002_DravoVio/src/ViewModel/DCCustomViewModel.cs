/*
 * Keeps the configuration base view model passed to its constructor in a private field, and no
 * member shown here reads it.
 */
using DravoVio.Common;

namespace DravoVio.ViewModel
{
    public class DCCustomViewModel : ViewModelBase
    {
        DataCorderConfigurationBaseViewModel baseViewModelInstance;
        public DCCustomViewModel(DataCorderConfigurationBaseViewModel baseViewModel)
        {
            baseViewModelInstance = baseViewModel;
        }
    }
}
