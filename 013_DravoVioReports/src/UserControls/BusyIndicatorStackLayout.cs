using Xamarin.Forms;

namespace DravoVio.Reports.UserControls
{
    /// <summary>
    /// Busy indicator userControl
    /// </summary>
    /// <seealso cref="Xamarin.Forms.StackLayout" />
    public class BusyIndicatorStackLayout : StackLayout
    {
        /// <summary>
        /// Adds no behaviour beyond StackLayout; the separate type exists so a busy indicator
        /// layout can be referenced by name.
        /// </summary>
        public BusyIndicatorStackLayout()
        {

        }
    }
}
