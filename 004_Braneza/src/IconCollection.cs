/*
 * Casts an object to CategoryAttribute, the type whose handle DriveService returns; other types
 * throw.
 */
using System.ComponentModel;

namespace Braneza
{
    internal sealed class IconCollection
    {
        internal static CategoryAttribute ClearProject(object activeVariable)
        {
            return (CategoryAttribute)activeVariable;
        }
    }
}
