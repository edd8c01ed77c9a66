/*
 * Holds one static Action that takes a FluidicsFunctions value and three ints; null until
 * assigned.
 */
using System;
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    internal sealed class DriveSite
    {
        internal static Action<FluidicsFunctions, int, int, int> activeVariable;
    }
}
