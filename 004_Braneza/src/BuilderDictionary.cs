namespace Braneza
{
	/// <summary>
	/// Shares a static array of doubles; the reference starts null rather than empty.
	/// </summary>
	internal sealed class BuilderDictionary
	{
		internal static double[] sessionInitialized;
	}
}
