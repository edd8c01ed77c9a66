using System.Collections.Generic;

namespace Braneza
{
    /// <summary>
    /// Each dictionary is a static lookup table with no initializer, so each stays null until other
    /// code assigns it, and reading it before then throws.
    /// </summary>
    class NodeCollection
    {
        internal static Dictionary<string,int> sessionHeader;
        internal static Dictionary<string,int> categoryCollection;
        internal static Dictionary<string,int> namePosition;
        internal static Dictionary<string,int> activeName;
        internal static Dictionary<string,int> query;
        internal static Dictionary<string,int> nextSyncObject;
        internal static Dictionary<string,int> fontDisposed;
        internal static Dictionary<string,int> nodeSet;
        internal static Dictionary<string,int> activeUrl;
        internal static Dictionary<string,int> logList;
        internal static Dictionary<string,int> lastLock;
    }
}
