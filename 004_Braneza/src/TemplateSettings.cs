/*
 * Allocates a PropertyInfo array of the given length with every slot null; a negative length
 * throws OverflowException.
 */
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class TemplateSettings
	{
		internal static PropertyInfo[] EnableReference(int sessionInitialized)
		{
			return new PropertyInfo[sessionInitialized];
		}
	}
}
