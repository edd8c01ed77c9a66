/*
 * Allocates a FluidicsFunctions array of the given length with default elements.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza {
	internal sealed class ComponentType {
		internal static FluidicsFunctions[] BatchBuildPciture(int length) {
			return new FluidicsFunctions[length];
		}
	}
}
