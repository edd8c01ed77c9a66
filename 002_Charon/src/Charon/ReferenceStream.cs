/*
 * Holds one static list of Optos items, null until a list is created.
 */
using System.Collections.Generic;

using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class ReferenceStream
    {
        internal static List<Optos> activeVariable;
    }
}
