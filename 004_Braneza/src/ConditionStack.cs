/*
 * Returns the runtime type handle of CalibrationFactorNames5 from the theFramework namespace.
 */
using System;
using theFramework;

namespace Braneza
{
    internal sealed class ConditionStack
    {
        internal static RuntimeTypeHandle ClearProject()
        {
            return typeof(CalibrationFactorNames5).TypeHandle;
        }
    }
}
