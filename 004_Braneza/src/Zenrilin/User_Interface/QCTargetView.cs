using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.MainPanels;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// A snapshot of one QC record in which every value is already converted to a string for XML
    /// output. Each of the 26 blood-count parameters has four attributes: Target, Delta, Precision
    /// and Unit. All four come from the one unit attribute chosen for that parameter when the view
    /// was built.
    /// </summary>
    public class QCTargetView : DBView
    {
        private QCTargetView() { }

        /// <summary>
        /// All work is done here, and the object is not recomputed afterwards. The properties on qc
        /// are reached by name through reflection, so renaming a QC property breaks this
        /// constructor at run time rather than at compile time.
        /// </summary>
        public QCTargetView(QC qc) 
		{
			// ID is kept as text because every member of the view is written as a string XML
			// attribute.
			ID = qc.ID.ToString();

			// Both dates are turned into text once, at construction, through
			// MainPage.PublishProject. The stored string is what gets serialized.
			Date = MainPage.PublishProject(qc.Date);
			ExpirationDate = MainPage.PublishProject(qc.Expiration);
			// FactoryID is copied as is, with no unit handling.
			FactoryID = qc.FactoryID;

			//Order is very important, GetProperties do not presere any order. The UnitCharacteristicsAttribute are ordered by the QC value position

			//Get property infos
			var properties = new[] {
			qc.GetType().GetProperty("RBCTarget"),
			qc.GetType().GetProperty("HGBTarget"),
			qc.GetType().GetProperty("MCVTarget"),
			qc.GetType().GetProperty("HCTTarget"),
			qc.GetType().GetProperty("MCHTarget"),
			qc.GetType().GetProperty("MCHCTarget"),
			qc.GetType().GetProperty("RDWsdTarget"),
			qc.GetType().GetProperty("RDWcvTarget"),
			qc.GetType().GetProperty("PLTTarget"),
			qc.GetType().GetProperty("MPVTarget"),
			qc.GetType().GetProperty("PCTTarget"),
			qc.GetType().GetProperty("PDWsdTarget"),
			qc.GetType().GetProperty("PDWcvTarget"),
			qc.GetType().GetProperty("WBCTarget"),
			qc.GetType().GetProperty("LYMTarget"),
			qc.GetType().GetProperty("LYMPTarget"),
			qc.GetType().GetProperty("MONTarget"),
			qc.GetType().GetProperty("MONPTarget"),
			qc.GetType().GetProperty("NEUTarget"),
			qc.GetType().GetProperty("NEUPTarget"),
			qc.GetType().GetProperty("EOSTarget"),
			qc.GetType().GetProperty("EOSPTarget"),
			qc.GetType().GetProperty("BASTarget"),
			qc.GetType().GetProperty("BASPTarget"),
			qc.GetType().GetProperty("PLCRTarget"),
			qc.GetType().GetProperty("PLCCTarget")				
			};

			//Sort them in order of the QC values
			var sortedProperties = new List<UnitCharacteristicsAttribute>();
			// Exactly one entry is added per property, null included. This keeps sortedProperties
			// the same length as properties, 26 entries, so the fixed indexes 0 to 25 below stay
			// valid.
			foreach (var p in properties)
			{
				// The inherit argument is false, so only attributes declared directly on this
				// property are seen, not those on an overridden base property. If a name in the
				// array does not exist on the QC type, GetProperty returns null and this call
				// throws NullReferenceException.
				var attributes = p.GetCustomAttributes(typeof(UnitCharacteristicsAttribute), false).Cast<UnitCharacteristicsAttribute>().ToArray();
				// Where is lazy. Count() and SingleOrDefault() below each run the filter again
				// over the same small array, so IsSelectedUnit is evaluated only inside
				// SingleOrDefault.
				var settingAttributes = attributes.Where(HasSettingName);

				UnitCharacteristicsAttribute unitCharacteristicsAttribute;
				// A property can carry one attribute per possible unit, each tied to a setting.
				// Only when at least one attribute is tied to a setting is the choice made by the
				// currently configured unit.
				if (settingAttributes.Count() > 0)
					unitCharacteristicsAttribute = settingAttributes.SingleOrDefault(IsSelectedUnit);
				else
					unitCharacteristicsAttribute = attributes[0];

				// The list holds the chosen attributes, not PropertyInfo objects, in the same
				// order as the array. Nothing is sorted. The order comes entirely from how the
				// array is written.
				sortedProperties.Add(unitCharacteristicsAttribute);
			}

            #region Property values

            // Every index here must match the position of the same parameter in the properties
            // array above. For example, WBC is the fourteenth entry, so WBCTarget, WBCDelta,
            // WBCPrecision and WBCUnit all read sortedProperties[13]. Adding, removing or
            // reordering a parameter means changing the array and all three regions together.
            // Otherwise a parameter silently gets another parameter's unit and precision, and
            // nothing throws.
            RBCTarget = GetPropertyValue(sortedProperties[0], qc, qc.GetType().GetProperty("RBCTarget"));
            // The delta is read with the target's attribute, not its own. The allowed deviation is
            // therefore expressed in the same unit as the target. Any Delta property's own
            // UnitCharacteristicsAttribute is never consulted.
            RBCDelta = GetPropertyValue(sortedProperties[0], qc, qc.GetType().GetProperty("RBCDelta"));
            HGBTarget = GetPropertyValue(sortedProperties[1], qc, qc.GetType().GetProperty("HGBTarget"));
            HGBDelta = GetPropertyValue(sortedProperties[1], qc, qc.GetType().GetProperty("HGBDelta"));
            MCVTarget = GetPropertyValue(sortedProperties[2], qc, qc.GetType().GetProperty("MCVTarget"));
            MCVDelta = GetPropertyValue(sortedProperties[2], qc, qc.GetType().GetProperty("MCVDelta"));
            HCTTarget = GetPropertyValue(sortedProperties[3], qc, qc.GetType().GetProperty("HCTTarget"));
            HCTDelta = GetPropertyValue(sortedProperties[3], qc, qc.GetType().GetProperty("HCTDelta"));
            MCHTarget = GetPropertyValue(sortedProperties[4], qc, qc.GetType().GetProperty("MCHTarget"));
            MCHDelta = GetPropertyValue(sortedProperties[4], qc, qc.GetType().GetProperty("MCHDelta"));
            MCHCTarget = GetPropertyValue(sortedProperties[5], qc, qc.GetType().GetProperty("MCHCTarget"));
            MCHCDelta = GetPropertyValue(sortedProperties[5], qc, qc.GetType().GetProperty("MCHCDelta"));
            RDWsdTarget = GetPropertyValue(sortedProperties[6], qc, qc.GetType().GetProperty("RDWsdTarget"));
            RDWsdDelta = GetPropertyValue(sortedProperties[6], qc, qc.GetType().GetProperty("RDWsdDelta"));
            RDWcvTarget = GetPropertyValue(sortedProperties[7], qc, qc.GetType().GetProperty("RDWcvTarget"));
            RDWcvDelta = GetPropertyValue(sortedProperties[7], qc, qc.GetType().GetProperty("RDWcvDelta"));
            PLTTarget = GetPropertyValue(sortedProperties[8], qc, qc.GetType().GetProperty("PLTTarget"));
            PLTDelta = GetPropertyValue(sortedProperties[8], qc, qc.GetType().GetProperty("PLTDelta"));
            MPVTarget = GetPropertyValue(sortedProperties[9], qc, qc.GetType().GetProperty("MPVTarget"));
            MPVDelta = GetPropertyValue(sortedProperties[9], qc, qc.GetType().GetProperty("MPVDelta"));
            PCTTarget = GetPropertyValue(sortedProperties[10], qc, qc.GetType().GetProperty("PCTTarget"));
            PCTDelta = GetPropertyValue(sortedProperties[10], qc, qc.GetType().GetProperty("PCTDelta"));
            PDWsdTarget = GetPropertyValue(sortedProperties[11], qc, qc.GetType().GetProperty("PDWsdTarget"));
            PDWsdDelta = GetPropertyValue(sortedProperties[11], qc, qc.GetType().GetProperty("PDWsdDelta"));
            PDWcvTarget = GetPropertyValue(sortedProperties[12], qc, qc.GetType().GetProperty("PDWcvTarget"));
            PDWcvDelta = GetPropertyValue(sortedProperties[12], qc, qc.GetType().GetProperty("PDWcvDelta"));
            WBCTarget = GetPropertyValue(sortedProperties[13], qc, qc.GetType().GetProperty("WBCTarget"));
            WBCDelta = GetPropertyValue(sortedProperties[13], qc, qc.GetType().GetProperty("WBCDelta"));
            LYMTarget = GetPropertyValue(sortedProperties[14], qc, qc.GetType().GetProperty("LYMTarget"));
            LYMDelta = GetPropertyValue(sortedProperties[14], qc, qc.GetType().GetProperty("LYMDelta"));
            LYMPTarget = GetPropertyValue(sortedProperties[15], qc, qc.GetType().GetProperty("LYMPTarget"));
            LYMPDelta = GetPropertyValue(sortedProperties[15], qc, qc.GetType().GetProperty("LYMPDelta"));
            MONTarget = GetPropertyValue(sortedProperties[16], qc, qc.GetType().GetProperty("MONTarget"));
            MONDelta = GetPropertyValue(sortedProperties[16], qc, qc.GetType().GetProperty("MONDelta"));
            MONPTarget = GetPropertyValue(sortedProperties[17], qc, qc.GetType().GetProperty("MONPTarget"));
            MONPDelta = GetPropertyValue(sortedProperties[17], qc, qc.GetType().GetProperty("MONPDelta"));
            NEUTarget = GetPropertyValue(sortedProperties[18], qc, qc.GetType().GetProperty("NEUTarget"));
            NEUDelta = GetPropertyValue(sortedProperties[18], qc, qc.GetType().GetProperty("NEUDelta"));
            NEUPTarget = GetPropertyValue(sortedProperties[19], qc, qc.GetType().GetProperty("NEUPTarget"));
            NEUPDelta = GetPropertyValue(sortedProperties[19], qc, qc.GetType().GetProperty("NEUPDelta"));
            EOSTarget = GetPropertyValue(sortedProperties[20], qc, qc.GetType().GetProperty("EOSTarget"));
            EOSDelta = GetPropertyValue(sortedProperties[20], qc, qc.GetType().GetProperty("EOSDelta"));
            EOSPTarget = GetPropertyValue(sortedProperties[21], qc, qc.GetType().GetProperty("EOSPTarget"));
            EOSPDelta = GetPropertyValue(sortedProperties[21], qc, qc.GetType().GetProperty("EOSPDelta"));
            BASTarget = GetPropertyValue(sortedProperties[22], qc, qc.GetType().GetProperty("BASTarget"));
            BASDelta = GetPropertyValue(sortedProperties[22], qc, qc.GetType().GetProperty("BASDelta"));
            BASPTarget = GetPropertyValue(sortedProperties[23], qc, qc.GetType().GetProperty("BASPTarget"));
            BASPDelta = GetPropertyValue(sortedProperties[23], qc, qc.GetType().GetProperty("BASPDelta"));
            PLCRTarget = GetPropertyValue(sortedProperties[24], qc, qc.GetType().GetProperty("PLCRTarget"));
            PLCRDelta = GetPropertyValue(sortedProperties[24], qc, qc.GetType().GetProperty("PLCRDelta"));
            PLCCTarget = GetPropertyValue(sortedProperties[25], qc, qc.GetType().GetProperty("PLCCTarget"));
            PLCCDelta = GetPropertyValue(sortedProperties[25], qc, qc.GetType().GetProperty("PLCCDelta"));


            #endregion

            #region Precisions
            // Precision comes from the same attribute as the value. It therefore reflects the unit
            // selected in the settings, or the single fixed attribute when the parameter has no
            // unit setting.
            RBCPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[0], UnitCharacteristicsTypes.Precision);
            HGBPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[1], UnitCharacteristicsTypes.Precision);
            MCVPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[2], UnitCharacteristicsTypes.Precision);
            HCTPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[3], UnitCharacteristicsTypes.Precision);
            MCHPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[4], UnitCharacteristicsTypes.Precision);
            MCHCPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[5], UnitCharacteristicsTypes.Precision);
            RDWsdPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[6], UnitCharacteristicsTypes.Precision);
            RDWcvPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[7], UnitCharacteristicsTypes.Precision);
            PLTPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[8], UnitCharacteristicsTypes.Precision);
            MPVPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[9], UnitCharacteristicsTypes.Precision);
            PCTPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[10], UnitCharacteristicsTypes.Precision);
            PDWsdPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[11], UnitCharacteristicsTypes.Precision);
            PDWcvPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[12], UnitCharacteristicsTypes.Precision);
            WBCPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[13], UnitCharacteristicsTypes.Precision);
            LYMPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[14], UnitCharacteristicsTypes.Precision);
            LYMPPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[15], UnitCharacteristicsTypes.Precision);
            MONPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[16], UnitCharacteristicsTypes.Precision);
            MONPPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[17], UnitCharacteristicsTypes.Precision);
            NEUPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[18], UnitCharacteristicsTypes.Precision);
            NEUPPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[19], UnitCharacteristicsTypes.Precision);
            EOSPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[20], UnitCharacteristicsTypes.Precision);
            EOSPPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[21], UnitCharacteristicsTypes.Precision);
            BASPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[22], UnitCharacteristicsTypes.Precision);
            BASPPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[23], UnitCharacteristicsTypes.Precision);
            PLCRPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[24], UnitCharacteristicsTypes.Precision);
            PLCCPrecision = DBView.GetUnitCharacteristicsOfProperty(sortedProperties[25], UnitCharacteristicsTypes.Precision);
            #endregion

            #region Units
            // The unit label is taken from the chosen attribute, so the label, the precision and
            // the values of a parameter always describe the same unit.
            RBCUnit = DBView.GetUnitTranslated(sortedProperties[0]);
            HGBUnit = DBView.GetUnitTranslated(sortedProperties[1]);
            MCVUnit = DBView.GetUnitTranslated(sortedProperties[2]);
            HCTUnit = DBView.GetUnitTranslated(sortedProperties[3]);
            MCHUnit = DBView.GetUnitTranslated(sortedProperties[4]);
            MCHCUnit = DBView.GetUnitTranslated(sortedProperties[5]);
            RDWsdUnit = DBView.GetUnitTranslated(sortedProperties[6]);
            RDWcvUnit = DBView.GetUnitTranslated(sortedProperties[7]);
            PLTUnit = DBView.GetUnitTranslated(sortedProperties[8]);
            MPVUnit = DBView.GetUnitTranslated(sortedProperties[9]);
            PCTUnit = DBView.GetUnitTranslated(sortedProperties[10]);
            PDWsdUnit = DBView.GetUnitTranslated(sortedProperties[11]);
            PDWcvUnit = DBView.GetUnitTranslated(sortedProperties[12]);
            WBCUnit = DBView.GetUnitTranslated(sortedProperties[13]);
            LYMUnit = DBView.GetUnitTranslated(sortedProperties[14]);
            LYMPUnit = DBView.GetUnitTranslated(sortedProperties[15]);
            MONUnit = DBView.GetUnitTranslated(sortedProperties[16]);
            MONPUnit = DBView.GetUnitTranslated(sortedProperties[17]);
            NEUUnit = DBView.GetUnitTranslated(sortedProperties[18]);
            NEUPUnit = DBView.GetUnitTranslated(sortedProperties[19]);
            EOSUnit = DBView.GetUnitTranslated(sortedProperties[20]);
            EOSPUnit = DBView.GetUnitTranslated(sortedProperties[21]);
            BASUnit = DBView.GetUnitTranslated(sortedProperties[22]);
            BASPUnit = DBView.GetUnitTranslated(sortedProperties[23]);
            PLCRUnit = DBView.GetUnitTranslated(sortedProperties[24]);
            PLCCUnit = DBView.GetUnitTranslated(sortedProperties[25]);
            #endregion
		}

        /// <summary>
        /// Each member is an XML attribute of type string, not an element. Values are emitted as
        /// attributes on one node, and anything that is not a string has to be converted before it
        /// is assigned.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        [XmlAttribute(typeof(string))]
        public string FactoryID
        {
            get { return _FactoryID; }
            set { _FactoryID = value; }
        }
        [XmlAttribute(typeof(string))]
        public string Date
        {
            get { return _Date; }
            set { _Date = value; }
        }
        
        [XmlAttribute(typeof(string))]
        public string ExpirationDate
        {
            get { return _ExpirationDate; }
            set { _ExpirationDate = value; }
        }

        /// <summary>
        /// Target and Delta pairs follow one pattern for all 26 parameters. The Delta holds the
        /// allowed deviation around the Target, in the same unit.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string RBCTarget
        {
            get { return _RBCTarget; }
            set { _RBCTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string RBCDelta
        {
            get { return _RBCDelta; }
            set { _RBCDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string HGBTarget
        {
            get { return _HGBTarget; }
            set { _HGBTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string HGBDelta
        {
            get { return _HGBDelta; }
            set { _HGBDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MCVTarget
        {
            get { return _MCVTarget; }
            set { _MCVTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MCVDelta
        {
            get { return _MCVDelta; }
            set { _MCVDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string HCTTarget
        {
            get { return _HCTTarget; }
            set { _HCTTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string HCTDelta
        {
            get { return _HCTDelta; }
            set { _HCTDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MCHTarget
        {
            get { return _MCHTarget; }
            set { _MCHTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MCHDelta
        {
            get { return _MCHDelta; }
            set { _MCHDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MCHCTarget
        {
            get { return _MCHCTarget; }
            set { _MCHCTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MCHCDelta
        {
            get { return _MCHCDelta; }
            set { _MCHCDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string RDWsdTarget
        {
            get { return _RDWsdTarget; }
            set { _RDWsdTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string RDWsdDelta
        {
            get { return _RDWsdDelta; }
            set { _RDWsdDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string RDWcvTarget
        {
            get { return _RDWcvTarget; }
            set { _RDWcvTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string RDWcvDelta
        {
            get { return _RDWcvDelta; }
            set { _RDWcvDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PLTTarget
        {
            get { return _PLTTarget; }
            set { _PLTTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PLTDelta
        {
            get { return _PLTDelta; }
            set { _PLTDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MPVTarget
        {
            get { return _MPVTarget; }
            set { _MPVTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MPVDelta
        {
            get { return _MPVDelta; }
            set { _MPVDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PCTTarget
        {
            get { return _PCTTarget; }
            set { _PCTTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PCTDelta
        {
            get { return _PCTDelta; }
            set { _PCTDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PDWsdTarget
        {
            get { return _PDWsdTarget; }
            set { _PDWsdTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PDWsdDelta
        {
            get { return _PDWsdDelta; }
            set { _PDWsdDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PDWcvTarget
        {
            get { return _PDWcvTarget; }
            set { _PDWcvTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PDWcvDelta
        {
            get { return _PDWcvDelta; }
            set { _PDWcvDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string WBCTarget
        {
            get { return _WBCTarget; }
            set { _WBCTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string WBCDelta
        {
            get { return _WBCDelta; }
            set { _WBCDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string LYMTarget
        {
            get { return _LYMTarget; }
            set { _LYMTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string LYMDelta
        {
            get { return _LYMDelta; }
            set { _LYMDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string LYMPTarget
        {
            get { return _LYMPTarget; }
            set { _LYMPTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string LYMPDelta
        {
            get { return _LYMPDelta; }
            set { _LYMPDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MONTarget
        {
            get { return _MONTarget; }
            set { _MONTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MONDelta
        {
            get { return _MONDelta; }
            set { _MONDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MONPTarget
        {
            get { return _MONPTarget; }
            set { _MONPTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MONPDelta
        {
            get { return _MONPDelta; }
            set { _MONPDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string NEUTarget
        {
            get { return _NEUTarget; }
            set { _NEUTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string NEUDelta
        {
            get { return _NEUDelta; }
            set { _NEUDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string NEUPTarget
        {
            get { return _NEUPTarget; }
            set { _NEUPTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string NEUPDelta
        {
            get { return _NEUPDelta; }
            set { _NEUPDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string EOSTarget
        {
            get { return _EOSTarget; }
            set { _EOSTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string EOSDelta
        {
            get { return _EOSDelta; }
            set { _EOSDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string EOSPTarget
        {
            get { return _EOSPTarget; }
            set { _EOSPTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string EOSPDelta
        {
            get { return _EOSPDelta; }
            set { _EOSPDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string BASTarget
        {
            get { return _BASTarget; }
            set { _BASTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string BASDelta
        {
            get { return _BASDelta; }
            set { _BASDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string BASPTarget
        {
            get { return _BASPTarget; }
            set { _BASPTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string BASPDelta
        {
            get { return _BASPDelta; }
            set { _BASPDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PLCRTarget
        {
            get { return _PLCRTarget; }
            set { _PLCRTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PLCRDelta
        {
            get { return _PLCRDelta; }
            set { _PLCRDelta = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PLCCTarget
        {
            get { return _PLCCTarget; }
            set { _PLCCTarget = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PLCCDelta
        {
            get { return _PLCCDelta; }
            set { _PLCCDelta = value; }
        }

        /// <summary>
        /// The Precision members hold the display precision as text, read from the unit attribute
        /// through DBView.GetUnitCharacteristicsOfProperty.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string RBCPrecision
        {
            get { return _RBCPrecision; }
            set { _RBCPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string HGBPrecision
        {
            get { return _HGBPrecision; }
            set { _HGBPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MCVPrecision
        {
            get { return _MCVPrecision; }
            set { _MCVPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string HCTPrecision
        {
            get { return _HCTPrecision; }
            set { _HCTPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MCHPrecision
        {
            get { return _MCHPrecision; }
            set { _MCHPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MCHCPrecision
        {
            get { return _MCHCPrecision; }
            set { _MCHCPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string RDWsdPrecision
        {
            get { return _RDWsdPrecision; }
            set { _RDWsdPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string RDWcvPrecision
        {
            get { return _RDWcvPrecision; }
            set { _RDWcvPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PLTPrecision
        {
            get { return _PLTPrecision; }
            set { _PLTPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MPVPrecision
        {
            get { return _MPVPrecision; }
            set { _MPVPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PCTPrecision
        {
            get { return _PCTPrecision; }
            set { _PCTPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PDWsdPrecision
        {
            get { return _PDWsdPrecision; }
            set { _PDWsdPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PDWcvPrecision
        {
            get { return _PDWcvPrecision; }
            set { _PDWcvPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string WBCPrecision
        {
            get { return _WBCPrecision; }
            set { _WBCPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string LYMPrecision
        {
            get { return _LYMPrecision; }
            set { _LYMPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string LYMPPrecision
        {
            get { return _LYMPPrecision; }
            set { _LYMPPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MONPrecision
        {
            get { return _MONPrecision; }
            set { _MONPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MONPPrecision
        {
            get { return _MONPPrecision; }
            set { _MONPPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string NEUPrecision
        {
            get { return _NEUPrecision; }
            set { _NEUPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string NEUPPrecision
        {
            get { return _NEUPPrecision; }
            set { _NEUPPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string EOSPrecision
        {
            get { return _EOSPrecision; }
            set { _EOSPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string EOSPPrecision
        {
            get { return _EOSPPrecision; }
            set { _EOSPPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string BASPrecision
        {
            get { return _BASPrecision; }
            set { _BASPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string BASPPrecision
        {
            get { return _BASPPrecision; }
            set { _BASPPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PLCRPrecision
        {
            get { return _PLCRPrecision; }
            set { _PLCRPrecision = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PLCCPrecision
        {
            get { return _PLCCPrecision; }
            set { _PLCCPrecision = value; }
        }

        /// <summary>
        /// The Unit members hold the translated unit label that goes with the Target and Delta of
        /// the same parameter.
        /// </summary>
        [XmlAttribute(typeof(string))]
        public string RBCUnit
        {
            get { return _RBCUnit; }
            set { _RBCUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string HGBUnit
        {
            get { return _HGBUnit; }
            set { _HGBUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MCVUnit
        {
            get { return _MCVUnit; }
            set { _MCVUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string HCTUnit
        {
            get { return _HCTUnit; }
            set { _HCTUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MCHUnit
        {
            get { return _MCHUnit; }
            set { _MCHUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MCHCUnit
        {
            get { return _MCHCUnit; }
            set { _MCHCUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string RDWsdUnit
        {
            get { return _RDWsdUnit; }
            set { _RDWsdUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string RDWcvUnit
        {
            get { return _RDWcvUnit; }
            set { _RDWcvUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PLTUnit
        {
            get { return _PLTUnit; }
            set { _PLTUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MPVUnit
        {
            get { return _MPVUnit; }
            set { _MPVUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PCTUnit
        {
            get { return _PCTUnit; }
            set { _PCTUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PDWsdUnit
        {
            get { return _PDWsdUnit; }
            set { _PDWsdUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PDWcvUnit
        {
            get { return _PDWcvUnit; }
            set { _PDWcvUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string WBCUnit
        {
            get { return _WBCUnit; }
            set { _WBCUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string LYMUnit
        {
            get { return _LYMUnit; }
            set { _LYMUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string LYMPUnit
        {
            get { return _LYMPUnit; }
            set { _LYMPUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MONUnit
        {
            get { return _MONUnit; }
            set { _MONUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string MONPUnit
        {
            get { return _MONPUnit; }
            set { _MONPUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string NEUUnit
        {
            get { return _NEUUnit; }
            set { _NEUUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string NEUPUnit
        {
            get { return _NEUPUnit; }
            set { _NEUPUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string EOSUnit
        {
            get { return _EOSUnit; }
            set { _EOSUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string EOSPUnit
        {
            get { return _EOSPUnit; }
            set { _EOSPUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string BASUnit
        {
            get { return _BASUnit; }
            set { _BASUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string BASPUnit
        {
            get { return _BASPUnit; }
            set { _BASPUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PLCRUnit
        {
            get { return _PLCRUnit; }
            set { _PLCRUnit = value; }
        }

        [XmlAttribute(typeof(string))]
        public string PLCCUnit
        {
            get { return _PLCCUnit; }
            set { _PLCCUnit = value; }
        }

        /// <summary>
        /// Serialization goes through the generic helper typed as QCTargetView, so the members of
        /// this derived type are written, not only those declared on DBView.
        /// </summary>
        public override void WriteXml(XmlWriter writer)
        {
            Serialization<QCTargetView>.Write(writer, this);
        }

        /// <summary>
        /// An attribute whose SettingName is None has a fixed unit and takes no part in choosing by
        /// setting.
        /// </summary>
        private static bool HasSettingName(UnitCharacteristicsAttribute attribute)
        {
            return attribute.SettingName != SettingNames.None;
        }

        /// <summary>
        /// True when this attribute's unit is the one currently stored under its setting name.
        /// Settings.Instance is looked up on every call.
        /// </summary>
        private static bool IsSelectedUnit(UnitCharacteristicsAttribute attribute)
        {
            // The setting's stored text is parsed case-insensitively into a Units value. Text that
            // names no Units member throws ArgumentException from inside the LINQ query in the
            // constructor. The settings are read once, while the view is built, so a later change
            // of unit in the settings does not alter a view that already exists.
            return attribute.Unit == (Units)Enum.Parse(typeof(Units), Settings.Instance[attribute.SettingName].Value, true);
        }
        /// <summary>
        /// The backing fields are plain strings with no validation. A field stays null if the
        /// constructor assigned it null.
        /// </summary>
        private string _ID;
        private string _FactoryID;
        private string _Date;
        private string _ExpirationDate;
        private string _RBCTarget;
        private string _RBCDelta;
        private string _HGBTarget;
        private string _HGBDelta;
        private string _MCVTarget;
        private string _MCVDelta;
        private string _HCTTarget;
        private string _HCTDelta;
        private string _MCHTarget;
        private string _MCHDelta;
        private string _MCHCTarget;
        private string _MCHCDelta;
        private string _RDWsdTarget;
        private string _RDWsdDelta;
        private string _RDWcvTarget;
        private string _RDWcvDelta;
        private string _PLTTarget;
        private string _PLTDelta;
        private string _MPVTarget;
        private string _MPVDelta;
        private string _PCTTarget;
        private string _PCTDelta;
        private string _PDWsdTarget;
        private string _PDWsdDelta;
        private string _PDWcvTarget;
        private string _PDWcvDelta;
        private string _WBCTarget;
        private string _WBCDelta;
        private string _LYMTarget;
        private string _LYMDelta;
        private string _LYMPTarget;
        private string _LYMPDelta;
        private string _MONTarget;
        private string _MONDelta;
        private string _MONPTarget;
        private string _MONPDelta;
        private string _NEUTarget;
        private string _NEUDelta;
        private string _NEUPTarget;
        private string _NEUPDelta;
        private string _EOSTarget;
        private string _EOSDelta;
        private string _EOSPTarget;
        private string _EOSPDelta;
        private string _BASTarget;
        private string _BASDelta;
        private string _BASPTarget;
        private string _BASPDelta;
        private string _PLCRTarget;
        private string _PLCRDelta;
        private string _PLCCTarget;
        private string _PLCCDelta;
        private string _RBCPrecision;
        private string _HGBPrecision;
        private string _MCVPrecision;
        private string _HCTPrecision;
        private string _MCHPrecision;
        private string _MCHCPrecision;
        private string _RDWsdPrecision;
        private string _RDWcvPrecision;
        private string _PLTPrecision;
        private string _MPVPrecision;
        private string _PCTPrecision;
        private string _PDWsdPrecision;
        private string _PDWcvPrecision;
        private string _WBCPrecision;
        private string _LYMPrecision;
        private string _LYMPPrecision;
        private string _MONPrecision;
        private string _MONPPrecision;
        private string _NEUPrecision;
        private string _NEUPPrecision;
        private string _EOSPrecision;
        private string _EOSPPrecision;
        private string _BASPrecision;
        private string _BASPPrecision;
        private string _PLCRPrecision;
        private string _PLCCPrecision;
        private string _RBCUnit;
        private string _HGBUnit;
        private string _MCVUnit;
        private string _HCTUnit;
        private string _MCHUnit;
        private string _MCHCUnit;
        private string _RDWsdUnit;
        private string _RDWcvUnit;
        private string _PLTUnit;
        private string _MPVUnit;
        private string _PCTUnit;
        private string _PDWsdUnit;
        private string _PDWcvUnit;
        private string _WBCUnit;
        private string _LYMUnit;
        private string _LYMPUnit;
        private string _MONUnit;
        private string _MONPUnit;
        private string _NEUUnit;
        private string _NEUPUnit;
        private string _EOSUnit;
        private string _EOSPUnit;
        private string _BASUnit;
        private string _BASPUnit;
        private string _PLCRUnit;
        private string _PLCCUnit;
    }
}
