using System;

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// The analyzer's fallback constants of a raw file's limit slots (MainPage.UnregisterPath): C01
    /// to C11 stand in for the stored limit's A/B values, C12 for the limit constant 12. The
    /// program declares them nowhere and their values are not shown in the code, so they are
    /// hidden values: a read throws, and no value is guessed.
    /// </summary>
    internal static class Analyzer
    {
        internal static double C01
        {
            get { throw new InvalidOperationException("Analyzer.C01 is a hidden value; it is not in this build."); }
        }

        internal static double C02
        {
            get { throw new InvalidOperationException("Analyzer.C02 is a hidden value; it is not in this build."); }
        }

        internal static double C03
        {
            get { throw new InvalidOperationException("Analyzer.C03 is a hidden value; it is not in this build."); }
        }

        internal static double C04
        {
            get { throw new InvalidOperationException("Analyzer.C04 is a hidden value; it is not in this build."); }
        }

        internal static double C05
        {
            get { throw new InvalidOperationException("Analyzer.C05 is a hidden value; it is not in this build."); }
        }

        internal static double C06
        {
            get { throw new InvalidOperationException("Analyzer.C06 is a hidden value; it is not in this build."); }
        }

        internal static double C07
        {
            get { throw new InvalidOperationException("Analyzer.C07 is a hidden value; it is not in this build."); }
        }

        internal static double C08
        {
            get { throw new InvalidOperationException("Analyzer.C08 is a hidden value; it is not in this build."); }
        }

        internal static double C09
        {
            get { throw new InvalidOperationException("Analyzer.C09 is a hidden value; it is not in this build."); }
        }

        internal static double C10
        {
            get { throw new InvalidOperationException("Analyzer.C10 is a hidden value; it is not in this build."); }
        }

        internal static double C11
        {
            get { throw new InvalidOperationException("Analyzer.C11 is a hidden value; it is not in this build."); }
        }

        internal static double C12
        {
            get { throw new InvalidOperationException("Analyzer.C12 is a hidden value; it is not in this build."); }
        }
    }
}
