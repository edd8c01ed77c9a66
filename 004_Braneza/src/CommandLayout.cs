using Braneza.Hermes.HL7.Segments;

namespace Braneza
{
	/// <summary>
	/// Shares a static NTE from the HL7 segments namespace, at its type's default until assigned.
	/// </summary>
	internal sealed class CommandLayout
	{
		internal static NTE sessionInitialized;
	}
}
