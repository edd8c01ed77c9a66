/*
 * Shares one static LINClass from the pneumatics namespace, at its type's default until assigned.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza
{
	internal sealed class ProcessSet
	{
		internal static LINClass sessionInitialized;
	}
}
