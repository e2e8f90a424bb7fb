/*
 * Subclass of the Xamarin.Forms Switch that adds no members or behavior of its own.
 */
using Xamarin.Forms;

namespace Telvovel.DataLinePhone.UserControls
{
    public class CustomSwitch : Switch
    {
        public CustomSwitch() { }
    }
}
