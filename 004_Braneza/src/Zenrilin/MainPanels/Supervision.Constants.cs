using System;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Supervision
    {
        /// <summary>
        /// The version of the translation tables that the about page and the diagnosis report
        /// show. No translation table ships with the program and the value is not in this build,
        /// so a read throws.
        /// </summary>
        private static class Translation
        {
            internal static string Version
            {
                get { throw new InvalidOperationException("Translation.Version is a hidden value; it is not in this build."); }
            }
        }
    }
}
