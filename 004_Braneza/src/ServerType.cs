/*
 * Casts an object to a byte array; an object of another type throws InvalidCastException.
 */
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class ServerType
	{
		internal static byte[] EnableReference(object sessionInitialized)
		{
			return (byte[])sessionInitialized;
		}
	}
}
