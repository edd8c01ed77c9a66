/*
 * Holds a shared static StressListItem array; the reference starts null, not empty.
 */
using Braneza.Zenrilin;

namespace Braneza
{
	internal sealed class AssistantTree
	{
		internal static StressListItem[] sessionInitialized;
	}
}
