/*
 * Casts the argument to a byte array, throwing InvalidCastException for other types.
 */
namespace Braneza {
	internal sealed class ComponentToken {
		internal static byte[] BatchBuildPciture(object value) {
			return (byte[])value;
		}
	}
}
