/*
 * Allocates a UIData array of the given length with default elements.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza {
	internal sealed class DeviceEventArgs {
		internal static UIData[] BatchBuildPciture(int length) {
			return new UIData[length];
		}
	}
}
