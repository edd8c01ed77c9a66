/*
 * Returns a Color array's length as nuint; a null array throws NullReferenceException.
 */
using System.Drawing;

namespace Braneza {
	internal sealed class StreamSerializer {
		internal static nuint BatchBuildPciture(Color[] array) {
			return (nuint)array.Length;
		}
	}
}
