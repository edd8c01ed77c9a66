/*
 * Returns true when two strings differ under C# ordinal string inequality, so null differs from
 * any non-null text.
 */
namespace Thalia
{
	sealed class SelectionSite
	{

		internal static bool ReplaceBuilder(string left, string right)
		{
			return left != right;
		}
	}

}
