/*
 * Holds eight static string-to-int dictionaries, each null until assigned and shared by every
 * caller. Unlike the other classes here, this class is not sealed.
 */
using System.Collections.Generic;

namespace Braneza
{
    internal class EmulatorDesigner
    {
        internal static Dictionary<string, int> activeVariable;
        internal static Dictionary<string, int> nextPath;
        internal static Dictionary<string, int> lastNode;
        internal static Dictionary<string, int> activeTimer;
        internal static Dictionary<string, int> generatorInitialized;
        internal static Dictionary<string, int> lastVariable;
        internal static Dictionary<string, int> currentSession;
        internal static Dictionary<string, int> currentName;
    }
}
