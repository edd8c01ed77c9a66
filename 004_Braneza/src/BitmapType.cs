/*
 * Holds one static System.IO.FileInfo reference shared process-wide; null until assigned.
 */
using System.Windows.Forms;
using theFramework;

namespace Braneza
{
    internal sealed class BitmapType
    {
        internal static global::System.IO.FileInfo activeVariable;
    }
}
