/*
 * Holds one static ThreadStart delegate shared by callers; it is initially null.
 */
using System.Threading;

namespace Braneza
{
	internal sealed class TextFileLoader
	{
		internal static ThreadStart sessionInitialized;
	}
}
