/*
 * Casts an object to string; null stays null and a non-string object throws InvalidCastException.
 */
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class TextFileConverter
	{
		internal static string EnableReference(object sessionInitialized)
		{
			return (string)sessionInitialized;
		}
	}
}
