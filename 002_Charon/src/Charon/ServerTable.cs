/*
 * Holds one static predicate over a HydraXMLProgram value; it is null until assigned.
 */
using System;

using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class ServerTable
    {
        internal static Func<HydraXMLProgram, bool> activeVariable;
    }
}
