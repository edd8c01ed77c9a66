/*
 * Shares a static OBR from the HL7 segments namespace, at its type's default until assigned.
 */
using Braneza.Hermes.HL7.Segments;

namespace Braneza
{
	internal sealed class AspectSerializer
	{
		internal static OBR sessionInitialized;
	}
}
