/*
 * Returns the runtime type handle of System.DateTime for use in type comparisons or reflection.
 */
using System;

namespace Braneza {
	internal sealed class DeviceTree {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(DateTime).TypeHandle;
		}
	}
}
