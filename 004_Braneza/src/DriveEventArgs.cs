/*
 * Widens an integer Rectangle to a RectangleF with the same coordinates and size.
 */
using System.Drawing;

namespace Braneza {
	internal sealed class DriveEventArgs {
		internal static RectangleF BatchBuildPciture(Rectangle rectangle) {
			return (RectangleF)rectangle;
		}
	}
}
