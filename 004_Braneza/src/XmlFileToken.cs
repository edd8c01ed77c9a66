/*
 * Holds one static OutcomeView shared by callers, at its type's default until assigned.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
	internal sealed class XmlFileToken
	{
		internal static OutcomeView sessionInitialized;
	}
}
