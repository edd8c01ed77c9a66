namespace Braneza {
	internal sealed class ControlEditor {
		/// <summary>
		/// Runtime handle for AcknowledgementCode.
		/// </summary>
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(Hermes.HL7.Segments.AcknowledgementCode).TypeHandle;
		}
	}
}
