/*
 * Holds one static AssemblyInformationalVersionAttribute shared by callers; it is null by default.
 */
using System.Reflection;

namespace Braneza
{
	internal sealed class FileContext
	{
		internal static AssemblyInformationalVersionAttribute sessionInitialized;
	}
}
