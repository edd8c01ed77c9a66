using System;
using System.Resources;

namespace Braneza.Charon.Pneumatics
{
    /// <summary>
    /// Stands for the missing reader of the messages FluidicsOutParameter.IsValid throws with,
    /// chosen by number. Its table is not in this build and no text is guessed, so a read throws.
    /// </summary>
    internal static class Util
    {
        internal static string GetResourceMessage(int index)
        {
            throw new InvalidOperationException("Util.GetResourceMessage reads a hidden message; its table is not in this build.");
        }
    }

    /// <summary>
    /// Stands for the missing resources of messages that Fluidics.IsWBCTableActual throws with,
    /// read by name. The resources are not in this build and no text is guessed, so a read
    /// throws.
    /// </summary>
    internal static class Language
    {
        internal static ResourceManager ResourceManager
        {
            get { throw new InvalidOperationException("Language.ResourceManager reads hidden messages; its resources are not in this build."); }
        }
    }
}
