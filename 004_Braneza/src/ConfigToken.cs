/*
 * Allocates a double array of the given length, every element starting at zero.
 */
namespace Braneza {
	internal sealed class ConfigToken {
		internal static double[] BatchBuildPciture(int length) {
			return new double[length];
		}
	}
}
