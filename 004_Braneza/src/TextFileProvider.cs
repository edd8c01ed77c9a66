/*
 * Shares one static StreamReader across all callers; the field starts null.
 */
using System.IO;

namespace Braneza
{
	internal sealed class TextFileProvider
	{
		internal static StreamReader sessionInitialized;
	}
}
