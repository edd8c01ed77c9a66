/*
 * Holds one static Stream reference shared by all callers; it is null by default.
 */
using System.IO;

namespace Braneza
{
	internal sealed class FunctionEditor
	{
		internal static Stream sessionInitialized;
	}
}
