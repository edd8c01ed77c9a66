namespace Thalia
{
    // The obfuscator's null constants that ResourceDecryptor reads; they are never set.
    internal sealed class AspectDesigner {
        internal static System.IO.MemoryStream uriInitialized;
    }
    internal sealed class DiskAttribute {
        internal static byte[] uriInitialized;
    }
}
