/*
 * Returns a LISOrderView array's length as nuint; a null array throws NullReferenceException.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza {
	internal sealed class PartitionScope {
		internal static nuint BatchBuildPciture(LISOrderView[] array) {
			return (nuint)array.Length;
		}
	}
}
