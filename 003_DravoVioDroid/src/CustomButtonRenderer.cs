/*
 * Replaces the Android renderer for Xamarin.Forms Buttons so that button labels keep their letter
 * case instead of showing in all capitals.
 */
using DravoVio.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using CustomButtonRenderer = DravoVio.Droid.CustomButtonRenderer;

[assembly: ExportRenderer(typeof(Button), typeof(CustomButtonRenderer))]
namespace DravoVio.Droid
{
    public class CustomButtonRenderer : ButtonRenderer
    {
        public CustomButtonRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);
            // The pattern match skips the change when there is no native button yet or the control
            // is of another type.
            if (Control is Android.Widget.Button button)
                button.SetAllCaps(false);
        }
    }
}
