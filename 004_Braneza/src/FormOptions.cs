/*
 * Casts an object to PathStack; an object of another type throws InvalidCastException.
 */
namespace Braneza
{
    internal sealed class FormOptions
    {
        internal static PathStack ClearProject(object activeVariable)
        {
            return (PathStack)activeVariable;
        }
    }
}
