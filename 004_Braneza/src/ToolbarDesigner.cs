/*
 * Allocates a uint array of the given length with every element zero; a negative length throws
 * OverflowException.
 */
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class ToolbarDesigner
	{
		internal static uint[] EnableReference(int sessionInitialized)
		{
			return new uint[sessionInitialized];
		}
	}
}
