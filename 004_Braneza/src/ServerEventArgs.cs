/*
 * Casts an object to a PhaseAttribute array; null passes through and any other type throws
 * InvalidCastException.
 */
using Braneza.Charon.Pneumatics;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class ServerEventArgs
	{
		internal static PhaseAttribute[] EnableReference(object sessionInitialized)
		{
			return (PhaseAttribute[])sessionInitialized;
		}
	}
}
