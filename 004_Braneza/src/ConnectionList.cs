/*
 * Holds a static Func from string to int shared by callers; it is initially null.
 */
using System;

namespace Braneza
{
	internal sealed class ConnectionList
	{
		internal static Func<string, int> sessionInitialized;
	}
}
