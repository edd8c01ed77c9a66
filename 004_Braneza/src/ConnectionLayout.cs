/*
 * Shares one static OpenMeasurementDelegate from the pneumatics namespace, at its type's default
 * until assigned.
 */
using Braneza.Charon.Pneumatics;

namespace Braneza
{
	internal sealed class ConnectionLayout
	{
		internal static OpenMeasurementDelegate sessionInitialized;
	}
}
