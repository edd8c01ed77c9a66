namespace Braneza.Hephaestus
{
    /// <summary>
    /// The byte-array helper that Misc/Database_Types.cs calls; the type is not in the
    /// repository. Its callers fill every byte of the array it gives.
    /// </summary>
    internal static class Globals
    {
        internal static byte[] EmptyByteArray(int length)
        {
            return new byte[length];
        }
    }
}
