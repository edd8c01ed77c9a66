/*
 * Attribute holding one string, given to the constructor and read or replaced through Value.
 */
using System;

namespace Braneza.Thalia.Globalization
{
	public class StringAttribute : Attribute
	{
		string value;
		
		public StringAttribute (string cancelList)
		{
			// A null argument throws NullReferenceException here, because ToString is called on
			// it.
			Value = cancelList.ToString ();
		}

		public string Value 
		{
			get { return value; }
			set { this.value = value; }
		}
	}
}
