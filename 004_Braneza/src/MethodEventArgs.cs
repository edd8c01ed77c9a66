/*
 * Returns a PhaseAttribute array's length as nuint; a null array throws NullReferenceException.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza {
	internal sealed class MethodEventArgs {
		internal static nuint BatchBuildPciture(PhaseAttribute[] array) {
			return (nuint)array.Length;
		}
	}
}
