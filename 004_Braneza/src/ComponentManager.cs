/*
 * Shares a static bool-returning Func over Log entries; it is null until assigned.
 */
using Braneza.Hephaestus.Data;
using System;

namespace Braneza
{
	internal sealed class ComponentManager
	{
		internal static Func<Log, bool> sessionInitialized;
	}
}
