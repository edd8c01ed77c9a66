/*
 * Shares a static list of Optos items from the pneumatics namespace; it is initially null.
 */
using Braneza.Charon.Pneumatics;
using System.Collections.Generic;

namespace Braneza
{
	internal sealed class FormProvider
	{
		internal static List<Optos> sessionInitialized;
	}
}
