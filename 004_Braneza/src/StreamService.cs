/*
 * Returns the length of a byte array as nuint; a null array throws NullReferenceException.
 */
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class StreamService
	{
		internal static nuint EnableReference(byte[] sessionInitialized)
		{
			return (nuint)sessionInitialized.Length;
		}
	}
}
