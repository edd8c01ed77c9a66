using System;
using System.Drawing;

namespace Braneza.Zenrilin.External_Interfaces
{
    /// <summary>
    /// Stands where Printing.DrawGraph (Printing.PageParts) reads <c>Common.blank</c>, the shared blank
    /// image it returns for a chart without a positive target. Its size is not in this build and is
    /// not guessed, so a read throws.
    /// </summary>
    internal static class Common
    {
        internal static Bitmap blank
        {
            get { throw new InvalidOperationException("Common.blank is a hidden value; it is not in this build."); }
        }
    }

    /// <summary>
    /// Stands where Printing.DrawGraph (Printing.PageParts) compares a chart point's code with
    /// <c>TargetCodes.RED</c>, the code of a point drawn filled. Its value is not in this build and
    /// is not guessed, so a read throws.
    /// </summary>
    internal static class TargetCodes
    {
        internal static string RED
        {
            get { throw new InvalidOperationException("TargetCodes.RED is a hidden value; it is not in this build."); }
        }
    }
}
