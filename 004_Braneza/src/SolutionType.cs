/*
 * Shares one static PDF4NET PDFBrush across all callers; the field starts null until assigned.
 */
using O2S.Components.PDF4NET.Graphics;

namespace Braneza
{
	internal sealed class SolutionType
	{
		internal static PDFBrush sessionInitialized;
	}
}
