namespace Braneza
{
	/// <summary>
	/// Shares a static string array; the reference is null rather than empty.
	/// </summary>
	internal sealed class RegistryInvoker
	{
		internal static string[] sessionInitialized;
	}
}
