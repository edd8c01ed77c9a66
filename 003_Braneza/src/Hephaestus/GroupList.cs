namespace Hephaestus
{
    /// <summary>
    /// The reader of the hidden numbers of DeviceLayout.Logs and DeviceLayout.Limits under another name:
    /// it reads the table of ResourceConstants (resource Hephaestus%), whose loader
    /// MenuItemProvider.ClearLine decodes nothing, so every PublishConfig call throws.
    /// </summary>
    internal class GroupList
    {
        internal static int PublishConfig(int sessionInitialized)
        {
            return ResourceConstants.ReadInt32(sessionInitialized);
        }
    }
}
