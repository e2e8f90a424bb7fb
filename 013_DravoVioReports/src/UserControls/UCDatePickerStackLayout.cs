using Xamarin.Forms;

namespace DravoVio.Reports.UserControls
{
    /// <summary>
    /// UCDatePickerStackLayout
    /// </summary>
    /// <seealso cref="Xamarin.Forms.StackLayout" />
    public class UCDatePickerStackLayout : StackLayout
    {
    }
}
