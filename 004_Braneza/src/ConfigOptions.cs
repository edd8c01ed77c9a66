/*
 * Reports whether left is strictly after right, comparing ticks and ignoring DateTimeKind.
 */
using System;

namespace Braneza {
	internal sealed class ConfigOptions {
		internal static bool BatchBuildPciture(DateTime left, DateTime right) {
			return left > right;
		}
	}
}
