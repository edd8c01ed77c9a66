/*
 * Holds one static callback that takes a FluidicsFunctions value and three integers; it is null
 * until assigned.
 */
using System;

using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class DriveList
    {
        internal static Action<FluidicsFunctions, int, int, int> activeVariable;
    }
}
