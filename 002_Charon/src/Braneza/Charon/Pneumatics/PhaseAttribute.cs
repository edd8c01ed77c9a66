using System;
using Braneza.Thalia.Globalization;

namespace Braneza.Charon.Pneumatics
{
	/// <summary>
	/// One step of a maintenance wizard: its place in the sequence, its header and its description.
	/// A mode carries one per step.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class PhaseAttribute : Attribute
	{
		private int order;

		public int Order
		{
			get { return this.order; }
			set { this.order = value; }
		}


		private Strings header;

		public Strings Header
		{
			get { return this.header; }
			set { this.header = value; }
		}


		private Strings description;

		public Strings Description
		{
			get { return this.description; }
			set { this.description = value; }
		}


		private bool state = true;

		/// <summary>
		/// Whether the step is enabled (Management.ManageMaintenanceModes); true unless a mode sets
		/// it, as that method's default for a step without attribute.
		/// </summary>
		public bool State
		{
			get { return this.state; }
			set { this.state = value; }
		}


		private string imagePath = string.Empty;

		/// <summary>
		/// The picture shown with the step (Management.ManageMaintenanceModes); empty unless a mode
		/// sets it.
		/// </summary>
		public string ImagePath
		{
			get { return this.imagePath; }
			set { this.imagePath = value; }
		}
	}
}
