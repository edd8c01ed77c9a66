/*
 * Allocates a zero-filled byte array of the given length; a negative length throws.
 */
namespace Braneza {
	internal sealed class AspectAttribute {
		internal static byte[] BatchBuildPciture(int length) {
			return new byte[length];
		}
	}
}
