/*
 * Holds one static PropertyInfo shared by all callers; it is null by default.
 */
using System.Reflection;

namespace Braneza
{
	internal sealed class ProcessScope
	{
		internal static PropertyInfo sessionInitialized;
	}
}
