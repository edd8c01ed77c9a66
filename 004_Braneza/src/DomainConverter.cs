/*
 * Holds one static PDFBrush from the PDF graphics namespace; default until assigned.
 */
using O2S.Components.PDF4NET.Graphics;

namespace Braneza
{
    internal sealed class DomainConverter
    {
        internal static PDFBrush activeVariable;
    }
}
