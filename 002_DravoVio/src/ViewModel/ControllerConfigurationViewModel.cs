/*
 * Controller configuration view model that only passes the message box service to its base view
 * model.
 */
using DravoVio.BaseViewModelCode;
using DravoVio.CommonInterfaces;

namespace DravoVio.ViewModel
{
    public class ControllerConfigurationViewModel : ControllerConfigurationViewModelBase
    {
        public ControllerConfigurationViewModel(IMessageBoxService messageBoxService) : base(messageBoxService)
        {

        }
    }
}
