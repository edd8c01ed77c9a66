/*
 * Returns the runtime type handle of LINAddresses from the Pneumatics namespace.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza {
	internal sealed class AssistantDictionary {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(LINAddresses).TypeHandle;
		}
	}
}
