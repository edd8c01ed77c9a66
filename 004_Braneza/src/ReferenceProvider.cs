/*
 * Holds one static DatabaseToken shared by all callers, at its type's default until assigned.
 */
namespace Braneza
{
	internal sealed class ReferenceProvider
	{
		internal static DatabaseToken sessionInitialized;
	}
}
