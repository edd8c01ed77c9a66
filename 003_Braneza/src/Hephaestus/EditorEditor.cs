namespace Hephaestus {
  /// <summary>
  /// The reader of the hidden strings of DeviceLayout.3 and DeviceLayout.6, in the shape of its
  /// twin Braneza.StreamEditor of 004. Its table comes from MenuItemProvider.ClearLine, which
  /// decodes nothing, so every SelectIcon call throws.
  /// </summary>
  internal class EditorEditor {
    internal static readonly byte[] stringData;
    static EditorEditor() {
      if (stringData == null) {
        string resourceName = "SGVwaGFlc3R1cyQ=";
        byte[] key = System.Convert.FromBase64String(resourceName);
        resourceName = System.Text.Encoding.UTF8.GetString(key, 0, key.Length);
        System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
        stringData = MenuItemProvider.ClearLine(97L, stream);
      }
    }
    /// <summary>
    /// resourceId is a byte offset to a length prefix. Top bit clear: one byte, 0 to 127. Top bits
    /// 10: two bytes holding 14 bits. Top bits 11: four bytes holding 30 bits.
    /// </summary>
    internal static string SelectIcon(int resourceId) {
      int length = 0;
      if ((EditorEditor.stringData[resourceId] & 0x80) == 0) {
        length = EditorEditor.stringData[resourceId];
        resourceId += 1;
      }
      else if ((EditorEditor.stringData[resourceId] & 0x40) == 0) {
        length = (EditorEditor.stringData[resourceId] & ~0x80) << 8;
        length |= EditorEditor.stringData[resourceId + 1];
        resourceId += 2;
      }
      else {
        length = (EditorEditor.stringData[resourceId] & ~0xC0) << 24;
        length |= EditorEditor.stringData[resourceId + 1] << 16;
        length |= EditorEditor.stringData[resourceId + 2] << 8;
        length |= EditorEditor.stringData[resourceId + 3];
        resourceId += 4;
      }
      if (length < 1) return string.Empty;
      string resourceString = System.Text.Encoding.Unicode.GetString(EditorEditor.stringData, resourceId, length);
      return string.Intern(resourceString);
    }
  }
}
