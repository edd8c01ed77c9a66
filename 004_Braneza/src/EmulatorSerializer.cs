/*
 * Holds one static LINClass value from Charon.Pneumatics; default until assigned.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    internal sealed class EmulatorSerializer
    {
        internal static LINClass activeVariable;
    }
}
