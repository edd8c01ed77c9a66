/*
 * Holds a static enumerator over OutcomeView items; it is shared by callers and is initially null.
 */
using Braneza.Zenrilin.User_Interface;
using System.Collections.Generic;

namespace Braneza
{
	internal sealed class MenuItemDesigner
	{
		internal static IEnumerator<OutcomeView> sessionInitialized;
	}
}
