// Part of the Android stand-in (not an Android API): the device's screen, a tablet's or a phone's.
// Forms.Init takes the idiom from it as Xamarin.Forms does on Android (smallest width 600 dp or more
// is a tablet).
namespace DeviceHost
{
    public static class Display
    {
        public static int WidthPixels { get; private set; } = 1920;

        public static int HeightPixels { get; private set; } = 1200;

        public static float Density { get; private set; } = 1.5f;

        /// <summary>"tablet" (1920 x 1200 px at 1.5) or "phone" (1080 x 1920 px at 2.625).</summary>
        public static void Use(string idiom)
        {
            bool phone = idiom == "phone";
            WidthPixels = phone ? 1080 : 1920;
            HeightPixels = phone ? 1920 : 1200;
            Density = phone ? 2.625f : 1.5f;
        }
    }
}
