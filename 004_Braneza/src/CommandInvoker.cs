using Braneza.Hermes.HL7.Segments;

namespace Braneza
{
	/// <summary>
	/// Holds one static PID from the HL7 segments namespace, at its type's default until assigned.
	/// </summary>
	internal sealed class CommandInvoker
	{
		internal static PID sessionInitialized;
	}
}
