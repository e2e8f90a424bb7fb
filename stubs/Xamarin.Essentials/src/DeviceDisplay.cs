// Stand-in for Xamarin.Essentials.DeviceDisplay: the display is the one the Android stand-in's
// Forms.Init gives Xamarin.Forms (Device.Info), in pixels as on Android.
namespace Xamarin.Essentials
{
    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo =>
            new DisplayInfo(Xamarin.Forms.Device.Info.PixelScreenSize.Width, Xamarin.Forms.Device.Info.PixelScreenSize.Height, Xamarin.Forms.Device.Info.ScalingFactor);
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        public double Width { get; }

        public double Height { get; }

        public double Density { get; }
    }
}
