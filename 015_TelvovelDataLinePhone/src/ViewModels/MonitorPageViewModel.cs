/*
 * Subclasses MonitorViewModelBase without adding members, only forwarding its message box and
 * navigation services to the base constructor.
 */
namespace Telvovel.DataLinePhone.ViewModels
{
    using DravoVio.BaseViewModelCode;
    using DravoVio.CommonInterfaces;

    public class MonitorPageViewModel : MonitorViewModelBase
    {
        #region Constructor
        public MonitorPageViewModel(IMessageBoxService messageBoxService, INavigationService navigationService)
            : base(messageBoxService, navigationService)
        {
        }
        #endregion
    }
}
