/*
 * Holds, as metadata on a field or property, how that value is measured and shown: which unit
 * applies, how values scale and round, and what ranges apply to calibration and display. The
 * attribute only stores these settings, so other code has to read them through reflection to act
 * on them.
 */
using System;

namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// Because AllowMultiple is true, one field or property can carry several instances, each with
    /// its own unit and Priority.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = true)]
    public class UnitCharacteristicsAttribute : Attribute
    {
        /// <summary>
        /// The constructor takes no arguments, so each setting is given as a named argument where
        /// the attribute is used, and any setting left out stays zero or the enum's zero value.
        /// </summary>
        public UnitCharacteristicsAttribute()
            : base()
        {
        }

        private int _priority;
        public int Priority
        {
            get { return this._priority; }
            set { this._priority = value; }
        }
        
        private Units _unit;
        public Units Unit
        {
            get { return this._unit; }
            set { this._unit = value; }
        }

        private double _change;
        public double ChangeRatio
        {
            get { return this._change; }
            set { this._change = value; }
        }

        private int _precision;
        public int Precision
        {
            get { return this._precision; }
            set { this._precision = value; }
        }

        private double _llow;
        public double LinearityLow
        {
            get { return this._llow; }
            set { this._llow = value; }
        }

        private double _lhigh;
        public double LinearityHigh
        {
            get { return this._lhigh; }
            set { this._lhigh = value; }
        }

        private SettingNames _settingname;
        public SettingNames SettingName
        {
            get { return this._settingname; }
            set { this._settingname = value; }
        }

        /// <summary>
        /// Calibration and display ranges are separate Min and Max pairs, and each is stored as
        /// given with no check that Min is not above Max.
        /// </summary>
        private double _Calmin;
        public double CalibrationMin
        {
            get { return this._Calmin; }
            set { this._Calmin = value; }
        }


        private double _Calmax;
        public double CalibrationMax
        {
            get { return this._Calmax; }
            set { this._Calmax = value; }
        }

        private double _Dismin;
        public double DisplayMin
        {
            get { return this._Dismin; }
            set { this._Dismin = value; }
        }


        private double _Dismax;
        public double DisplayMax
        {
            get { return this._Dismax; }
            set { this._Dismax = value; }
        }

        private UnitCharacteristicTypes _type;
        public UnitCharacteristicTypes Type
        {
            get { return this._type; }
            set { this._type = value; }
        }

        private int _QRCodePrecision;
        public int QRCodePrecision
        {
            get { return this._QRCodePrecision; }
            set { this._QRCodePrecision = value; }
        }
    }
}
