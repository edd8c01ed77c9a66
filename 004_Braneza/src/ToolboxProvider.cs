/*
 * Casts with "as", so an object that is not string[] yields null.
 */
namespace Braneza
{
    internal sealed class ToolboxProvider
    {
        internal static string[] ClearProject(object activeVariable)
        {
            return activeVariable as string[];
        }
    }
}
