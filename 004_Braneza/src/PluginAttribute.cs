/*
 * Allocates a double array of the given length with every element zero.
 */
namespace Braneza
{
    internal sealed class PluginAttribute
    {
        internal static double[] ClearProject(int activeVariable)
        {
            return new double[activeVariable];
        }
    }
}
