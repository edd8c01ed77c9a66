using System.Xml;
using System.Xml.Serialization;
using Braneza.Charon.Pneumatics;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.User_Interface
{
	public class OptoStatusView : IXmlSerializable
	{
		[XmlAttribute]
		public string IsChecked_OptoC_MI { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoD_MI { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoC_FI { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoD_FI { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoC_BI { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoD_BI { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoC_SI { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoD_SI { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoC_LI { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoD_LI { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoC_RI { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoD_RI { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoC_L2 { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoD_L2 { get; set; }

		[XmlAttribute]
		public string IsChecked_OptoA { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoB { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoC { get; set; }
		[XmlAttribute]
		public string IsChecked_OptoD { get; set; }
		[XmlAttribute]
		public string IsChecked_LaserLock { get; set; }

		private OptoStatusView() { }

		/// <summary>
		/// Each sensor reads "true" only when its Optos value is in OptoStates; absence gives
		/// "false".
		/// </summary>
		public OptoStatusView(OptoEventArgs args)
		{
			// Values are lowercased so the screen receives "true" or "false", not "True" or
			// "False".
			this.IsChecked_OptoC_MI = args.OptoStates.Contains(Optos.OptoC_MC1).ToString().ToLower();
			this.IsChecked_OptoD_MI = args.OptoStates.Contains(Optos.OptoD_MC1).ToString().ToLower();
			this.IsChecked_OptoC_FI = args.OptoStates.Contains(Optos.OptoC_FR1).ToString().ToLower();
			this.IsChecked_OptoD_FI = args.OptoStates.Contains(Optos.OptoD_FR1).ToString().ToLower();
			this.IsChecked_OptoC_BI = args.OptoStates.Contains(Optos.OptoC_BC1).ToString().ToLower();
			this.IsChecked_OptoD_BI = args.OptoStates.Contains(Optos.OptoD_BC1).ToString().ToLower();
			this.IsChecked_OptoC_SI = args.OptoStates.Contains(Optos.OptoC_SC1).ToString().ToLower();
			this.IsChecked_OptoD_SI = args.OptoStates.Contains(Optos.OptoD_SC1).ToString().ToLower();
			this.IsChecked_OptoC_LI = args.OptoStates.Contains(Optos.OptoC_LE1).ToString().ToLower();
			this.IsChecked_OptoD_LI = args.OptoStates.Contains(Optos.OptoD_LE1).ToString().ToLower();
			this.IsChecked_OptoC_RI = args.OptoStates.Contains(Optos.OptoC_RE1).ToString().ToLower();
			this.IsChecked_OptoD_RI = args.OptoStates.Contains(Optos.OptoD_RE1).ToString().ToLower();
			// No Optos value is read for the L2 pair, so these two always show "false".
			this.IsChecked_OptoC_L2 = "false";
			this.IsChecked_OptoD_L2 = "false";

			this.IsChecked_OptoA = args.OptoStates.Contains(Optos.OptoA_Light).ToString().ToLower();
			this.IsChecked_OptoB = args.OptoStates.Contains(Optos.OptoB_Tilt).ToString().ToLower();
			this.IsChecked_OptoC = args.OptoStates.Contains(Optos.OptoC_Last).ToString().ToLower();
			this.IsChecked_OptoD = args.OptoStates.Contains(Optos.OptoD_Door).ToString().ToLower();
			// The laser lock only shows its real state when IsLast is set; any other event reports
			// "false".
			this.IsChecked_LaserLock = args.IsLast ? args.IsLaserLocked.ToString().ToLower() : "false";
		}

		/// <summary>
		/// Returning null is the usual result for IXmlSerializable when no schema is supplied.
		/// </summary>
		public System.Xml.Schema.XmlSchema GetSchema()
		{
			return null;
		}

		/// <summary>
		/// Only WriteXml is supported; reading a view back from XML always throws.
		/// </summary>
		public void ReadXml(System.Xml.XmlReader reader)
		{
			throw new System.NotSupportedException();
		}

		public void WriteXml(System.Xml.XmlWriter writer)
		{
			Serialization<OptoStatusView>.Write(writer, this);
		}
	}
}
