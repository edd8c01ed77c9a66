/*
 * Holds a static Func from PropertyInfo to double; it is null by default.
 */
using System;
using System.Reflection;

namespace Braneza
{
	internal sealed class PaneManager
	{
		internal static Func<PropertyInfo, double> sessionInitialized;
	}
}
