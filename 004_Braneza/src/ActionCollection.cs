/*
 * Shares one static Func that maps a PropertyInfo-and-string Tuple to a string; it is null by
 * default.
 */
using Braneza.Hephaestus.Data;
using System;
using System.Reflection;

namespace Braneza
{
	internal sealed class ActionCollection
	{
		internal static Func<Braneza.Hephaestus.Data.Tuple<PropertyInfo, string>, string> sessionInitialized;
	}
}
