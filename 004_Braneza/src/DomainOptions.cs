/*
 * Casts the argument to AssemblyInformationalVersionAttribute, as when taking one result from
 * attribute reflection.
 */
using System.Reflection;

namespace Braneza {
	internal sealed class DomainOptions {
		internal static AssemblyInformationalVersionAttribute BatchBuildPciture(object value) {
			return (AssemblyInformationalVersionAttribute)value;
		}
	}
}
