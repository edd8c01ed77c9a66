/*
 * Holds one static Log shared by all callers, at its type's default until assigned.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
	internal sealed class DeploymentSite
	{
		internal static Log sessionInitialized;
	}
}
