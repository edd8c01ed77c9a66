namespace Braneza.Hephaestus {
  /// <summary>
  /// The reader of the hidden strings of DCentFatalException and the Tuple back-ports, in the
  /// shape of its twin Braneza.StreamEditor of 004. Its table comes from
  /// Hephaestus.MenuItemProvider.ClearLine, which decodes nothing, so every GetSettingsValue call
  /// throws.
  /// </summary>
  internal class BranezaCoreApplication {
    internal static readonly byte[] stringData;
    static BranezaCoreApplication() {
      if (stringData == null) {
        string resourceName = "SGVwaGFlc3R1cyQ=";
        byte[] key = System.Convert.FromBase64String(resourceName);
        resourceName = System.Text.Encoding.UTF8.GetString(key, 0, key.Length);
        System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
        stringData = global::Hephaestus.MenuItemProvider.ClearLine(97L, stream);
      }
    }
    /// <summary>
    /// resourceId is a byte offset to a length prefix. Top bit clear: one byte, 0 to 127. Top bits
    /// 10: two bytes holding 14 bits. Top bits 11: four bytes holding 30 bits.
    /// </summary>
    internal static string GetSettingsValue(int resourceId) {
      int length = 0;
      if ((BranezaCoreApplication.stringData[resourceId] & 0x80) == 0) {
        length = BranezaCoreApplication.stringData[resourceId];
        resourceId += 1;
      }
      else if ((BranezaCoreApplication.stringData[resourceId] & 0x40) == 0) {
        length = (BranezaCoreApplication.stringData[resourceId] & ~0x80) << 8;
        length |= BranezaCoreApplication.stringData[resourceId + 1];
        resourceId += 2;
      }
      else {
        length = (BranezaCoreApplication.stringData[resourceId] & ~0xC0) << 24;
        length |= BranezaCoreApplication.stringData[resourceId + 1] << 16;
        length |= BranezaCoreApplication.stringData[resourceId + 2] << 8;
        length |= BranezaCoreApplication.stringData[resourceId + 3];
        resourceId += 4;
      }
      if (length < 1) return string.Empty;
      string resourceString = System.Text.Encoding.Unicode.GetString(BranezaCoreApplication.stringData, resourceId, length);
      return string.Intern(resourceString);
    }
  }
}
