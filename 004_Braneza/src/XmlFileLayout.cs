/*
 * Casts an object to the MemoryScope delegate; null passes through and other types throw
 * InvalidCastException.
 */
using RemoteManagementMessage;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class XmlFileLayout
	{
		internal static MemoryScope EnableReference(object sessionInitialized)
		{
			return (MemoryScope)sessionInitialized;
		}
	}
}
