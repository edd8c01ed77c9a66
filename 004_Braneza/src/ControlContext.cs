/*
 * Returns an object array's length as nuint; a null array throws NullReferenceException.
 */
namespace Braneza {
	internal sealed class ControlContext {
		internal static nuint BatchBuildPciture(object[] array) {
			return (nuint)array.Length;
		}
	}
}
