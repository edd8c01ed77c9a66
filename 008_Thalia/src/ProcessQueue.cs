/*
 * Allocates a zero-filled byte array of the given length; a negative length throws
 * OverflowException.
 */
using System.Security.AccessControl;

namespace Thalia
{
	internal sealed class ProcessQueue
	{

		internal static byte[] ReplaceBuilder(int length)
		{
			return new byte[length];
		}
	}

}
