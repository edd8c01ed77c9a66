/*
 * Shares one static SolidBrush across all callers; the field starts null.
 */
using System.Drawing;

namespace Braneza
{
	internal sealed class AddinLoader
	{
		internal static SolidBrush sessionInitialized;
	}
}
