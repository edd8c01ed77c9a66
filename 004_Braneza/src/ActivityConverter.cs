/*
 * Holds a static Action that takes an Outcome; it is shared by all callers and is initially null.
 */
using Braneza.Hephaestus.Data;
using System;

namespace Braneza
{
	internal sealed class ActivityConverter
	{
		internal static Action<Outcome> sessionInitialized;
	}
}
