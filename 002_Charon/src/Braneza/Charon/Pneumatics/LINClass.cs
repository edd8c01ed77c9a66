/*
 * Plain holder pairing a LIN address with a version string; both properties are settable without
 * any validation.
 */
using System;

namespace Braneza.Charon.Pneumatics
{
	public class LINClass
	{
		private LINAddresses address;
		public LINAddresses Address
		{
			get { return this.address; }
			set { this.address = value; }
		}

		private string version;
		public string Version
		{
			get { return this.version; }
			set { this.version = value; }
		}

		public LINClass()
		{

		}
	}
}
