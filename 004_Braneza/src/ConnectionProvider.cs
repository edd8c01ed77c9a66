/*
 * Casts an object to the ControlScope delegate; null passes through, other types throw.
 */
namespace Braneza
{
    internal sealed class ConnectionProvider
    {
        internal static ControlScope ClearProject(object activeVariable)
        {
            return (ControlScope)activeVariable;
        }
    }
}
