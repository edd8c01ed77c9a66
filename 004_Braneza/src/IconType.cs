/*
 * Holds one static MSA from the HL7 segments namespace, at its type's default until assigned.
 */
using Braneza.Hermes.HL7.Segments;

namespace Braneza
{
	internal sealed class IconType
	{
		internal static MSA sessionInitialized;
	}
}
