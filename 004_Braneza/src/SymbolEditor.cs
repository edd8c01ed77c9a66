/*
 * Holds one static Thread reference shared by callers; it is null by default.
 */
using System.Threading;

namespace Braneza
{
	internal sealed class SymbolEditor
	{
		internal static Thread sessionInitialized;
	}
}
