/*
 * Reports whether two native-sized integers differ; IntPtr and nint are the same type.
 */
namespace Braneza {
	internal sealed class DeviceCollection {
		internal static bool BatchBuildPciture(System.IntPtr left, nint right) {
			return left != right;
		}
	}
}
