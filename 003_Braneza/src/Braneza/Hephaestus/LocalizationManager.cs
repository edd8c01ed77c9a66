namespace Braneza.Hephaestus {
  /// <summary>
  /// The reader of the hidden strings of DCentErrorException and SoundOperationException, in the
  /// shape of its twin Braneza.StreamEditor of 004, reached through its instance. Its table comes
  /// from Hephaestus.MenuItemProvider.ClearLine, which decodes nothing, so every GetString call
  /// throws.
  /// </summary>
  internal class LocalizationManager {
    internal static readonly byte[] stringData;
    static LocalizationManager() {
      if (stringData == null) {
        string resourceName = "SGVwaGFlc3R1cyQ=";
        byte[] key = System.Convert.FromBase64String(resourceName);
        resourceName = System.Text.Encoding.UTF8.GetString(key, 0, key.Length);
        System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
        stringData = global::Hephaestus.MenuItemProvider.ClearLine(97L, stream);
      }
    }
    static readonly LocalizationManager instance = new LocalizationManager();
    internal static LocalizationManager Instance {
      get { return instance; }
    }
    /// <summary>
    /// resourceId is a byte offset to a length prefix. Top bit clear: one byte, 0 to 127. Top bits
    /// 10: two bytes holding 14 bits. Top bits 11: four bytes holding 30 bits.
    /// </summary>
    internal string GetString(int resourceId) {
      int length = 0;
      if ((LocalizationManager.stringData[resourceId] & 0x80) == 0) {
        length = LocalizationManager.stringData[resourceId];
        resourceId += 1;
      }
      else if ((LocalizationManager.stringData[resourceId] & 0x40) == 0) {
        length = (LocalizationManager.stringData[resourceId] & ~0x80) << 8;
        length |= LocalizationManager.stringData[resourceId + 1];
        resourceId += 2;
      }
      else {
        length = (LocalizationManager.stringData[resourceId] & ~0xC0) << 24;
        length |= LocalizationManager.stringData[resourceId + 1] << 16;
        length |= LocalizationManager.stringData[resourceId + 2] << 8;
        length |= LocalizationManager.stringData[resourceId + 3];
        resourceId += 4;
      }
      if (length < 1) return string.Empty;
      string resourceString = System.Text.Encoding.Unicode.GetString(LocalizationManager.stringData, resourceId, length);
      return string.Intern(resourceString);
    }
  }
}
