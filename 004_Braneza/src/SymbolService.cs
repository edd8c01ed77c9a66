/*
 * Casts an object to PneuException; an object of any other type throws InvalidCastException.
 */
using Braneza.Charon.Pneumatics;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class SymbolService
	{
		internal static PneuException EnableReference(object sessionInitialized)
		{
			return (PneuException)sessionInitialized;
		}
	}
}
