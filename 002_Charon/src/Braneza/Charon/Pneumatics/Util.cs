using System;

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
}
