/*
 * Returns the argument as a string array, or null when it is not one.
 */
namespace Braneza {
	internal sealed class AspectCollection {
		internal static string[] BatchBuildPciture(object value) {
			return value as string[];
		}
	}
}
