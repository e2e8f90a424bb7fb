/*
 * Derives from the Xamarin.Forms Switch and adds no members, so it behaves as a Switch.
 */
using Xamarin.Forms;

namespace DravoVio.Reports.UserControls
{
    public class CustomSwitch : Switch
    {
        public CustomSwitch()
        {
        }
    }
}
