/*
 * Casts an object to the PathManager delegate; null passes through and other types throw
 * InvalidCastException.
 */
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class ToolbarEditor
	{
		internal static PathManager EnableReference(object sessionInitialized)
		{
			return (PathManager)sessionInitialized;
		}
	}
}
