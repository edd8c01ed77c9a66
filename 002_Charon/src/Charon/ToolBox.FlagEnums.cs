namespace Charon
{
    /// <summary>
    /// Single-bit flag values. They can be combined with OR, though the enum has no Flags
    /// attribute, so ToString shows a combined value as a number.
    /// </summary>
    internal enum AssemblyInvoker {
        sessionInitialized = 0x0001,
        parentTimer = 0x0002,
        logLength = 0x0004,
        keywordsDisposed = 0x0008,
        rootManager = 0x0010,
        fontInitialized = 0x0020,
        categorySet = 0x0040,
    }

    /// <summary>
    /// The same bits as AssemblyInvoker plus childName (0x80), so all eight flags together make
    /// 0xFF.
    /// </summary>
    internal enum CommandConverter {
        sessionInitialized = 0x0001,
        parentTimer = 0x0002,
        logLength = 0x0004,
        keywordsDisposed = 0x0008,
        rootManager = 0x0010,
        fontInitialized = 0x0020,
        categorySet = 0x0040,
        childName = 0x0080,
    }
}
