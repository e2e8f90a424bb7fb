using Xamarin.Forms;

namespace DravoVio.UserControls
{
    /// <summary>
    /// A picker that can be asked to lay itself out again after its selection is changed in code.
    /// </summary>
    public class CustomPicker : Picker
    {
        public void RePaint()
        {
            InvalidateMeasure();
        }
    }
}
