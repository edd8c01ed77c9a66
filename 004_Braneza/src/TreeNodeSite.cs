/*
 * Holds one static MilestoneEventHandler from the pneumatics namespace, at its type's default
 * until assigned.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza
{
	internal sealed class TreeNodeSite
	{
		internal static MilestoneEventHandler sessionInitialized;
	}
}
