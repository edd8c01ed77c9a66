/*
 * Casts an object to string; null passes through and non-strings throw.
 */
namespace Braneza
{
    internal sealed class PcitureFactory
    {
        internal static string ClearProject(object activeVariable)
        {
            return (string)activeVariable;
        }
    }
}
