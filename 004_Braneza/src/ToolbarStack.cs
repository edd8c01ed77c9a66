/*
 * Returns a PropertyInfo array's length as nuint; a null array throws NullReferenceException.
 */
using System.Reflection;

namespace Braneza {
	internal sealed class ToolbarStack {
		internal static nuint BatchBuildPciture(PropertyInfo[] array) {
			return (nuint)array.Length;
		}
	}
}
