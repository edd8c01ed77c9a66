namespace Hephaestus {
	/// <summary>
	/// The loader of the hidden-value tables of this part (ResourceStrings and ResourceConstants,
	/// which EditorEditor, GroupList, BranezaCoreApplication and LocalizationManager also read).
	/// The tables' resources and their decoding are not part of this build: it returns no table
	/// and decodes nothing, so a read of a hidden value fails.
	/// </summary>
	internal class MenuItemProvider {
		internal static byte[] ClearLine(long seed, System.IO.Stream stream) {
			return null;
		}
	}
}
