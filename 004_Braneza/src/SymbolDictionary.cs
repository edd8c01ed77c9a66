/*
 * Shares a static OutcomeListItemView array; the reference starts null.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
	internal sealed class SymbolDictionary
	{
		internal static OutcomeListItemView[] sessionInitialized;
	}
}
