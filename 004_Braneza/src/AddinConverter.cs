/*
 * Shares a static ProgressEndlessDelegate; invoking it while it is null throws
 * NullReferenceException.
 */
using Braneza.Zenrilin;

namespace Braneza
{
	internal sealed class AddinConverter
	{
		internal static ProgressEndlessDelegate sessionInitialized;
	}
}
