/*
 * Reports whether left is at or before right, comparing ticks and ignoring DateTimeKind.
 */
using System;

namespace Braneza {
	internal sealed class ClientProvider {
		internal static bool BatchBuildPciture(DateTime left, DateTime right) {
			return left <= right;
		}
	}
}
