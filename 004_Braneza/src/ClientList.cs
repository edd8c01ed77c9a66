using OpenNETCF.ToolHelp;

namespace Braneza
{
	/// <summary>
	/// Holds one static ToolHelp ProcessEntry shared by callers, at its type's default until
	/// assigned.
	/// </summary>
	internal sealed class ClientList
	{
		internal static ProcessEntry sessionInitialized;
	}
}
