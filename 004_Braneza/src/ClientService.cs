using RemoteManagement;

namespace Braneza
{
	internal sealed class ClientService
	{
		/// <summary>
		/// Holds one static RemoteManagement instance, at its type's default until assigned; the
		/// type name is written in full because the namespace and the type share a name.
		/// </summary>
		internal static RemoteManagement.RemoteManagement sessionInitialized;
	}
}
