using System.IO;

namespace Braneza
{
	/// <summary>
	/// Holds one static MemoryStream shared by every caller; it is null until assigned.
	/// </summary>
	internal sealed class BuilderService
	{
		internal static MemoryStream sessionInitialized;
	}
}
