/*
 * Casts an object to ParameterNameAttribute[]; null passes through, other types throw
 * InvalidCastException.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class ReferenceInvoker
    {
        internal static ParameterNameAttribute[] ClearProject(object activeVariable)
        {
            return (ParameterNameAttribute[])activeVariable;
        }
    }
}
