using System;

namespace Braneza.Charon.Communication
{
    /// <summary>
    /// The parameter block that DCent's start sends with the identification request. The class is
    /// not in the repository and nothing shows its bytes, so asking for them throws.
    /// </summary>
    internal static class CommTools
    {
        internal static class Parameters
        {
            internal static byte[] ToArray(int count)
            {
                throw new InvalidOperationException("CommTools.Parameters is a hidden value; it is not in this build.");
            }
        }
    }
}
