/*
 * Allocates a UIData array of the given length; a negative length throws OverflowException.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class DeploymentTree
    {
        internal static UIData[] ClearProject(int activeVariable)
        {
            return new UIData[activeVariable];
        }
    }
}
