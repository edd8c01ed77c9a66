namespace Braneza {
  internal class StreamEditor {
    internal static readonly byte[] stringData;
    static StreamEditor() {
      if (stringData == null) {
        string resourceName = "TmVjdGFyJA==";
        byte[] key = System.Convert.FromBase64String(resourceName);
        resourceName = System.Text.Encoding.UTF8.GetString(key, 0, key.Length);
        System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
        // Every SelectIcon call reads from this buffer, which is loaded once from the embedded
        // resource when the class is first used.
        stringData = StreamContext.ClearLine(97L, stream);
      }
    }
    /// <summary>
    /// resourceId is a byte offset to a length prefix. Top bit clear: one byte, 0 to 127. Top bits
    /// 10: two bytes holding 14 bits, so 0x81 0x02 gives 258. Top bits 11: four bytes holding 30
    /// bits.
    /// </summary>
    internal static string SelectIcon(int resourceId) {
      int length = 0;
      if ((StreamEditor.stringData[resourceId] & 0x80) == 0) {
        length = StreamEditor.stringData[resourceId];
        resourceId += 1;
      }
      else if ((StreamEditor.stringData[resourceId] & 0x40) == 0) {
        length = (StreamEditor.stringData[resourceId] & ~0x80) << 8;
        length |= StreamEditor.stringData[resourceId + 1];
        resourceId += 2;
      }
      else {
        length = (StreamEditor.stringData[resourceId] & ~0xC0) << 24;
        length |= StreamEditor.stringData[resourceId + 1] << 16;
        length |= StreamEditor.stringData[resourceId + 2] << 8;
        length |= StreamEditor.stringData[resourceId + 3];
        resourceId += 4;
      }
      // The length counts bytes of UTF-16 text, so each character uses two bytes. A length of zero
      // gives an empty string.
      if (length < 1) return string.Empty;
      string resourceString = System.Text.Encoding.Unicode.GetString(StreamEditor.stringData, resourceId, length);
      // Interning makes repeated lookups of the same offset return one shared instance.
      return string.Intern(resourceString);
    }
    /// <summary>
    /// The text that a section of the globalization texts holds for a key and an entry
    /// (Management.PrimeDrainWizard reads a LogTypes name by maintenance mode this way). The member comes from
    /// another version of this class; neither those texts nor their layout are part of this
    /// build, so there is no text to read: it returns null, and a caller that parses the result
    /// fails there.
    /// </summary>
    internal static string Read(Thalia.Globalization.Strings section, string key, Thalia.Globalization.Strings entry) {
      return null;
    }
  }
}
