/*
 * Returns the runtime type handle of PrintoutFormats from the Hephaestus data namespace.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class BitmapEditor {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(PrintoutFormats).TypeHandle;
		}
	}
}
