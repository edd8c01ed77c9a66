/*
 * Returns a byte array's length as nuint; a null array throws NullReferenceException.
 */
namespace Braneza {
	internal sealed class VectorCollection {
		internal static nuint BatchBuildPciture(byte[] array) {
			return (nuint)array.Length;
		}
	}
}
