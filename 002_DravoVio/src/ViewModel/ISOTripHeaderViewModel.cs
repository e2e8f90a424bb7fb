/*
 * Concrete trip header view model; it adds no behavior of its own and only passes the message box
 * service to its base.
 */
using DravoVio.BaseViewModelCode;
using DravoVio.CommonInterfaces;

namespace DravoVio.ViewModel
{
    public class ISOTripHeaderViewModel : ISOTripHeaderViewModelBase
    {
        public ISOTripHeaderViewModel(IMessageBoxService messageBoxService) : base(messageBoxService)
        {
        }
    }

}
