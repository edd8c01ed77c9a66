/*
 * Returns the length of a StressListItem array as nuint, the element type DeploymentQueue holds.
 */
using System;
using Braneza.Zenrilin;

namespace Braneza
{
    internal sealed class PageConverter
    {
        internal static nuint ClearProject(StressListItem[] activeVariable)
        {
            return (nuint)activeVariable.Length;
        }
    }
}
