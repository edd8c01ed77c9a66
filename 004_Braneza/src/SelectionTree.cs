/*
 * Returns a DirectoryInfo array's length as nuint; a null array throws NullReferenceException.
 */
using System.IO;

namespace Braneza {
	internal sealed class SelectionTree {
		internal static nuint BatchBuildPciture(DirectoryInfo[] array) {
			return (nuint)array.Length;
		}
	}
}
