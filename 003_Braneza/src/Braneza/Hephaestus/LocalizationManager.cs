namespace Braneza.Hephaestus {
  /// <summary>
  /// The reader of the hidden strings of DCentErrorException and SoundOperationException under
  /// another name, reached through its instance: it reads the table of ResourceStrings (resource
  /// Hephaestus$), whose loader decodes nothing, so every GetString call throws.
  /// </summary>
  internal class LocalizationManager {
    static readonly LocalizationManager instance = new LocalizationManager();
    internal static LocalizationManager Instance {
      get { return instance; }
    }
    internal string GetString(int resourceId) {
      return global::Hephaestus.ResourceStrings.ReadString(resourceId);
    }
  }
}
