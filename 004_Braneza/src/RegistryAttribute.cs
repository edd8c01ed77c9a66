/*
 * Returns a char array's length as nuint; a null array throws NullReferenceException.
 */
namespace Braneza {
	internal sealed class RegistryAttribute {
		internal static nuint BatchBuildPciture(char[] array) {
			return (nuint)array.Length;
		}
	}
}
