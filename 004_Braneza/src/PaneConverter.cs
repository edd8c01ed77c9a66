namespace Braneza
{
    /// <summary>
    /// The loader of the hidden-value tables of the third helper set that NetworkList and
    /// PackageList read (the resources Nectar$ and Nectar%). The tables' resources and their
    /// decoding are not part of this build: it returns no table and decodes nothing, so a read of
    /// a hidden value fails.
    /// </summary>
    class PaneConverter
    {
        internal static byte[] UncheckAction(long seed, System.IO.Stream stream)
        {
            return null;
        }
    }
}
