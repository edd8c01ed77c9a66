/*
 * Returns an INetworkInterface array's length as nuint; a null array throws
 * NullReferenceException.
 */
using OpenNETCF.Net.NetworkInformation;

namespace Braneza {
	internal sealed class OutlineResolver {
		internal static nuint BatchBuildPciture(INetworkInterface[] array) {
			return (nuint)array.Length;
		}
	}
}
