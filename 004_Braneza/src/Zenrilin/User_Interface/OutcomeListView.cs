using System.Xml.Serialization;

namespace Braneza.Zenrilin.User_Interface
{
	public class OutcomeListView : DBView
	{
		[XmlIgnore]
		private System.Reflection.PropertyInfo[] fields = new System.Reflection.PropertyInfo[] {
					typeof(OutcomeListView).GetProperty("OL0"),
					typeof(OutcomeListView).GetProperty("OL1"),
					typeof(OutcomeListView).GetProperty("OL2"),
					typeof(OutcomeListView).GetProperty("OL3"),
					typeof(OutcomeListView).GetProperty("OL4"),
					typeof(OutcomeListView).GetProperty("OL5"),
					typeof(OutcomeListView).GetProperty("OL6"),
					typeof(OutcomeListView).GetProperty("OL7"),
				};

		[XmlAttribute(typeof(string))]
		public string OL0 { get; set; }
		[XmlAttribute(typeof(string))]
		public string OL1 { get; set; }
		[XmlAttribute(typeof(string))]
		public string OL2 { get; set; }
		[XmlAttribute(typeof(string))]
		public string OL3 { get; set; }
		[XmlAttribute(typeof(string))]
		public string OL4 { get; set; }
		[XmlAttribute(typeof(string))]
		public string OL5 { get; set; }
		[XmlAttribute(typeof(string))]
		public string OL6 { get; set; }
		[XmlAttribute(typeof(string))]
		public string OL7 { get; set; }

		[XmlAttribute]
		public string PageCount { get; set; }
		[XmlAttribute]
		public string CurrentPage { get; set; }
		[XmlAttribute]
		public string ItemCount { get; set; }
		[XmlAttribute]
		public string CheckedCount { get; set; }

		private OutcomeListView() { }

		public OutcomeListView(OutcomeListItemView[] ows, OutcomeInfo oi)
		{
			// The message reads as if null were required, but a null ows is what throws.
			if (ows == null)
				throw new System.ArgumentException("rowset must be null.");
			// Slot i gets row i through the fields array, so its order must match the OL0 to OL7
			// properties.
			for (int i = 0; i < this.fields.Length; ++i)
			{
				// Rows past the end of ows become empty strings, so a short page still fills all
				// eight slots; rows beyond eight are never written.
				this.fields[i].SetValue(this, i >= ows.Length ? string.Empty : $"{{Barcode :{ows[i].ID}," +
					$"RcvDateTime :{ows[i].Date}," +
					$"SampleID :{ows[i].SampleID}," +
					$"RBC :{ows[i].RBC}," +
					$"HGB :{ows[i].HGB}," +
					$"WBC :{ows[i].WBC}," +
					$"PLT :{ows[i].PLT}," +
					$"WBCFlag :{(ows[i].WBCFlags.Length > 0).ToString().ToLower()}," +
					$"RBCFlag :{(ows[i].RBCFlags.Length > 0).ToString().ToLower()}," +
					$"PLTFlag :{(ows[i].PLTFlags.Length > 0).ToString().ToLower()}," +
					$"TECHFlag :{(ows[i].TechnicalFlags.Length > 0).ToString().ToLower()}," +
					$"FIWBC :{ows[i].FlagIndicationsWBC}," +
					$"FIPLT :{ows[i].FlagIndicationsPLT}," +
					$"GroupInfo :{ows[i].GroupInfo}," +
					$"IsChecked :{(((oi.CheckedItems >> (i & 0x1F)) & 1) > 0 ? "true" : "false")}," +
					$"IsSelected :{(oi.SelectionStart == i ? "true" : "false")}," +
					$"LimitNAME :{ows[i].LimitName}}}", null);
			}
			// Paging figures are sent as strings because every attribute on this view is a string.
			this.PageCount = oi.PageCount.ToString();
			this.CurrentPage = oi.CurrentPage.ToString();
			this.ItemCount = oi.ItemCount.ToString();
			this.CheckedCount = oi.CheckedCount.ToString();
		}

		public override void WriteXml(System.Xml.XmlWriter writer)
		{
			Braneza.Hephaestus.Data.Serialization<OutcomeListView>.Write(writer, this);
		}
	}
}
