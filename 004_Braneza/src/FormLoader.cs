/*
 * Holds a static list of byte arrays shared by callers; the field starts null.
 */
using System.Collections.Generic;

namespace Braneza
{
	internal sealed class FormLoader
	{
		internal static List<byte[]> sessionInitialized;
	}
}
