/*
 * Allocates a LimitTypes array of the given length; a length of zero yields an empty array and a
 * negative length throws OverflowException.
 */
using Braneza.Hephaestus.Data;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class ResourceInvoker
	{
		internal static LimitTypes[] EnableReference(int sessionInitialized)
		{
			return new LimitTypes[sessionInitialized];
		}
	}
}
