/*
 * Holds one static MemoryStream reference shared process-wide; null until assigned.
 */
namespace Braneza
{
    internal sealed class AssistantLoader
    {
        internal static global::System.IO.MemoryStream activeVariable;
    }
}
