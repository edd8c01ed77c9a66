/*
 * Holds one static exception reference, shared across the assembly and null until assigned.
 */
using System;

namespace Charon
{
    internal sealed class ActivityScope
    {
        internal static Exception activeVariable;
    }
}
