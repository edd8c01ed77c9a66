/*
 * Shares a static parameterless Action; invoking it while it is null throws
 * NullReferenceException.
 */
using System;

namespace Braneza
{
	internal sealed class PluginHelper
	{
		internal static Action sessionInitialized;
	}
}
