#region Using Directives

using System;

using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using Braneza.Hephaestus.Data;
using Braneza.Charon.Pneumatics;
using Braneza.Charon.Resources;
using Braneza.Zenrilin.MainPanels;

#endregion

namespace Braneza.Zenrilin.User_Interface
{
    public class FluidicsProgressView : IXmlSerializable
    {
        #region Constructors

        private FluidicsProgressView() { }

        /// <summary>
        /// The chained constructor sets every flag to false first. The switch then marks at most
        /// one reagent or blank step as active. Any other state leaves all Active flags false.
        /// </summary>
        public FluidicsProgressView(FluidicsFunctions function, Options.FluidicsState activeState) : this(function)
        {
            switch(activeState)
            {
                case Options.FluidicsState.KIReag : KIReagActive   = Constants.TrueString; break;
                case Options.FluidicsState.NIReag : NIReagActive   = Constants.TrueString; break;
                case Options.FluidicsState.LYReag : LYReagActive   = Constants.TrueString; break;
                case Options.FluidicsState.Blank  : BlankOkActive  = Constants.TrueString; break;
            }
        }

        /// <summary>
        /// Every flag is a string because the view is written as XML attribute text. Callers
        /// compare text rather than bools.
        /// </summary>
        public FluidicsProgressView(FluidicsFunctions function)
        {
            FunctionName    = function.ToString();
            // The function is passed twice, once as the raw value and once as its name, so the
            // resource format string can use either placeholder.
            FunctionDetails = String.Format(MyResources.FluidicsFunctionDetailsString, function, function.ToString());
            
            FluidicsAttribute info = function.GetFluidicsAttribute();

            // Use and ready flags default to false. The constructors here never set them to true.
            UseSV = UseNI = UseKI = KIReag = NIReag = LYReag = 
            UseFMwTube = UseFMwSamplingTip = NeedBlank = 
            SampTipDanger = SVReady = NIReady = KIReady = Constants.FalseString;

            // Readiness of KI, NI and LY reagents and of the blank is taken from Options at
            // construction time. Later changes to Options are not reflected. ToLower makes a
            // boolean's "True" or "False" come out as "true" or "false".
            KIReagReady = Options.ClearDisk(Options.FluidicsState.KIReag).ToString().ToLower();
            NIReagReady = Options.ClearDisk(Options.FluidicsState.NIReag).ToString().ToLower();
            LYReagReady = Options.ClearDisk(Options.FluidicsState.LYReag).ToString().ToLower();
            
            // FM readiness is always false here, unlike the reagent and blank readiness read from
            // Options.
            FMReady = Constants.FalseString;
            BlankReady = Options.ClearDisk(Options.FluidicsState.Blank).ToString().ToLower();

            // All Active flags start false so that the two-argument constructor only has to switch
            // one of them on.
            SamplTipDangerActive = TubeDangerActive = BlankOkActive = FMActive =
            LYReagActive = NIReagActive = KIReagActive = NIActive = KIActive = SVActive = Constants.FalseString;
        }

        #endregion

        #region Public Properties

        [XmlAttribute]
        public String FunctionName { get; set; }

        #region Use Information

        [XmlAttribute]
        public String UseSV { get; set; }

        [XmlAttribute]
        public String UseNI { get; set; }

        [XmlAttribute]
        public String UseKI { get; set; }

        [XmlAttribute]
        public String KIReag { get; set; }

        [XmlAttribute]
        public String NIReag { get; set; }

        [XmlAttribute]
        public String LYReag { get; set; }

        [XmlAttribute]
        public String UseFMwTube { get; set; }

        [XmlAttribute]
        public String UseFMwSamplingTip { get; set; }

        [XmlAttribute]
        public String NeedBlank { get; set; }

        [XmlAttribute]

        public String TubeDanger { get; set; }

        [XmlAttribute]
        public String SampTipDanger { get; set; }
        #endregion

        #region Use Ready

        [XmlAttribute]
        public String SVReady { get; set; }

        [XmlAttribute]
        public String NIReady { get; set; }

        [XmlAttribute]
        public String KIReady { get; set; }

        [XmlAttribute]
        public String KIReagReady { get; set; }

        [XmlAttribute]
        public String NIReagReady { get; set; }

        [XmlAttribute]
        public String LYReagReady { get; set; }

        [XmlAttribute]
        public String FMReady { get; set; }

        [XmlAttribute]
        public String BlankReady { get; set; }

        #endregion

        [XmlAttribute]
        public String FunctionDetails { get; set; }

        #region UI Flags

        [XmlAttribute]
        public String SVActive { get; set; }

        [XmlAttribute]
        public String KIActive { get; set; }

        [XmlAttribute]
        public String NIActive { get; set; }

        [XmlAttribute]
        public String KIReagActive { get; set; }

        [XmlAttribute]
        public String NIReagActive { get; set; }

        [XmlAttribute]
        public String LYReagActive { get; set; }

        [XmlAttribute]
        public String FMActive { get; set; }

        [XmlAttribute]
        public String TubeDangerActive { get; set; }

        [XmlAttribute]
        public String BlankOkActive { get; set; }

        [XmlAttribute]
        public String SamplTipDangerActive { get; set; }

        #endregion

        #endregion

        #region IXmlSerializable Interface

        public XmlSchema GetSchema()
        {
            throw new NotImplementedException();
        }

        public void ReadXml(XmlReader reader)
        {
            throw new NotImplementedException();
        }

        public void WriteXml(XmlWriter writer)
        {
            // Only writing is supported through this interface. Output uses the shared
            // Serialization helper for this type.
            Serialization<FluidicsProgressView>.Write(writer, this);
        }

        #endregion
    }
}
