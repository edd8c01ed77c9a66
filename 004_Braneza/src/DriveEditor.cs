/*
 * Holds one static PDF4NET TrueTypeFont shared across callers; the field starts null until
 * assigned.
 */
using O2S.Components.PDF4NET.Graphics.Fonts;

namespace Braneza
{
	internal sealed class DriveEditor
	{
		internal static TrueTypeFont sessionInitialized;
	}
}
