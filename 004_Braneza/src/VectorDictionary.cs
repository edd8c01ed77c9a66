/*
 * Shares a static Func that tests a QC and returns a bool; it is initially null.
 */
using Braneza.Hephaestus.Data;
using System;

namespace Braneza
{
	internal sealed class VectorDictionary
	{
		internal static Func<QC, bool> sessionInitialized;
	}
}
