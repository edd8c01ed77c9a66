/*
 * Shares a static Func that tests groups of Outcome keyed by a three-int DeploymentInvoker; it is
 * initially null.
 */
using Braneza.Hephaestus.Data;
using System;
using System.Linq;

namespace Braneza
{
	internal sealed class PcitureHelper
	{
		internal static Func<IGrouping<DeploymentInvoker<int, int, int>, Outcome>, bool> sessionInitialized;
	}
}
