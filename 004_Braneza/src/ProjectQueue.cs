/*
 * Shares a static Predicate over DatabaseToken values; it is null by default.
 */
using System;

namespace Braneza
{
	internal sealed class ProjectQueue
	{
		internal static Predicate<DatabaseToken> sessionInitialized;
	}
}
