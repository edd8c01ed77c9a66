/*
 * Casts an object to ParameterNameAttribute, whose arrays ReferenceInvoker casts to; other types
 * throw.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class XmlFileInfo
    {
        internal static ParameterNameAttribute ClearProject(object activeVariable)
        {
            return (ParameterNameAttribute)activeVariable;
        }
    }
}
