/*
 * Concatenates the string forms of both arguments; a null argument contributes an empty string.
 */
namespace Braneza {
	internal sealed class ControlProvider {
		internal static string BatchBuildPciture(object first, object second) {
			return string.Concat(first, second);
		}
	}
}
