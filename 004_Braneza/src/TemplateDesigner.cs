/*
 * Returns the runtime type handle of MaintenanceOtherModes from the pneumatics namespace; the
 * value is constant across calls.
 */
using Braneza.Charon.Pneumatics;
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	internal sealed class TemplateDesigner
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(MaintenanceOtherModes).TypeHandle;
		}
	}
}
