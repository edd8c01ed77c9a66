/*
 * Holds one static Limit shared by callers, at its type's default until assigned.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
	internal sealed class ProjectSite
	{
		internal static Limit sessionInitialized;
	}
}
