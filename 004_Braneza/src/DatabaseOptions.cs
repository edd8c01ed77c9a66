/*
 * Reports whether left is strictly before right, comparing ticks and ignoring DateTimeKind.
 */
using System;

namespace Braneza {
	internal sealed class DatabaseOptions {
		internal static bool BatchBuildPciture(DateTime left, DateTime right) {
			return left < right;
		}
	}
}
