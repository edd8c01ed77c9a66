/*
 * Shares a static Func that takes two strings and returns a string; it is null until assigned.
 */
using System;

namespace Braneza
{
	internal sealed class FormCollection
	{
		internal static Func<string, string, string> sessionInitialized;
	}
}
