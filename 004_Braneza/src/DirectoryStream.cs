/*
 * Shares one static KnownReagent from the QRCode namespace, at its type's default until assigned.
 */
using QRCode;

namespace Braneza
{
	internal sealed class DirectoryStream
	{
		internal static KnownReagent sessionInitialized;
	}
}
