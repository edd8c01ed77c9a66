/*
 * Holds one static Bitmap reference shared process-wide; null until assigned.
 */
using System.Drawing;

namespace Braneza
{
    internal sealed class AssistantOptions
    {
        internal static Bitmap activeVariable;
    }
}
