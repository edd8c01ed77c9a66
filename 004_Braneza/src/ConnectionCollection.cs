/*
 * Allocates a bool array of the given length, every element starting false.
 */
namespace Braneza {
	internal sealed class ConnectionCollection {
		internal static bool[] BatchBuildPciture(int length) {
			return new bool[length];
		}
	}
}
