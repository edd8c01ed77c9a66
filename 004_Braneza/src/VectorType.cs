/*
 * Returns a Reagent array's length as nuint; a null array throws NullReferenceException.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class VectorType {
		internal static nuint BatchBuildPciture(Reagent[] array) {
			return (nuint)array.Length;
		}
	}
}
