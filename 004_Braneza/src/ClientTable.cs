/*
 * Returns a ushort array's length as nuint; a null array throws NullReferenceException.
 */
namespace Braneza {
	internal sealed class ClientTable {
		internal static nuint BatchBuildPciture(ushort[] array) {
			return (nuint)array.Length;
		}
	}
}
