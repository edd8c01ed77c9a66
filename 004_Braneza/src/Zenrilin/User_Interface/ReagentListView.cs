using System;
using System.Collections.Generic;
using System.Net;
using System.Xml;
using System.Xml.Serialization;
using Braneza.Thalia.Globalization;
using Braneza.Hephaestus.Data;
using System.Reflection;

namespace Braneza.Zenrilin.User_Interface
{
	/// <summary>
	/// Reagent list view serialization class for AJAX calls
	/// </summary>
	public class ReagentListView : DBView
	{
		/// <summary>
		/// Property order in this array fixes which reagent fills which slot: reagents[0] goes to
		/// RLI0, reagents[8] to RLI8. Renaming a property without updating its name here leaves a
		/// null entry, and SetValue then fails.
		/// </summary>
		[XmlIgnore]
		PropertyInfo[] propertyCache = new PropertyInfo[] { 
            typeof(ReagentListView).GetProperty("RLI0"),
            typeof(ReagentListView).GetProperty("RLI1"),
			typeof(ReagentListView).GetProperty("RLI2"),
			typeof(ReagentListView).GetProperty("RLI3"),
            typeof(ReagentListView).GetProperty("RLI4"),
            typeof(ReagentListView).GetProperty("RLI5"),
            typeof(ReagentListView).GetProperty("RLI6"),
            typeof(ReagentListView).GetProperty("RLI7"),
            typeof(ReagentListView).GetProperty("RLI8")
		};
		/// <summary>
		/// Summarized reagent information
		/// </summary>
		[XmlAttribute(AttributeName = "RLI0", DataType = "string")]
		public string RLI0 { get; set; }
		/// <summary>
		/// Summarized reagent information
		/// </summary>
		[XmlAttribute(AttributeName = "RLI1", DataType = "string")]
		public string RLI1 { get; set; }
		/// <summary>
		/// Summarized reagent information
		/// </summary>
		[XmlAttribute(AttributeName = "RLI2", DataType = "string")]
		public string RLI2 { get; set; }
		/// <summary>
		/// Summarized reagent information
		/// </summary>
		[XmlAttribute(AttributeName = "RLI3", DataType = "string")]
		public string RLI3 { get; set; }
		/// <summary>
		/// Summarized reagent information
		/// </summary>
		[XmlAttribute(AttributeName = "RLI4", DataType = "string")]
		public string RLI4 { get; set; }
		/// <summary>
		/// Summarized reagent information
		/// </summary>
		[XmlAttribute(AttributeName = "RLI5", DataType = "string")]
		public string RLI5 { get; set; }
		/// <summary>
		/// Summarized reagent information
		/// </summary>
		[XmlAttribute(AttributeName = "RLI6", DataType = "string")]
		public string RLI6 { get; set; }
		/// <summary>
		/// Summarized reagent information
		/// </summary>
		[XmlAttribute(AttributeName = "RLI7", DataType = "string")]
		public string RLI7 { get; set; }
		/// <summary>
		/// Summarized reagent information
		/// </summary>
		[XmlAttribute(AttributeName = "RLI8", DataType = "string")]
		public string RLI8 { get; set; }
		
		/// <summary>
		/// Page count for navigation;
		/// </summary>
		[XmlAttribute(AttributeName = "pageCount", DataType = "string")]
		public string PageCount { get; set; }
		/// <summary>
		/// Overall entries
		/// </summary>
		[XmlAttribute(AttributeName = "actualCount", DataType = "string")]
		public string ActualCount { get; set; }

		private ReagentListView() { }

		/// <summary>
		/// Constructor
		/// </summary>
		public ReagentListView(List<Reagent> reagents, int actualCount, int pageCount)
		{
			// A null list is rejected up front, while an empty list is accepted and yields nine
			// empty slots.
			if(reagents == null) throw new ArgumentException("!Error: ReagentList is not initialized");
            // Only the first nine reagents of the page are rendered, one per slot. With a list of
            // 4, RLI0 to RLI3 hold rows and RLI4 to RLI8 are set to string.Empty rather than left
            // null.
            for(int i = 0; i < propertyCache.Length; i++)
            {
                // Each value is a fragment of table cells that starts inside the first cell and
                // omits the outer opening and closing cell tags, which the page supplies. The lot
                // is URL-encoded for the link and HTML-encoded again because it sits inside an
                // attribute. The first count sums blank, calibration, QC and vet measurements, and
                // stress is shown apart. The last column reads No when the lot has expired or when
                // Date plus OpenStability days has passed, both compared against local time.
                propertyCache[i].SetValue(this, reagents.Count > i ? 
                    "<a href='ExportEntryAll.aspx?id=" + WebUtility.HtmlEncode(WebUtility.UrlEncode(Convert.ToString(reagents[i].Lot))) + "' target='_blank' class='NVC-TableCommand'><div class='NVC-Table-Button' >" + 
                    Strings.TextTranslation_ExistingData_Export.Translate() + "</div></a>" + 
                    WebUtility.HtmlEncode(Convert.ToString(reagents[i].Lot)) + "</td><td>" + 
                    (reagents[i].MeasCountFastBlank + reagents[i].MeasCountCalibration + reagents[i].MeasCountQC + reagents[i].MeasCountVet) + "</td><td>" + 
					(reagents[i].MeasCountStress) + "</td><td>" + 
                    (reagents[i].ExpirationDate < DateTime.Now ? Strings.TextTranslation_Reagent_Expired.Translate() : reagents[i].ExpirationDate.ToShortDateString())  + "</td><td>" + 
                    (reagents[i].Active ? Strings.YesNo_Yes.Translate() : Strings.YesNo_No.Translate())  + "</td><td>" + 
					(reagents[i].ExpirationDate < DateTime.Now 
					|| reagents[i].Date.AddDays(reagents[i].OpenStability) < DateTime.Now ? Strings.YesNo_No.Translate() : Strings.YesNo_Yes.Translate()) : string.Empty, null);
            }
			// Counts are sent as strings because every serialized attribute here is declared as a
			// string.
			ActualCount = actualCount.ToString();
            PageCount = pageCount.ToString();
		}
		/// <summary>
		/// Serialize results
		/// </summary>
		/// <param name="writer">Writer Instance</param>
		public override void WriteXml(XmlWriter writer)
		{
			// Output is produced by the shared Serialization helper, not by the XmlAttribute
			// markings alone.
			Serialization<ReagentListView>.Write(writer,this);
		}
	}
}
