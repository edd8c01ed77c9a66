/*
 * Holds one static OptoEventArgs from the pneumatics namespace, at its type's default until
 * assigned.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza
{
	internal sealed class ContextStream
	{
		internal static OptoEventArgs sessionInitialized;
	}
}
