/*
 * Returns the runtime type handle of PhaseAttribute; it is the same on every call.
 */
using Braneza.Charon.Pneumatics;
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class XmlFileSite
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(PhaseAttribute).TypeHandle;
		}
	}
}
