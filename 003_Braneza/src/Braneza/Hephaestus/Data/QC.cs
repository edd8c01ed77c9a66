using System;

namespace Braneza.Hephaestus.Data
{
	/// <summary>
	/// One stored QC record, shaped like Factor: its columns are those DeviceLayout.QCRecords UpdateOptions
	/// reads (ID, Date, the forty T/D pairs, QRCode, Expiration, FactoryID, NeuX, NeuY).
	/// </summary>
	public class QC : DBEntity<QC>
	{
		public QC ()
		{}
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Int32))]
		[DatabaseField("QCID")]
		public override int ID{ set; get;}
		[DatabaseField("T0")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T0{ set; get;}
		[DatabaseField("T1")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T1{ set; get;}
		[DatabaseField("T2")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T2{ set; get;}
		[DatabaseField("T3")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T3{ set; get;}
		[DatabaseField("T4")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T4{ set; get;}
		[DatabaseField("T5")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T5{ set; get;}
		[DatabaseField("T6")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T6{ set; get;}
		[DatabaseField("T7")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T7{ set; get;}
		[DatabaseField("T8")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T8{ set; get;}
		[DatabaseField("T9")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T9{ set; get;}
		[DatabaseField("T10")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T10{ set; get;}
		[DatabaseField("T11")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T11{ set; get;}
		[DatabaseField("T12")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T12{ set; get;}
		[DatabaseField("T13")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T13{ set; get;}
		[DatabaseField("T14")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T14{ set; get;}
		[DatabaseField("T15")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T15{ set; get;}
		[DatabaseField("T16")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T16{ set; get;}
		[DatabaseField("T17")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T17{ set; get;}
		[DatabaseField("T18")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T18{ set; get;}
		[DatabaseField("T19")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T19{ set; get;}
		[DatabaseField("T20")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T20{ set; get;}
		[DatabaseField("T21")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T21{ set; get;}
		[DatabaseField("T22")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T22{ set; get;}
		[DatabaseField("T23")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T23{ set; get;}
		[DatabaseField("T24")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T24{ set; get;}
		[DatabaseField("T25")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T25{ set; get;}
		[DatabaseField("T26")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T26{ set; get;}
		[DatabaseField("T27")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T27{ set; get;}
		[DatabaseField("T28")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T28{ set; get;}
		[DatabaseField("T29")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T29{ set; get;}
		[DatabaseField("T30")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T30{ set; get;}
		[DatabaseField("T31")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T31{ set; get;}
		[DatabaseField("T32")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T32{ set; get;}
		[DatabaseField("T33")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T33{ set; get;}
		[DatabaseField("T34")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T34{ set; get;}
		[DatabaseField("T35")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T35{ set; get;}
		[DatabaseField("T36")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T36{ set; get;}
		[DatabaseField("T37")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T37{ set; get;}
		[DatabaseField("T38")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T38{ set; get;}
		[DatabaseField("T39")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double T39{ set; get;}
		[DatabaseField("D0")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D0{ set; get;}
		[DatabaseField("D1")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D1{ set; get;}
		[DatabaseField("D2")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D2{ set; get;}
		[DatabaseField("D3")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D3{ set; get;}
		[DatabaseField("D4")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D4{ set; get;}
		[DatabaseField("D5")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D5{ set; get;}
		[DatabaseField("D6")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D6{ set; get;}
		[DatabaseField("D7")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D7{ set; get;}
		[DatabaseField("D8")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D8{ set; get;}
		[DatabaseField("D9")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D9{ set; get;}
		[DatabaseField("D10")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D10{ set; get;}
		[DatabaseField("D11")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D11{ set; get;}
		[DatabaseField("D12")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D12{ set; get;}
		[DatabaseField("D13")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D13{ set; get;}
		[DatabaseField("D14")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D14{ set; get;}
		[DatabaseField("D15")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D15{ set; get;}
		[DatabaseField("D16")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D16{ set; get;}
		[DatabaseField("D17")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D17{ set; get;}
		[DatabaseField("D18")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D18{ set; get;}
		[DatabaseField("D19")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D19{ set; get;}
		[DatabaseField("D20")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D20{ set; get;}
		[DatabaseField("D21")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D21{ set; get;}
		[DatabaseField("D22")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D22{ set; get;}
		[DatabaseField("D23")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D23{ set; get;}
		[DatabaseField("D24")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D24{ set; get;}
		[DatabaseField("D25")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D25{ set; get;}
		[DatabaseField("D26")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D26{ set; get;}
		[DatabaseField("D27")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D27{ set; get;}
		[DatabaseField("D28")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D28{ set; get;}
		[DatabaseField("D29")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D29{ set; get;}
		[DatabaseField("D30")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D30{ set; get;}
		[DatabaseField("D31")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D31{ set; get;}
		[DatabaseField("D32")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D32{ set; get;}
		[DatabaseField("D33")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D33{ set; get;}
		[DatabaseField("D34")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D34{ set; get;}
		[DatabaseField("D35")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D35{ set; get;}
		[DatabaseField("D36")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D36{ set; get;}
		[DatabaseField("D37")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D37{ set; get;}
		[DatabaseField("D38")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D38{ set; get;}
		[DatabaseField("D39")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Double))]
		public Double D39{ set; get;}
		[DatabaseField("QRCode")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.String))]
		public String QRCode{ set; get;}
		[DatabaseField("Expiration")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.DateTime))]
		public DateTime Expiration{ set; get;}
		[DatabaseField("FactoryID")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.String))]
		public String FactoryID{ set; get;}
		[DatabaseField("NeuX")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Int32))]
		public Int32 NeuX{ set; get;}
		[DatabaseField("NeuY")]
		[System.Xml.Serialization.XmlAttributeAttribute(typeof(System.Int32))]
		public Int32 NeuY{ set; get;}
	}
}
