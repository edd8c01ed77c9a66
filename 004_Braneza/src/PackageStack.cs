/*
 * Holds a static enumerator over PropertyInfo values; it is null until assigned.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Braneza
{
	internal sealed class PackageStack
	{
		internal static IEnumerator<PropertyInfo> sessionInitialized;
	}
}
