using DravoVio.Common;
using DravoVio.CommonInterfaces;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

[assembly: Dependency(typeof(DravoVio.Helpers.MessageBoxService))]
namespace DravoVio.Helpers
{
    /// <summary>
    /// Workaround of the out of the box messagebox since its only supports messagebox with Ok button so far.
    /// </summary>
    public class MessageBoxService : IMessageBoxService
    {
        /// <summary>
        /// Shows the messagebox with an Ok button only.
        /// </summary>
        public async Task<int> Show(string title, string messageText, IconType Icon)
        {
            // The OK-only dialog always returns 0.
            int iresult = 0;

            iresult = await Show(title, messageText, Icon, MessageBoxButtons.OK);
            return iresult;


        }
        /// <summary>
        /// Shows the messagebox with the requested buttons.
        /// Returns 0 for Ok/Yes and 1 for Cancel.
        /// </summary>
        /// <param name="title"></param>
        /// <param name="messageText"></param>
        /// <param name="Icon"></param>
        /// <param name="msgBoxButtons"></param>
        /// <returns></returns>
        public async Task<int> Show(string title, string messageText, IconType Icon, MessageBoxButtons msgBoxButtons)
        {
            // Stays 0 for OK-only and for any button set not listed below; it becomes 1 only when
            // the second button is chosen.
            int Cmd = 0;
            if (msgBoxButtons == MessageBoxButtons.OK)
            {
                // Every dialog is shown on Application.Current.MainPage, which must already be
                // set.
                await Application.Current.MainPage.DisplayAlert(title, messageText, "Ok");
            }
            else if (msgBoxButtons == MessageBoxButtons.OKCancel)
            {
                // DisplayAlert returns true for the first button and false for the second.
                bool OkCancelStatus = await Application.Current.MainPage.DisplayAlert(title, messageText, "Ok", "Cancel");
                if (OkCancelStatus == false)
                {
                    Cmd = 1;
                }
            }
            else if (msgBoxButtons == MessageBoxButtons.YesCancel)
            {
                bool YesCancelStatus = await Application.Current.MainPage.DisplayAlert(title, messageText, "Yes", "Cancel");
                if (YesCancelStatus == false)
                {
                    Cmd = 1;
                }

            }
            else if (msgBoxButtons == MessageBoxButtons.YesNo)
            {

                bool YesCancelStatus = await Application.Current.MainPage.DisplayAlert(title, messageText, "Yes", "Cancel");
                if (YesCancelStatus == false)
                {
                    Cmd = 1;
                }
            }


            return Cmd;



        }
    }
}
