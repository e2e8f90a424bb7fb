/*
 * Opens a given page, or the DCX manager page, on the platform.
 */
using Xamarin.Forms;

namespace DravoVio.CommonInterfaces
{
    public interface ICustomNavigation
    {
        void NavigatePage(ContentPage page);
        void NavigateToDcxManagerPage();
    }
}
