/*
 * Shares one static FileStream reference with every caller; it is null until assigned.
 */
using System.IO;

namespace Braneza
{
	internal sealed class DatabaseManager
	{
		internal static FileStream sessionInitialized;
	}
}
