/*
 * Returns the runtime type handle of AcknowledgementCode as resolved in the Braneza namespace.
 */
namespace Braneza {
	internal sealed class ControlEditor {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(AcknowledgementCode).TypeHandle;
		}
	}
}
