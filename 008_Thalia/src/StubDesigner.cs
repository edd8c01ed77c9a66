/*
 * Returns the number of fields as a UIntPtr by widening the int length through UInt32; a null
 * array throws NullReferenceException.
 */
using System;
using System.Security.AccessControl;
using System.Reflection;

namespace Thalia
{
	sealed class StubDesigner
	{
		internal static UIntPtr ReplaceBuilder(FieldInfo[] fields)
		{
			return (UIntPtr)(UInt32)fields.Length;
		}
	}

}
