/*
 * Shares a static enumerator over OutcomeTSFView items; it is initially null.
 */
using Braneza.Zenrilin.User_Interface;
using System.Collections.Generic;

namespace Braneza
{
	internal sealed class PartitionStream
	{
		internal static IEnumerator<OutcomeTSFView> sessionInitialized;
	}
}
