/*
 * Registers an Image renderer whose DrawChild override only forwards to the base implementation,
 * so images draw exactly as with the default renderer.
 */
using DravoVio.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using static Android.Graphics.PorterDuff;

[assembly: ExportRenderer(typeof(Image), typeof(ImageCircleRenderer))]
namespace DravoVio.Droid
{
    public class ImageCircleRenderer : ImageRenderer
    {
        public ImageCircleRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override bool DrawChild(Android.Graphics.Canvas canvas, Android.Views.View child, long drawingTime)
        {
            return base.DrawChild(canvas, child, drawingTime);
        }
    }
}
