using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// A step of a maintenance wizard (Management.PrimeDrainWizard, CleaningWizard, BatteryFileWizard): the steps of the mode, from
    /// Management.ManageMaintenanceModes, in the slots of MaintenanceActionView, plus the header,
    /// the mode, the sub-mode and the phase being processed.
    /// </summary>
    public class MaintenanceWizardView : MaintenanceActionView
    {
        private MaintenanceWizardView() { }

        /// <summary>
        /// Each step is (enabled, being edited, display order, texts). The list comes sorted by
        /// display order, so the order itself is not written again.
        /// </summary>
        public MaintenanceWizardView(List<Braneza.Hephaestus.Data.Tuple<bool, bool, int, string[]>> steps)
            : base(steps.Select(s => System.Tuple.Create(s.Item1, s.Item2, s.Item4)).ToList())
        {
            Header = MaintenanceMode = MaintenanceSubMode = ProcessingPhase = string.Empty;
        }

        [XmlAttribute(typeof(string))]
        public string Header { get; set; }

        [XmlAttribute(typeof(string))]
        public string MaintenanceMode { get; set; }

        [XmlAttribute(typeof(string))]
        public string MaintenanceSubMode { get; set; }

        [XmlAttribute(typeof(string))]
        public string ProcessingPhase { get; set; }

        public override void WriteXml(XmlWriter writer)
        {
            Serialization<MaintenanceWizardView>.Write(writer, this);
        }
    }
}
