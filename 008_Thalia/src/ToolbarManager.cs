/*
 * Returns how many elements the object array holds as a UIntPtr, converted through UInt32 from its
 * int length.
 */
using System;
using System.Net.Mime;

namespace Thalia
{
	internal sealed class ToolbarManager
	{
		internal static UIntPtr ReplaceBuilder(object[] values)
		{
			return (UIntPtr)(UInt32)values.Length;
		}
	}
}
