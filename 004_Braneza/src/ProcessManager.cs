namespace Braneza {
  /// <summary>
  /// The reader of the hidden numbers, the twin of StreamEditor for constants. Its table is
  /// loaded by StreamContext.ClearLine, which decodes nothing, so every read throws.
  /// </summary>
  internal class ProcessManager {
    internal static readonly byte[] sessionInitialized;
    /// <summary>
    /// Runs once per AppDomain. It loads a named manifest resource and stores whatever
    /// StreamContext.ClearLine returns as the shared table.
    /// </summary>
    static ProcessManager() {
      if (sessionInitialized == null) {
        string resourceName = "TmVjdGFyJQ==";
        byte[] key = System.Convert.FromBase64String(resourceName);
        resourceName = System.Text.Encoding.UTF8.GetString(key, 0, key.Length);
        System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
        sessionInitialized = StreamContext.ClearLine(97L, stream);
      }
    }
    /// <summary>
    /// The argument is a byte offset into the table, not an item index. For example, 12 reads
    /// bytes 12 to 15 in machine byte order. An offset within 3 bytes of the end throws.
    /// </summary>
    internal static int PublishConfig(int sessionInitialized) {
      return System.BitConverter.ToInt32(ProcessManager.sessionInitialized, sessionInitialized);
    }
    internal static float QuoteProcess(int sessionInitialized) {
      return System.BitConverter.ToSingle(ProcessManager.sessionInitialized, sessionInitialized);
    }
    internal static double SearchLine(int sessionInitialized) {
      return System.BitConverter.ToDouble(ProcessManager.sessionInitialized, sessionInitialized);
    }
  }
}
