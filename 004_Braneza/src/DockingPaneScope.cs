/*
 * Allocates a LimitTypes array of the given length with default elements.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class DockingPaneScope {
		internal static LimitTypes[] BatchBuildPciture(int length) {
			return new LimitTypes[length];
		}
	}
}
