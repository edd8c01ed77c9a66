/*
 * Holds one static Exception reference shared by callers; it is null by default.
 */
using System;

namespace Braneza
{
	internal sealed class OptionsTable
	{
		internal static Exception sessionInitialized;
	}
}
