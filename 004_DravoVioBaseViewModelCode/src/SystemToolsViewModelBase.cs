/*
 * Declares a view model with no members of its own; every behaviour comes from ViewModelBase.
 */
#region Using namespace(s)

using DravoVio.Common;
using DravoVio.CommonInterfaces;

#endregion

namespace DravoVio.BaseViewModelCode
{
    public class SystemToolsViewModelBase : ViewModelBase
    {
	    public SystemToolsViewModelBase()
	    {
	    }
    }
}
