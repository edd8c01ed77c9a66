/*
 * Returns an Outcome array's length as nuint; a null array throws NullReferenceException.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class ImageDesigner {
		internal static nuint BatchBuildPciture(Outcome[] array) {
			return (nuint)array.Length;
		}
	}
}
