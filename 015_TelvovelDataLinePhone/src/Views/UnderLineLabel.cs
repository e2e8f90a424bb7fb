/*
 * Subclasses the Xamarin.Forms Label; the shown code adds no properties or behavior.
 */
using Xamarin.Forms;

namespace Telvovel.DataLinePhone.Views
{
    public class UnderLineLabel : Label
    {
        public UnderLineLabel()
        {
            
        }
    }
}
