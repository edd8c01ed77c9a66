/*
 * Holds one static Log value shared process-wide; default until assigned.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class GroupToken
    {
        internal static Log activeVariable;
    }
}
