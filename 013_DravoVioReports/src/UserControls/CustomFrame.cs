/*
 * Derives from the Xamarin.Forms Frame and adds no members, so it behaves as a Frame.
 */
using Xamarin.Forms;

namespace DravoVio.Reports.UserControls
{
    public class CustomFrame : Frame
    {
        public CustomFrame()
        {
        }
    }
}
