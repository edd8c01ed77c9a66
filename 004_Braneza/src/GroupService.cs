/*
 * Holds a static array of Thalia globalization Strings; the array reference is initially null.
 */
using Braneza.Thalia.Globalization;

namespace Braneza
{
	internal sealed class GroupService
	{
		internal static Strings[] sessionInitialized;
	}
}
