/*
 * Returns the runtime type handle of string; it is identical on every call.
 */
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class StoreLoader
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(string).TypeHandle;
		}
	}
}
