using System;

namespace Thalia
{
	internal class ToolbarSerializer : Attribute
	{
		string value;
		
		public ToolbarSerializer (string cancelList)
		{
			// A null argument throws NullReferenceException, so the attribute always needs text.
			Value = cancelList.ToString ();
		}

		public string Value 
		{
			get { return value; }
			set { this.value = value; }
		}
	}
}
