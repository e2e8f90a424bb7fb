// Stand-in for the Android support libraries as 003 uses them: AppCompatActivity, Snackbar (handed
// to the host as a dialog whose button runs the action) and FileProvider (a content: URI that
// ContentResolver opens as the file). Also the namespaces 003 imports without a use.
using System;
using Android.Content;
using Android.Views;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.App.Activity
    {
    }
}

namespace Android.Support.Design.Widget
{
    public class Snackbar : Java.Lang.Object
    {
        public const int LengthLong = 0;

        string text;
        string actionText;
        Action<View> action;

        public static Snackbar Make(View view, string text, int duration) => new Snackbar { text = text };

        public Snackbar SetActionTextColor(Android.Graphics.Color color) => this;

        public Snackbar SetAction(string text, Action<View> clickHandler)
        {
            actionText = text;
            action = clickHandler;
            return this;
        }

        public void Show() => DeviceHost.Screen.Open(new DeviceHost.Dialog("snackbar", null, text, new[] { actionText },
            button => { if (button != null && button == actionText) action?.Invoke(null); }));
    }
}

namespace Android.Support.V4.Content
{
    public class FileProvider : Java.Lang.Object
    {
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file) =>
            Android.Net.Uri.Parse("content://" + authority + "/root" + new System.Uri(file.AbsolutePath).AbsolutePath);
    }
}

namespace Android.Support.V4.App
{
    internal static class NamespaceMarker
    {
    }
}

namespace Android.Support.V7.Widget
{
    internal static class NamespaceMarker
    {
    }
}

namespace Xamarin.Android
{
    internal static class NamespaceMarker
    {
    }
}

namespace Xamarin.Android.Net
{
    internal static class NamespaceMarker
    {
    }
}
