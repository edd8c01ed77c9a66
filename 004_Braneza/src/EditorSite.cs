/*
 * Returns the runtime type handle of PrintoutSchemasWBC from the Hephaestus data namespace.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class EditorSite {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(PrintoutSchemasWBC).TypeHandle;
		}
	}
}
