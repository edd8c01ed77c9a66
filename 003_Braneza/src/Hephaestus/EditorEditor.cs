namespace Hephaestus {
  /// <summary>
  /// The reader of the hidden strings of DeviceLayout.Logs and DeviceLayout.Limits under another name:
  /// it reads the table of ResourceStrings (resource Hephaestus$), whose loader
  /// MenuItemProvider.ClearLine decodes nothing, so every SelectIcon call throws.
  /// </summary>
  internal class EditorEditor {
    internal static string SelectIcon(int resourceId) {
      return ResourceStrings.ReadString(resourceId);
    }
  }
}
