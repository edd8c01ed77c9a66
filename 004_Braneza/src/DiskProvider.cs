/*
 * Returns a double array's length as nuint; a null array throws NullReferenceException.
 */
namespace Braneza {
	internal sealed class DiskProvider {
		internal static nuint BatchBuildPciture(double[] array) {
			return (nuint)array.Length;
		}
	}
}
