namespace Charon
{
    /// <summary>
    /// The loader of the hidden-value tables that ComponentInfo and ResourceEditor read (the
    /// resources Charon% and Charon$). The tables' resources and their decoding are not part of
    /// this build: it returns no table and decodes nothing, so a read of a hidden value fails.
    /// </summary>
    internal class ClientToken
    {
        internal static byte[] ClearLine(long seed, System.IO.Stream stream)
        {
            return null;
        }
    }
}
