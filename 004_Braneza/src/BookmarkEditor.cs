/*
 * Returns the argument as a PneuException, or null for any other type.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza {
	internal sealed class BookmarkEditor {
		internal static PneuException BatchBuildPciture(object value) {
			return value as PneuException;
		}
	}
}
