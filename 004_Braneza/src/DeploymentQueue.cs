/*
 * Holds one static StressListItem array shared process-wide; null until assigned.
 */
using Braneza.Zenrilin;

namespace Braneza
{
    internal sealed class DeploymentQueue
    {
        internal static StressListItem[] activeVariable;
    }
}
