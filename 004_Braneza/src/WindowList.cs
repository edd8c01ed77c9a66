/*
 * Returns the length of a DirectoryInfo array as nuint; a null array throws
 * NullReferenceException.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class WindowList
	{
		internal static nuint EnableReference(DirectoryInfo[] sessionInitialized)
		{
			return (nuint)sessionInitialized.Length;
		}
	}
}
