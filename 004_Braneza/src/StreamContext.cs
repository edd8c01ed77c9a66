namespace Braneza {
  /// <summary>
  /// The loader of the hidden-value tables that StreamEditor and ProcessManager read (the
  /// resources Nectar$ and Nectar%). The tables' resources and their decoding are not part of
  /// this build: it returns no table and decodes nothing, so a read of a hidden value fails.
  /// </summary>
  internal class StreamContext {
    internal static byte[] ClearLine(long seed, System.IO.Stream stream) {
      return null;
    }
  }
}
