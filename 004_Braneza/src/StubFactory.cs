/*
 * Shares one static QC across callers, at its type's default until assigned.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
	internal sealed class StubFactory
	{
		internal static QC sessionInitialized;
	}
}
