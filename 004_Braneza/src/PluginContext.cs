/*
 * Holds one static OutcomeQCView from the user interface namespace, at its type's default until
 * assigned.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
	internal sealed class PluginContext
	{
		internal static OutcomeQCView sessionInitialized;
	}
}
