/*
 * Allocates an array of Hephaestus int-string Tuples with the given length; a length of zero gives
 * an empty array and a negative length throws OverflowException.
 */
using Braneza.Hephaestus.Data;
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class TextFileSite
	{
		internal static Braneza.Hephaestus.Data.Tuple<int, string>[] EnableReference(int sessionInitialized)
		{
			return new Braneza.Hephaestus.Data.Tuple<int, string>[sessionInitialized];
		}
	}
}
