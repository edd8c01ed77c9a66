/*
 * Returns the runtime type handle of CalibrationFactorNames5 from theFramework; the value is
 * constant across calls.
 */
using System;
using System.Runtime.CompilerServices;
using theFramework;

namespace Braneza
{
	internal sealed class ToolboxContext
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(CalibrationFactorNames5).TypeHandle;
		}
	}
}
