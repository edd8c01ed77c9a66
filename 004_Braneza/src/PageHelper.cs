/*
 * Holds a static Func that tests a DatabaseToken and returns a bool; it is initially null.
 */
using System;

namespace Braneza
{
	internal sealed class PageHelper
	{
		internal static Func<DatabaseToken, bool> sessionInitialized;
	}
}
