/*
 * Shares a static Action that takes a string; it is null until a delegate is assigned.
 */
using System;

namespace Braneza
{
	internal sealed class SymbolEventArgs
	{
		internal static Action<string> sessionInitialized;
	}
}
