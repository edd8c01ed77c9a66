using Braneza.Hephaestus.Data;
using System;

namespace Braneza
{
	/// <summary>
	/// Shares a static Func that maps a Factor to a TimeSpan; it is null by default.
	/// </summary>
	internal sealed class CommandInfo
	{
		internal static Func<Factor, TimeSpan> sessionInitialized;
	}
}
