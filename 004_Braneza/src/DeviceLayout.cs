/*
 * Casts the argument to OptoEventArgs, throwing InvalidCastException when the type differs.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza {
	internal sealed class DeviceLayout {
		internal static OptoEventArgs BatchBuildPciture(object value) {
			return (OptoEventArgs)value;
		}
	}
}
