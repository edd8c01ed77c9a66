/*
 * Returns the length of a ushort array as nuint, so four elements give 4; a null array throws
 * NullReferenceException.
 */
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class VectorEditor
	{
		internal static nuint EnableReference(ushort[] sessionInitialized)
		{
			return (nuint)sessionInitialized.Length;
		}
	}
}
