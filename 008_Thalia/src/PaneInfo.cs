/*
 * Returns whether two strings are equal under C# ordinal string equality, where two nulls count as
 * equal.
 */
using System.Security.AccessControl;

namespace Thalia
{
	internal sealed class PaneInfo
	{
		internal static bool ReplaceBuilder(string left, string right)
		{
			return left == right;
		}
	}
}
