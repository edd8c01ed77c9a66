/*
 * Returns the element count of an object array as a native-sized unsigned integer.
 */
namespace Charon
{
    internal sealed class ToolbarContext
    {
        internal static nuint ClearProject(object[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
