using System;
using System.Linq;
using Braneza.Hephaestus.Data;

namespace Braneza.Charon.Pneumatics
{
	/// <summary>
	/// Property for Valves. It describes the relationship between a valve and a reagent.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
	public class ReagentConsumptionAttribute : Attribute
	{
		private int valveState;
		/// <summary>
		/// Valve state to trigger this action.
		/// </summary>
		public int ValveState
		{
			get { return this.valveState; }
			set { this.valveState = value; }
		}


		private ReagentContainerTypes containerType;
		/// <summary>
		/// The type of reagent container to which the valve is attributed.
		/// </summary>
		public ReagentContainerTypes ContainerType
		{
			get { return this.containerType; }
			set { this.containerType = value; }
		}


		private int multiplier;
		/// <summary>
		/// Consuming multiplier.
		/// </summary>
		public int Multiplier
		{
			get { return this.multiplier; }
			set { this.multiplier = value; }
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="valveState">The task ID to trigger this action</param>
		/// <param name="containerType">The reagent container to which this valve is attributed</param>
		/// <param name="multiplier">Consuming multiplier</param>
		public ReagentConsumptionAttribute(int valveState, ReagentContainerTypes containerType, int multiplier)
		{
			this.ValveState = valveState;
			this.ContainerType = containerType;
			this.Multiplier = multiplier;
		}
	}
}
