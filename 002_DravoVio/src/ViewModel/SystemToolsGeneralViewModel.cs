using DravoVio.BaseViewModelCode;
using DravoVio.CommonInterfaces;

namespace DravoVio.ViewModel
{
    /// <summary>
    /// Binds the General tab of System Configuration; all behaviour lives in the base class, this
    /// type only supplies the message box service.
    /// </summary>
    public class SystemToolsGeneralViewModel : SystemToolsGeneralViewModelBase
    {
        public SystemToolsGeneralViewModel(IMessageBoxService messageBoxService) : base(messageBoxService)
        {
        }
    }
}
