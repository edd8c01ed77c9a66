/*
 * Shares a static Action that takes a FluidicsFunctions and three ints; it is initially null.
 */
using Braneza.Charon.Pneumatics;
using System;

namespace Braneza
{
	internal sealed class VectorStack
	{
		internal static Action<FluidicsFunctions, int, int, int> sessionInitialized;
	}
}
