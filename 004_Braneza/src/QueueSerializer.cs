/*
 * Returns a string array's length as nuint; a null array throws NullReferenceException.
 */
namespace Braneza {
	internal sealed class QueueSerializer {
		internal static nuint BatchBuildPciture(string[] array) {
			return (nuint)array.Length;
		}
	}
}
