/*
 * Concrete monitor view model that adds no behavior, only handing the message box and navigation
 * services to its base.
 */
using DravoVio.BaseViewModelCode;
using DravoVio.CommonInterfaces;

namespace DravoVio.ViewModel
{
    public class MonitorViewModel : MonitorViewModelBase
    {
        public MonitorViewModel(IMessageBoxService messageBoxService, INavigationService navigationService) : base(messageBoxService, navigationService)
        {
        }
    }
}
