/*
 * Holds one static predicate over a HydraXML value; it is null until assigned.
 */
using System;

using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class EditorService
    {
        internal static Func<HydraXML, bool> activeVariable;
    }
}
