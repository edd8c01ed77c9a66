/*
 * Casts the argument to PluginTable, throwing InvalidCastException when the types differ.
 */
namespace Braneza {
	internal sealed class AssistantCollection {
		internal static PluginTable BatchBuildPciture(object value) {
			return (PluginTable)value;
		}
	}
}
