// Replacement of O2S PDF4NET's API over PDFsharp: text alignment for 004's DrawText and
// DrawTextBox calls (the PDF partial files).
namespace O2S.Components.PDF4NET.Graphics
{
    /// <summary>
    /// Where text sits relative to the point it is drawn at, or inside its text box. In both cases
    /// the point or box gives the top of the text; the name gives the horizontal alignment.
    /// Numbers that name no member align as <see cref="TopLeft"/>.
    /// </summary>
    public enum PDFTextAlign
    {
        /// <summary>Left edge at the point, top of the text at the point.</summary>
        TopLeft = 0,

        /// <summary>Centred on the point, top of the text at the point.</summary>
        TopCenter = 1,

        /// <summary>Right edge at the point, top of the text at the point.</summary>
        TopRight = 2,

        /// <summary>Left aligned; as <see cref="TopLeft"/>.</summary>
        Left = 3,

        /// <summary>Centred; as <see cref="TopCenter"/>.</summary>
        Center = 4,

        /// <summary>Right aligned; as <see cref="TopRight"/>.</summary>
        Right = 5
    }
}
