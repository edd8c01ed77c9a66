/*
 * Returns a SettingNames array's length as nuint; a null array throws NullReferenceException.
 */
using Braneza.Hephaestus.Data;

namespace Braneza {
	internal sealed class DiskSet {
		internal static nuint BatchBuildPciture(SettingNames[] array) {
			return (nuint)array.Length;
		}
	}
}
