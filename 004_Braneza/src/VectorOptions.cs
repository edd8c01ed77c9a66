/*
 * Holds one static EI from the HL7 fields namespace, at its type's default until assigned.
 */
using Braneza.Hermes.HL7.Fields;

namespace Braneza
{
	internal sealed class VectorOptions
	{
		internal static EI sessionInitialized;
	}
}
