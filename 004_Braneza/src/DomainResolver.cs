/*
 * Shares a static RemoteManagementMessage.Message, named in full without a using directive, at its
 * type's default until assigned.
 */
namespace Braneza
{
	internal sealed class DomainResolver
	{
		internal static RemoteManagementMessage.Message sessionInitialized;
	}
}
