/*
 * Casts an object to TabSeparatedAttribute[]; null passes through, other types throw
 * InvalidCastException.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class SolutionTable
    {
        internal static TabSeparatedAttribute[] ClearProject(object activeVariable)
        {
            return (TabSeparatedAttribute[])activeVariable;
        }
    }
}
