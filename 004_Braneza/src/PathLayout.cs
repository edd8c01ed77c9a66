/*
 * Holds a static OutcomeView array shared by callers; the reference starts null.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
	internal sealed class PathLayout
	{
		internal static OutcomeView[] sessionInitialized;
	}
}
