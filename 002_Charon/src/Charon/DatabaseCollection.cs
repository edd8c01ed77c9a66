/*
 * Holds one static callback that takes a HydraXMLContext and returns nothing; it is null until
 * assigned.
 */
using System;

using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class DatabaseCollection
    {
        internal static Action<HydraXMLContext> activeVariable;
    }
}
