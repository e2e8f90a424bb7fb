// Stand-in for Android.Views, Android.Widget, Android.Graphics and Android.Webkit as 003 uses them.
// Views are not rebuilt: they only hold what the renderers set on them. A toast is handed to the host.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public Drawable Background { get; set; } = new Drawable();

        public void SetBackgroundColor(Color color) => Background = new Drawable { Color = color };

        public void SetBackground(Drawable background) => Background = background;
    }

    public class ViewGroup : View
    {
        protected virtual bool DrawChild(Canvas canvas, View child, long drawingTime) => true;
    }
}

namespace Android.Widget
{
    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        string text;

        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast { text = text };

        public void Show() => DeviceHost.Screen.Show("Toast: " + text);
    }

    public class TextView : Android.Views.View
    {
        public float TextSize { get; set; } = 14;

        public PaintFlags PaintFlags { get; set; }

        /// <summary>
        /// Android's TextView starts with all caps off. Here every TextView, EditText included,
        /// starts with it on.
        /// </summary>
        public bool AllCaps { get; private set; } = true;

        public void SetAllCaps(bool allCaps) => AllCaps = allCaps;
    }

    public class EditText : TextView
    {
    }

    public class Button : TextView
    {
    }

    public class CompoundButton : Button
    {
        bool isChecked;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (value == isChecked)
                    return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public class Switch : CompoundButton
    {
        public Drawable ThumbDrawable { get; } = new Drawable();

        public Drawable TrackDrawable { get; } = new Drawable();
    }

    public class ImageView : Android.Views.View
    {
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a = 255)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }

        public byte A { get; }

        public static Color White => new Color(255, 255, 255);

        public static Color Black => new Color(0, 0, 0);

        public static Color WhiteSmoke => new Color(245, 245, 245);

        public static Color DarkGray => new Color(169, 169, 169);

        /// <summary>"#RRGGBB" or "#AARRGGBB".</summary>
        public static Color ParseColor(string colorString)
        {
            // Only hex is read. A color name such as red throws FormatException, and a short form
            // such as #FFF is read as alpha 0, red 0, green 15, blue 255, where Android throws.
            uint value = Convert.ToUInt32(colorString.TrimStart('#'), 16);
            if (colorString.Length == 7)
                value |= 0xFF000000;
            return new Color((int)(value >> 16) & 0xFF, (int)(value >> 8) & 0xFF, (int)value & 0xFF, (int)(value >> 24));
        }

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }

    public class PorterDuff : Java.Lang.Object
    {
        public enum Mode
        {
            SrcAtop = 9,
        }
    }

    [Flags]
    public enum PaintFlags
    {
        UnderlineText = 8,
    }

    public class Canvas : Java.Lang.Object
    {
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public Color? Color { get; set; }

        /// <summary>
        /// The mode is ignored, and the color simply replaces the stored one.
        /// </summary>
        public void SetColorFilter(Color color, PorterDuff.Mode mode) => Color = color;
    }
}

namespace Android.Webkit
{
    public class MimeTypeMap : Java.Lang.Object
    {
        static readonly Dictionary<string, string> types = new Dictionary<string, string>
        {
            ["pdf"] = "application/pdf",
            ["xlsx"] = "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
            ["xls"] = "application/vnd.ms-excel",
            ["xml"] = "text/xml",
            ["html"] = "text/html",
            ["txt"] = "text/plain",
        };

        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

        public static string GetFileExtensionFromUrl(string url)
        {
            // Android strips a query or fragment before taking the extension, but this stub does
            // not.
            string name = url.Substring(url.LastIndexOf('/') + 1);
            int dot = name.LastIndexOf('.');
            return dot < 0 ? "" : name.Substring(dot + 1);
        }

        public string GetMimeTypeFromExtension(string extension) =>
            types.TryGetValue(extension.ToLowerInvariant(), out var type) ? type : null;
    }
}
