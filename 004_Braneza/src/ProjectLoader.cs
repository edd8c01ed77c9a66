/*
 * Holds a static Func from int to string; it is null until assigned.
 */
using System;

namespace Braneza
{
	internal sealed class ProjectLoader
	{
		internal static Func<int, string> sessionInitialized;
	}
}
