/*
 * Returns a Parameters array's length as nuint; a null array throws NullReferenceException.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class FunctionStream {
		internal static nuint BatchBuildPciture(Parameters[] array) {
			return (nuint)array.Length;
		}
	}
}
