/*
 * Returns the object as a Bitmap, or null when the object is null or of another type, instead of
 * throwing.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class Stub
	{
		internal static Bitmap EnableReference(object sessionInitialized)
		{
			return sessionInitialized as Bitmap;
		}
	}
}
