// Replacement of O2S PDF4NET's API over PDFsharp: the fill rule for 004's polygons and paths
// (PDF.PageParts DrawPath, PDF.QCReport DrawPolygon, both from configured numbers).
namespace O2S.Components.PDF4NET.Graphics
{
    /// <summary>
    /// How the inside of a self-crossing shape is found when it is filled.
    /// </summary>
    public enum PDFFillMode
    {
        /// <summary>Even-odd rule.</summary>
        Alternate = 0,

        /// <summary>Non-zero winding rule.</summary>
        Winding = 1
    }
}
