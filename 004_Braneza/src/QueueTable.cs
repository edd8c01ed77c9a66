/*
 * Shares one static Setting across all callers, at its type's default until assigned.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
	internal sealed class QueueTable
	{
		internal static Setting sessionInitialized;
	}
}
