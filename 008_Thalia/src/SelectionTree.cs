/*
 * Allocates a string array of the given length with every element null, and negative lengths throw
 * OverflowException.
 */
using System.Security.AccessControl;

namespace Thalia
{
	sealed class SelectionTree
	{

		internal static string[] ReplaceBuilder(int length)
		{
			return new string[length];
		}
	}
}
