/*
 * Derives from the Xamarin.Forms Image and adds no members, so it behaves as an Image.
 */
using Xamarin.Forms;

namespace DravoVio.Reports.UserControls
{
    public class CustomImage : Image
    {
        public CustomImage()
        {
        }
    }
}
