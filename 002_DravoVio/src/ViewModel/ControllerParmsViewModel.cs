/*
 * Controller parameters view model that only hands the message box service to its base view model.
 */
using DravoVio.BaseViewModelCode;
using DravoVio.CommonInterfaces;

namespace DravoVio.ViewModel
{
    public class ControllerParmsViewModel : ControllerParametersViewModelBase
    {
        public ControllerParmsViewModel(IMessageBoxService messageBoxService) : base(messageBoxService)
        {

        }
    }
}
