using System.Xml.Serialization;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.User_Interface
{
	public class MaintenanceGroupView : DBView
	{
		[XmlIgnore]
		private System.Reflection.PropertyInfo[] fields = new System.Reflection.PropertyInfo[] {
					typeof(MaintenanceGroupView).GetProperty("MG0"),
					typeof(MaintenanceGroupView).GetProperty("MG1"),
					typeof(MaintenanceGroupView).GetProperty("MG2"),
					typeof(MaintenanceGroupView).GetProperty("MG3"),
				};

		[XmlAttribute(typeof(string))]
		public string MG0 { get; set; }
		[XmlAttribute(typeof(string))]
		public string MG1 { get; set; }
		[XmlAttribute(typeof(string))]
		public string MG2 { get; set; }
		[XmlAttribute(typeof(string))]
		public string MG3 { get; set; }

		private MaintenanceGroupView() { }

		/// <summary>
		/// Each tuple is Required, Completed and the detail lines of one group; only the first four
		/// groups fill MG0 to MG3.
		/// </summary>
		public MaintenanceGroupView(System.Collections.Generic.List<Tuple<bool, bool, string[]>> mgList)
		{
			if (mgList == null)
				throw new System.ArgumentException("source MaintenanceGroup list must not null.");
			for (int i = 0; i < this.fields.Length; ++i)
			{
				// Groups past the end of mgList leave their slot as an empty string.
				this.fields[i].SetValue(this, i >= mgList.Count ?
					string.Empty :
					$"{{Required:{mgList[i].Item1.ToString().ToLower()}," +
					$"Completed:{mgList[i].Item2.ToString().ToLower()}," +
					$"Detail:{(mgList[i].Item3.Length == 0 ? string.Empty : System.Linq.Enumerable.Aggregate(mgList[i].Item3, new System.Func<string, string, string>((t1, t2) => t1 + ", " + t2)))}}}", null);
			}
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
			Serialization<MaintenanceGroupView>.Write(writer, this);
		}
	}
}
