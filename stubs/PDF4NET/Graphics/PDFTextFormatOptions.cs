// Replacement of O2S PDF4NET's API over PDFsharp: the layout options of 004's text boxes
// (DrawTextBox in the layouts and charts of the PDF partial files).
namespace O2S.Components.PDF4NET.Graphics
{
    /// <summary>
    /// What a text box does with lines that do not fit its height.
    /// </summary>
    public enum PDFClipText
    {
        /// <summary>Every line is drawn, running past the bottom of the box if need be.</summary>
        NoClip = 0,

        /// <summary>Only the lines that fit wholly inside the box are drawn.</summary>
        ClipOnWords = 1
    }

    /// <summary>
    /// Layout options for <see cref="PDFBasicCanvas.DrawTextBox"/>.
    /// </summary>
    public class PDFTextFormatOptions
    {
        /// <summary>
        /// Gets or sets the horizontal alignment of each line; the text starts at the box top.
        /// </summary>
        public PDFTextAlign Align { get; set; }

        /// <summary>
        /// Gets or sets what happens to lines below the bottom of the box.
        /// </summary>
        public PDFClipText ClipText { get; set; }
    }
}
