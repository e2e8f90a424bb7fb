/*
 * Keeps the message box service passed to the constructor for this view model base. None of the
 * code here calls that service.
 */
using Xamarin.Forms;
using DravoVio.Common;
using DravoVio.Common.Resources;
using DravoVio.CommonInterfaces;
using DravoVio.OnlineServices;
using DravoVio.DataPlugin;
using DravoVio.OnlineServices.Configuration;

namespace DravoVio.BaseViewModelCode
{
    /// <summary>
    /// Defines ConnectionPageViewModelBase View Model 
    /// </summary>
    public class ConnectionPageViewModelBase : ViewModelBase
    {

        #region "Private variables


        /// <summary>
        /// Data Provider to display  popup messages
        /// </summary>
        private IMessageBoxService _messageService = null;

        #endregion

        public ConnectionPageViewModelBase(IMessageBoxService messageBoxService)
        {
           _messageService = messageBoxService;
        }       
    }
}
