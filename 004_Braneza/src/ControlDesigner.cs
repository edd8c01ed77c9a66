/*
 * Shares one static Bitmap across all callers; the field starts null.
 */
using System.Drawing;

namespace Braneza
{
	internal sealed class ControlDesigner
	{
		internal static Bitmap sessionInitialized;
	}
}
