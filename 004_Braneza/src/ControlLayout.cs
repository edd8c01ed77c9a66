/*
 * Holds a static Predicate over Reagent items; it is shared by callers and is initially null.
 */
using Braneza.Hephaestus.Data;
using System;

namespace Braneza
{
	internal sealed class ControlLayout
	{
		internal static Predicate<Reagent> sessionInitialized;
	}
}
