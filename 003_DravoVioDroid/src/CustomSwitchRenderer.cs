/*
 * Replaces the Android renderer for Xamarin.Forms Switches to tint the native switch by state.
 * When it is checked, the thumb and track both take the #152C72 color. When it is unchecked, a
 * WhiteSmoke thumb sits over a DarkGray track. The colors are applied once when the element is
 * attached, and again from a CheckedChange handler on every toggle, so the two branches must be
 * kept identical.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using DravoVio.Droid;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using CustomSwitchRenderer = DravoVio.Droid.CustomSwitchRenderer;

[assembly: ExportRenderer(typeof(Xamarin.Forms.Switch), typeof(CustomSwitchRenderer))]
namespace DravoVio.Droid
{
    public class CustomSwitchRenderer : SwitchRenderer
    {
        /// <summary>
        /// Adds nothing beyond the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        public CustomSwitchRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Switch> e)
        {
            base.OnElementChanged(e);
            if (Control != null)
            {
                if (Control.Checked)
                {
                    // SrcAtop tints only the drawable's opaque pixels, so the thumb and track keep
                    // their shapes while taking the new color.
                    Control.ThumbDrawable.SetColorFilter(Android.Graphics.Color.ParseColor("#152C72"), PorterDuff.Mode.SrcAtop);
                    Control.TrackDrawable.SetColorFilter(Android.Graphics.Color.ParseColor("#152C72"), PorterDuff.Mode.SrcAtop);
                }
                else
                {
                    Control.ThumbDrawable.SetColorFilter(Android.Graphics.Color.WhiteSmoke, PorterDuff.Mode.SrcAtop);
                    Control.TrackDrawable.SetColorFilter(Android.Graphics.Color.DarkGray, PorterDuff.Mode.SrcAtop);
                }
            }
            Control.CheckedChange += OnCheckedChange;
        }
        /// <summary>
        /// Reads Control.Checked, which already holds the new state when CheckedChange fires, and
        /// reapplies the same tints as OnElementChanged.
        /// </summary>
        private void OnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (Control.Checked)
            {
                Control.ThumbDrawable.SetColorFilter(Android.Graphics.Color.ParseColor("#152C72"), PorterDuff.Mode.SrcAtop);
                Control.TrackDrawable.SetColorFilter(Android.Graphics.Color.ParseColor("#152C72"), PorterDuff.Mode.SrcAtop);
            }
            else
            {
                Control.ThumbDrawable.SetColorFilter(Android.Graphics.Color.WhiteSmoke, PorterDuff.Mode.SrcAtop);
                Control.TrackDrawable.SetColorFilter(Android.Graphics.Color.DarkGray, PorterDuff.Mode.SrcAtop);
            }
        }
    }
}
