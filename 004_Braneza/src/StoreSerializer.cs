/*
 * Returns the runtime type handle of Calibration; each call gives the same value.
 */
using Braneza.Hephaestus.Data;
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class StoreSerializer
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(Calibration).TypeHandle;
		}
	}
}
