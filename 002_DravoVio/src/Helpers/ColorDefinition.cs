/*
 * Holds fixed colours parsed from hex text once, when the class is first used; they are static
 * readonly fields because a Color cannot be a constant.
 */
using Xamarin.Forms;

namespace DravoVio.Helpers
{
    /// <summary>
    /// Colours the status screen names through x:Static.
    /// </summary>
    public static class ColorDefinition
    {
        public static readonly Color Blue = Color.FromHex("#152C72");
        public static readonly Color LightGreen = Color.FromHex("#DFF2E1");
        public static readonly Color LightGrey = Color.FromHex("#EEEEEE");
        public static readonly Color SettingBackgroud = Color.FromHex("#F2FCFE");
    }
}
