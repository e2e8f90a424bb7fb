// Stand-in for Syncfusion.Pdf, as far as the grid's PDF export hands it back: the document saved as PDF, a grid cell's
// font and TrueType fonts read from a stream. The document is a PDFsharp document; fonts without a TrueType stream are
// drawn with the Segoe WP faces that PDFsharp ships.
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using PdfSharp.WPFonts;

namespace Syncfusion.Pdf
{
    public class PdfDocument
    {
        internal PdfSharp.Pdf.PdfDocument Document { get; } = new PdfSharp.Pdf.PdfDocument();

        internal PdfDocument()
        {
        }

        public void Save(Stream stream) => Document.Save(stream, false);

        public void Close(bool completely) => Document.Close();
    }
}

namespace Syncfusion.Pdf.Graphics
{
    [System.Flags]
    public enum PdfFontStyle { Regular = 0, Bold = 1, Italic = 2 }

    public class PdfFont
    {
        /// <summary>The font of a cell until the export's handlers change it.</summary>
        internal static readonly PdfFont Default = new PdfFont(null, 8, PdfFontStyle.Regular);

        internal PdfFont(string familyName, float size, PdfFontStyle style)
        {
            FamilyName = familyName ?? FontResolver.DefaultFamily;
            Size = size;
            Style = style;
        }

        public float Size { get; }
        public PdfFontStyle Style { get; }
        internal string FamilyName { get; }

        internal XFont ToXFont()
        {
            FontResolver.Install();
            var style = (Style & PdfFontStyle.Bold) != 0
                ? ((Style & PdfFontStyle.Italic) != 0 ? XFontStyleEx.BoldItalic : XFontStyleEx.Bold)
                : ((Style & PdfFontStyle.Italic) != 0 ? XFontStyleEx.Italic : XFontStyleEx.Regular);
            return new XFont(FamilyName, Size, style, new XPdfFontOptions(PdfFontEncoding.Unicode));
        }
    }

    public class PdfTrueTypeFont : PdfFont
    {
        public PdfTrueTypeFont(Stream fontStream, float size, PdfFontStyle style)
            : base(FontResolver.Register(fontStream), size, style)
        {
        }
    }

    /// <summary>Hands PDFsharp the TrueType fonts read from streams, and Segoe WP for any other family.</summary>
    internal sealed class FontResolver : IFontResolver
    {
        internal const string DefaultFamily = "Segoe WP";
        private static readonly Dictionary<string, byte[]> Faces = new Dictionary<string, byte[]>();
        private static readonly ConditionalWeakTable<Stream, string> FamilyOfStream = new ConditionalWeakTable<Stream, string>();
        private static readonly object Gate = new object();
        private static bool installed;

        internal static void Install()
        {
            lock (Gate)
            {
                if (!installed)
                    GlobalFontSettings.FontResolver = new FontResolver();
                installed = true;
            }
        }

        // A stream is read once; later fonts made from the same stream share its family.
        internal static string Register(Stream fontStream)
        {
            if (fontStream == null)
                throw new System.ArgumentNullException(nameof(fontStream));
            lock (Gate)
            {
                if (FamilyOfStream.TryGetValue(fontStream, out string family))
                    return family;
                if (fontStream.CanSeek)
                    fontStream.Position = 0;
                var bytes = new MemoryStream();
                fontStream.CopyTo(bytes);
                family = "TrueType" + Faces.Count;
                Faces[family] = bytes.ToArray();
                FamilyOfStream.Add(fontStream, family);
                return family;
            }
        }

        public FontResolverInfo ResolveTypeface(string familyName, bool isBold, bool isItalic)
        {
            lock (Gate)
            {
                if (Faces.ContainsKey(familyName))
                    return new FontResolverInfo(familyName);
            }
            return new FontResolverInfo(isBold ? "SegoeWPBold" : "SegoeWP");
        }

        public byte[] GetFont(string faceName)
        {
            lock (Gate)
            {
                if (Faces.TryGetValue(faceName, out byte[] bytes))
                    return bytes;
            }
            return faceName == "SegoeWPBold" ? FontDataHelper.SegoeWPBold : FontDataHelper.SegoeWP;
        }
    }
}

namespace Syncfusion.Pdf.Grid
{
    public class PdfGridCellStyle
    {
        public Graphics.PdfFont Font { get; set; } = Graphics.PdfFont.Default;
    }

    public class PdfGridCell
    {
        public PdfGridCellStyle Style { get; } = new PdfGridCellStyle();
    }
}

// A namespace that the code imports without using a type from it.
namespace Syncfusion.Windows.PdfViewer { internal static class NamespaceMarker { } }
