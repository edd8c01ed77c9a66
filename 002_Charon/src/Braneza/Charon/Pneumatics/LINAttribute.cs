/*
 * Attribute pairing a member with the SerialPortTypes value of its DCent port and a hidden flag;
 * the one-argument constructor leaves IsHidden false.
 */
using System;
using Braneza.Charon.Communication;

namespace Braneza.Charon.Pneumatics
{
	public class LINAttribute : Attribute
	{
		private SerialPortTypes dcentType;

		public SerialPortTypes DCentType
		{
		  get { return this.dcentType; }
		  set { this.dcentType = value; }
		}


		private bool isHidden;

		public bool IsHidden
		{
		  get { return this.isHidden; }
		  set { this.isHidden = value; }
		}

		public LINAttribute(SerialPortTypes type)
		{
			this.DCentType = type;
			this.IsHidden = false;
		}

		public LINAttribute(SerialPortTypes type, bool hidden)
		{
			this.DCentType = type;
			this.IsHidden = hidden;
		}
	}
}
