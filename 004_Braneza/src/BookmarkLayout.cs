/*
 * Holds one static ProcessEntry value from OpenNETCF.ToolHelp; default until assigned.
 */
using OpenNETCF.ToolHelp;

namespace Braneza
{
    internal sealed class BookmarkLayout
    {
        internal static ProcessEntry activeVariable;
    }
}
