/*
 * Shares a static Func from double to double; it is null by default.
 */
using System;

namespace Braneza
{
	internal sealed class MethodContext
	{
		internal static Func<double, double> sessionInitialized;
	}
}
