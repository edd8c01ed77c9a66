using Braneza.Zenrilin.MainPanels;
using System;
using System.Runtime.CompilerServices;

namespace Braneza
{
	/// <summary>
	/// Holds no state; its one method only returns a type handle.
	/// </summary>
	internal sealed class ViewOptions
	{
		/// <summary>
		/// Refers to the MaintenanceModes enum in Braneza.Zenrilin.MainPanels, so reordering that enum
		/// does not change this handle.
		/// </summary>
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(MaintenanceModes).TypeHandle;
		}
	}
}
