/*
 * Returns a FieldInfo array's length as nuint; a null array throws NullReferenceException.
 */
namespace Braneza {
	internal sealed class NetworkSet {
		internal static nuint BatchBuildPciture(System.Reflection.FieldInfo[] array) {
			return (nuint)array.Length;
		}
	}
}
