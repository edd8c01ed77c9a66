namespace Braneza {
    /// <summary>
    /// The loader of the hidden-value tables of the older helper set that Activity and
    /// NetworkInfo read (the resources Nectar$ and Nectar%). The tables' resources and their
    /// decoding are not part of this build: it returns no table and decodes nothing, so a read of
    /// a hidden value fails.
    /// </summary>
    sealed partial class FormToken {
        internal static byte[] NavigateOutline(long seed, System.IO.Stream stream) {
            return null;
        }
    }
}
