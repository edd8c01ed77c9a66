/*
 * Holds one static enumerator over OutcomeTSFView items; null until assigned.
 */
using System.Collections.Generic;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal sealed class EmulatorLoader
    {
        internal static IEnumerator<OutcomeTSFView> activeVariable;
    }
}
