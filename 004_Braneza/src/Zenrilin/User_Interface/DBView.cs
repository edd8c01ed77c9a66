using System;
using System.Reflection;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.MainPanels;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// Base of the views built from database entities (outcomes, QC records, logs, reagents). It
    /// holds the shared IXmlSerializable members and the helpers that turn a stored value into
    /// display text with the unit, ratio and precision of a UnitCharacteristicsAttribute.
    /// </summary>
    public abstract class DBView : IXmlSerializable
    {
        /// <summary>
        /// The characteristic of a unit that GetUnitCharacteristicsOfProperty returns as text.
        /// Only Precision is carried by UnitCharacteristicsAttribute in this version; the other
        /// members are named by callers from other variants of the program.
        /// </summary>
        public enum UnitCharacteristicsTypes
        {
            Precision,
            FE,
            BE,
            DisplayedCatalaseRounding,
            DisplayedChlorophyllARounding,
            DisplayedChlorophyllBRounding,
            DisplayedCurrentRounding,
            DisplayedIBARRounding,
            DisplayedP680Rounding,
            DisplayedTransmissionRounding
        }

        #region Unit helpers

        /// <summary>
        /// The characteristic of the unit currently chosen for the property (MainPage.UpdatePath).
        /// </summary>
        public static string GetUnitCharacteristicsOfProperty(PropertyInfo property, UnitCharacteristicsTypes type)
        {
            return GetUnitCharacteristicsOfProperty(MainPage.UpdatePath(property), type);
        }

        /// <summary>
        /// The characteristic of the given unit as text, for example "2" for Precision = 2.
        /// </summary>
        public static string GetUnitCharacteristicsOfProperty(UnitCharacteristicsAttribute unitCharacteristics, UnitCharacteristicsTypes type)
        {
            switch (type)
            {
                case UnitCharacteristicsTypes.Precision:
                    return unitCharacteristics.Precision.ToString();
                default:
                    // UnitCharacteristicsAttribute has no field for the other characteristics.
                    throw new NotSupportedException(type.ToString());
            }
        }

        /// <summary>
        /// The translated name of the unit, for example the text of Strings.GpL for Units.GpL.
        /// </summary>
        public static string GetUnitTranslated(UnitCharacteristicsAttribute unitCharacteristics)
        {
            return unitCharacteristics.Unit.GetTranslateAttribute().Translate();
        }

        /// <summary>
        /// The stored value of the property multiplied by the unit's ChangeRatio and written with
        /// the unit's Precision. Example: HGB 145 g/L shown in g/dL (ratio 0.1, precision 1) gives
        /// "14.5".
        /// </summary>
        protected static string GetPropertyValue(UnitCharacteristicsAttribute unitCharacteristics, object o, PropertyInfo property)
        {
            return FormatValue(unitCharacteristics, Convert.ToDouble(property.GetValue(o, null)));
        }

        /// <summary>
        /// The lower bound mean - SD of a QC value, in the unit's ratio and precision.
        /// isCaution is passed by every caller as false; no other use of it is shown.
        /// </summary>
        protected static string GetPropertyValueOfSubstraction(UnitCharacteristicsAttribute unitCharacteristics, object o, PropertyInfo mean, PropertyInfo sd, bool isCaution)
        {
            return FormatValue(unitCharacteristics, Convert.ToDouble(mean.GetValue(o, null)) - Convert.ToDouble(sd.GetValue(o, null)));
        }

        /// <summary>
        /// The upper bound mean + SD of a QC value, in the unit's ratio and precision.
        /// </summary>
        protected static string GetPropertyValueOfAddition(UnitCharacteristicsAttribute unitCharacteristics, object o, PropertyInfo mean, PropertyInfo sd, bool isCaution)
        {
            return FormatValue(unitCharacteristics, Convert.ToDouble(mean.GetValue(o, null)) + Convert.ToDouble(sd.GetValue(o, null)));
        }

        /// <summary>
        /// Stored values are kept in the default unit; entered ones are divided by ChangeRatio
        /// (QCCalibration.QCImport), so shown ones are multiplied by it.
        /// </summary>
        protected static string FormatValue(UnitCharacteristicsAttribute unitCharacteristics, double value)
        {
            return (value * unitCharacteristics.ChangeRatio).ToString("F" + unitCharacteristics.Precision);
        }

        #endregion

        #region IXmlSerializable members

        public virtual XmlSchema GetSchema()
        {
            return null;
        }

        /// <summary>
        /// Reading is not supported; the views only travel outward to the display.
        /// </summary>
        public virtual void ReadXml(XmlReader reader)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Each view writes itself through Serialization of its own type.
        /// </summary>
        public abstract void WriteXml(XmlWriter writer);

        #endregion
    }
}
