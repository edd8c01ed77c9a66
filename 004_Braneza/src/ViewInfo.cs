/*
 * Returns the runtime type handle of DateTime; it is identical on every call.
 */
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class ViewInfo
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(DateTime).TypeHandle;
		}
	}
}
