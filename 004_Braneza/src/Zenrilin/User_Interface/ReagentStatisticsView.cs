/*
 * Holds reagent and run statistics as preformatted strings, each written as an XML attribute; it
 * supports writing only, since ReadXml throws NotSupportedException.
 */
using System;
using System.Xml.Serialization;

using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.User_Interface
{
    public class ReagentStatisticsView : IXmlSerializable
    {
        public ReagentStatisticsView()
        {
            // The chained assignment runs right to left and sets all thirteen properties to empty,
            // so none is null when written even if the caller fills only some.
            ExpectedReagentReplacement = RemainingCleanerVolumePercent = RemainingCleanerVolumeBar = RemainingLyseVolumePercent = RemainingLyseVolumeBar = RemainingDiluentVolumePercent = RemainingDiluentVolumeBar = StressRun = FastBlankRun = QCRun = CalibrationRun = SpecimenRun = RemainingMeasurementCount = string.Empty;
        }

        /// <summary>
        /// Values are plain strings with no range or type checks, so counts and percentages must be
        /// formatted before they are set.
        /// </summary>
        [XmlAttributeAttribute(typeof(string))]
        public string RemainingMeasurementCount { get; set; }
        [XmlAttributeAttribute(typeof(string))]
        public string SpecimenRun { get; set; }
        [XmlAttributeAttribute(typeof(string))]
        public string CalibrationRun { get; set; }
        [XmlAttributeAttribute(typeof(string))]
        public string QCRun { get; set; }
        [XmlAttributeAttribute(typeof(string))]
        public string StressRun { get; set; }
        [XmlAttributeAttribute(typeof(string))]
        public string FastBlankRun { get; set; }
        /// <summary>
        /// Each reagent has a Bar and a Percent value, and nothing in this class keeps the two
        /// consistent.
        /// </summary>
        [XmlAttributeAttribute(typeof(string))]
        public string RemainingDiluentVolumeBar { get; set; }
        [XmlAttributeAttribute(typeof(string))]
        public string RemainingDiluentVolumePercent { get; set; }
        [XmlAttributeAttribute(typeof(string))]
        public string RemainingLyseVolumeBar { get; set; }
        [XmlAttributeAttribute(typeof(string))]
        public string RemainingLyseVolumePercent { get; set; }
        [XmlAttributeAttribute(typeof(string))]
        public string RemainingCleanerVolumeBar { get; set; }
        [XmlAttributeAttribute(typeof(string))]
        public string RemainingCleanerVolumePercent { get; set; }
        [XmlAttributeAttribute(typeof(string))]
        public string ExpectedReagentReplacement { get; set; }

        #region xml_ixmlserializable_methods
        /// <summary>
        /// Returning null from GetSchema is the usual IXmlSerializable answer when no schema is
        /// provided.
        /// </summary>
        public System.Xml.Schema.XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(System.Xml.XmlReader reader)
        {
            throw new NotSupportedException();
        }

        public void WriteXml(System.Xml.XmlWriter writer)
        {
            Serialization<ReagentStatisticsView>.Write(writer, this);
        }
        #endregion xml_ixmlserializable_methods
    }
}
