/*
 * Returns the length of a SettingNames array as nuint, so three elements give 3; a null array
 * throws NullReferenceException.
 */
using Braneza.Hephaestus.Data;
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class SolutionQueue
	{
		internal static nuint EnableReference(SettingNames[] sessionInitialized)
		{
			return (nuint)sessionInitialized.Length;
		}
	}
}
