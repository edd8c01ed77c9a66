/*
 * Holds a static Func that maps a QC to a string-int-bool Tuple; it is initially null.
 */
using Braneza.Hephaestus.Data;
using System;

namespace Braneza
{
	internal sealed class Disk
	{
		internal static Func<QC, Braneza.Hephaestus.Data.Tuple<string, int, bool>> sessionInitialized;
	}
}
