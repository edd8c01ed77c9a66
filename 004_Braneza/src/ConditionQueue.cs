/*
 * Returns the runtime type handle of CalibrationDataIDs from the user interface namespace.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza {
	internal sealed class ConditionQueue {
		internal static System.RuntimeTypeHandle BatchBuildPciture() {
			return typeof(CalibrationDataIDs).TypeHandle;
		}
	}
}
