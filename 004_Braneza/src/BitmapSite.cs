/*
 * Allocates an object array of the given length, every slot initially null.
 */
namespace Braneza {
	internal sealed class BitmapSite {
		internal static object[] BatchBuildPciture(int length) {
			return new object[length];
		}
	}
}
