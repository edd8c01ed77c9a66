/*
 * Holds one static reflection PropertyInfo reference; null until assigned.
 */
using System.Reflection;

namespace Braneza
{
    internal sealed class DeviceQueue
    {
        internal static PropertyInfo activeVariable;
    }
}
