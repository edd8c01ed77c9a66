namespace Braneza
{
	internal sealed class MenuItemTable
	{
		/// <summary>
		/// A static PaneHelper slot that is null until assigned.
		/// </summary>
		internal static PaneHelper activeVariable;
	}
}
