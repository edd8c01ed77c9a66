/*
 * Casts the argument to SelectionDesigner, throwing InvalidCastException on an incompatible type.
 */
namespace Braneza {
	internal sealed class AspectOptions {
		internal static SelectionDesigner BatchBuildPciture(object value) {
			return (SelectionDesigner)value;
		}
	}
}
