/*
 * Holds one static Setting value shared process-wide; default until assigned.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class FunctionLayout
    {
        internal static Setting activeVariable;
    }
}
