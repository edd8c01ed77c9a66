/*
 * Shares a static Func that tests a PropertyInfo and returns a bool; it is initially null.
 */
using System;
using System.Reflection;

namespace Braneza
{
	internal sealed class Outline
	{
		internal static Func<PropertyInfo, bool> sessionInitialized;
	}
}
