/*
 * Holds a static Func that tests a Reagent and returns a bool; it is null by default.
 */
using Braneza.Hephaestus.Data;
using System;

namespace Braneza
{
	internal sealed class TemplateQueue
	{
		internal static Func<Reagent, bool> sessionInitialized;
	}
}
