// Replacement of O2S PDF4NET's API over PDFsharp: the TrueType font that 004 creates for all its
// text (the PDF partial files; also the slot in DriveEditor.cs).
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace O2S.Components.PDF4NET.Graphics.Fonts
{
    /// <summary>
    /// A TrueType font, named by a font file or a family name, at a size in points. The face is
    /// found on this machine by <see cref="FontLocator"/>; PDFsharp embeds the glyphs used.
    /// </summary>
    public class TrueTypeFont : PDFFontBase
    {
        private readonly string fontName;
        private double size;
        private bool bold;
        private XFont font;

        /// <summary>
        /// Creates the font.
        /// </summary>
        /// <param name="fontName">A font file path (004 passes resource paths such as its
        /// Arial Unicode or MS Gothic file) or a family name. Only the file's base name is used to
        /// look the face up when the file itself is not on this machine.</param>
        /// <param name="size">The size in points.</param>
        /// <param name="embed">Whether to embed the font; PDFsharp always embeds, so it is not used.</param>
        /// <param name="subset">Whether to embed only the glyphs used; PDFsharp always does.</param>
        /// <remarks>
        /// The two flags are not bold and italic: 004 sets <see cref="Bold"/> on its own after
        /// passing true (PDF.OutcomePage ReduceVector), so the face is regular until Bold is set.
        /// </remarks>
        public TrueTypeFont(string fontName, double size, bool embed, bool subset)
        {
            FontLocator.Install();
            this.fontName = fontName ?? string.Empty;
            this.size = size;
        }

        /// <summary>
        /// Creates a copy of a font at another size (PDF.GenerateClosures RemoveServer).
        /// </summary>
        /// <param name="font">The font to copy: its face and boldness are kept.</param>
        /// <param name="size">The size in points.</param>
        public TrueTypeFont(TrueTypeFont font, double size)
        {
            FontLocator.Install();
            fontName = font.fontName;
            bold = font.bold;
            this.size = size;
        }

        /// <summary>
        /// Gets or sets the size in points.
        /// </summary>
        public double Size
        {
            get { return size; }
            set
            {
                size = value;
                font = null;
            }
        }

        /// <summary>
        /// Gets or sets whether the text is bold; a face without a bold file is emboldened.
        /// </summary>
        public bool Bold
        {
            get { return bold; }
            set
            {
                bold = value;
                font = null;
            }
        }

        internal override XFont ToXFont()
        {
            if (font == null)
            {
                // Unicode encoding keeps non-Latin text (Japanese, Chinese, Hebrew) drawable.
                font = new XFont(FontLocator.FamilyKey(fontName), size > 0 ? size : 1, bold ? XFontStyleEx.Bold : XFontStyleEx.Regular, new XPdfFontOptions(PdfFontEncoding.Unicode));
            }
            return font;
        }
    }
}
