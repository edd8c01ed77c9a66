/*
 * Holds one static field of type HeaterEventHandler, shared across the whole assembly.
 */
using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class TemplateProvider
    {
        internal static HeaterEventHandler activeVariable;
    }
}
