/*
 * Replaces the Android renderer for Xamarin.Forms Pickers so that the native control's text size
 * is set to 14 scaled pixels. The null check skips this when no native control exists.
 */
using Android.Widget;
using DravoVio.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using CustomPickerRenderer = DravoVio.Droid.CustomPickerRenderer;

[assembly: ExportRenderer(typeof(Picker), typeof(CustomPickerRenderer))]
namespace DravoVio.Droid
{
    public class CustomPickerRenderer : PickerRenderer
    {
        public CustomPickerRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
                Control.TextSize = 14;
        }
    }
}
