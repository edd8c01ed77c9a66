/*
 * Returns an OutcomeListItemView array's length as nuint; a null array throws
 * NullReferenceException.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza {
	internal sealed class FormInfo {
		internal static nuint BatchBuildPciture(OutcomeListItemView[] array) {
			return (nuint)array.Length;
		}
	}
}
