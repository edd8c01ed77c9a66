namespace Braneza.Hephaestus {
  /// <summary>
  /// The reader of the hidden strings of DCentFatalException and the Tuple back-ports under
  /// another name: it reads the table of ResourceStrings (resource Hephaestus$), whose loader
  /// decodes nothing, so every GetSettingsValue call throws.
  /// </summary>
  internal class BranezaCoreApplication {
    internal static string GetSettingsValue(int resourceId) {
      return global::Hephaestus.ResourceStrings.ReadString(resourceId);
    }
  }
}
