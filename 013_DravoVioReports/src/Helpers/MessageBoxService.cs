/*
 * Shows IMessageBoxService messages as Xamarin.Forms alerts on Application.Current.MainPage, so a
 * main page must exist. Each call returns 0 when the first button is pressed and 1 when the second
 * is. The three-argument overload always shows a single Ok button.
 */
using DravoVio.CommonInterfaces;
using System.Threading.Tasks;
using Xamarin.Forms;
using DravoVio.Common;

namespace DravoVio.Reports.Helpers
{
    public class MessageBoxService : IMessageBoxService
    {
        public async Task<int> Show(string title, string messageText, IconType Icon)
        {
            return await Show(title, messageText, Icon, MessageBoxButtons.OkOnly);
        }

        public async Task<int> Show(string title, string messageText, IconType Icon, MessageBoxButtons msgBoxButtons)
        {
            // Starts at 0, so OkOnly and any button value not handled below return 0.
            int cmd = 0;
            if (msgBoxButtons == MessageBoxButtons.OkOnly)
            {
                // With a single button the alert has no choice to report, so the result stays 0.
                await Application.Current.MainPage.DisplayAlert(title, messageText, "Ok");
            }
            else if(msgBoxButtons == MessageBoxButtons.OkCancel)
            {
                bool ans = await Application.Current.MainPage.DisplayAlert(title, messageText, "Ok","Cancel");
                if(!ans)
                {
                    cmd = 1;
                }
            }
            else if (msgBoxButtons == MessageBoxButtons.YesNoCancel)
            {
                // Only two buttons are shown, labelled Yes and Cancel, so there is no separate No
                // result; the caller gets 0 or 1.
                bool ans = await Application.Current.MainPage.DisplayAlert(title, messageText, "Yes", "Cancel");
                if (!ans)
                {
                    cmd = 1;
                }
            }
            else if (msgBoxButtons == MessageBoxButtons.YesNo)
            {
                // Same as YesNoCancel: the second button is labelled Cancel and returns 1.
                bool ans = await Application.Current.MainPage.DisplayAlert(title, messageText, "Yes", "Cancel");
                if (!ans)
                {
                    cmd = 1;
                }
            }

            return cmd;
        }
    }
}
