/*
 * Allocates an Outcome array of the given length with default elements.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class BitmapScope {
		internal static Outcome[] BatchBuildPciture(int length) {
			return new Outcome[length];
		}
	}
}
