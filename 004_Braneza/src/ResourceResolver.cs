/*
 * Returns the runtime type handle of ParameterNameAttribute; every call yields the same value.
 */
using Braneza.Hephaestus.Data;
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class ResourceResolver
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(ParameterNameAttribute).TypeHandle;
		}
	}
}
