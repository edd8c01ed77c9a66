using Braneza.Charon.Pneumatics;

namespace Braneza
{
	internal sealed class ResourceInfo
	{
		/// <summary>
		/// A static delegate slot that is null until assigned.
		/// </summary>
		internal static DebubblingDelegate sessionInitialized;

		/// <summary>
		/// A static PathStack slot that is null until assigned.
		/// </summary>
		internal static PathStack activeVariable;
	}
}
