// Replacement of O2S PDF4NET's API over PDFsharp: PDF.OutcomePage has `using O2S.Components.PDF4NET.Graphics.Filters;`
// but calls nothing from it, so this namespace holds no public type; this internal one only makes
// the namespace exist so that the using directive compiles.
namespace O2S.Components.PDF4NET.Graphics.Filters
{
    /// <summary>
    /// Gives the otherwise empty Filters namespace a type.
    /// </summary>
    internal static class NamespaceMarker
    {
    }
}
