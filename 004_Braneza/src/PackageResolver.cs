/*
 * Shares one static Factor across callers, at its type's default until assigned.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
	internal sealed class PackageResolver
	{
		internal static Factor sessionInitialized;
	}
}
