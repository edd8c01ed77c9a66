/*
 * Shares one static Pen across all callers; the field starts null.
 */
using System.Drawing;

namespace Braneza
{
	internal sealed class OptionsLoader
	{
		internal static Pen sessionInitialized;
	}
}
