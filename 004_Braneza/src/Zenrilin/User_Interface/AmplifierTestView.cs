using Braneza.Hephaestus.Data;
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml;

namespace Braneza.Zenrilin.User_Interface
{
    /// <summary>
    /// Self-test results for two channels, each value stored as text with an optional below/above
    /// marker. Instances can only be written to XML, not read back.
    /// </summary>
    public class AmplifierTestView : IXmlSerializable
    {
        private string _Ch0Pulse;
        private string _Ch0Noise;
        private string _Ch0PulseNoise;
        private string _Ch0Peak;
        private string _Ch0Width;
        private string _Ch0Length;
        private string _Ch0V_min;
        private string _Ch0V_max;
        private string _Ch1Pulse;
        private string _Ch1Noise;
        private string _Ch1PulseNoise;
        private string _Ch1Peak;
        private string _Ch1Width;
        private string _Ch1Length;
        private string _Ch1V_min;
        private string _Ch1V_max;
        private string _Pressure;
        private byte[] _Ch0LogHisto;
        private byte[] _Ch1LogHisto;

        #region IXmlSerializable Members
        public System.Xml.Schema.XmlSchema GetSchema() { return null; }

        /// <summary>
        /// Reading is not supported, so any deserialization of this type throws.
        /// </summary>
        public void ReadXml(System.Xml.XmlReader reader) { throw new NotSupportedException(); }

        public void WriteXml(System.Xml.XmlWriter writer) {     Serialization<AmplifierTestView>.Write(writer, this); }
        #endregion

        private AmplifierTestView() { }

        /// <summary>
        /// Each reading is checked against its own lower and upper bound. Both channels use the
        /// same bounds.
        /// </summary>
        public AmplifierTestView(theFramework.Selftest5 st)
        {
            this.Ch0Pulse = UnregisterOptions(st.Channel0.Pulse, 0, 1);
            this.Ch0Noise = UnregisterOptions(st.Channel0.Noise, 0.5, 1);
            this.Ch0PulseNoise = UnregisterOptions(st.Channel0.PulseNoise, 1, 1.7);
            this.Ch0Peak = UnregisterOptions(st.Channel0.Peak, 300, 600);
            this.Ch0Width = UnregisterOptions(st.Channel0.Width, 2, 5);
            this.Ch0Length = UnregisterOptions(st.Channel0.Length, 0.5, 0.8);
            // 9999 acts as the upper bound here, so in practice only the lower bound of 3.3 flags
            // a voltage.
            this.Ch0V_min = UnregisterOptions(st.Channel0.VoltageMin, 3.3, 9999);
            this.Ch0V_max = UnregisterOptions(st.Channel0.VoltageMax, 3.3, 9999);
            // Copies the histogram so later changes to the self-test object's array do not alter
            // this view.
            this._Ch0LogHisto = (byte[])st.Channel0.LogHistogram.Clone();

            this.Ch1Pulse = UnregisterOptions(st.Channel1.Pulse, 0, 1);
            this.Ch1Noise = UnregisterOptions(st.Channel1.Noise, 0.5, 1);
            this.Ch1PulseNoise = UnregisterOptions(st.Channel1.PulseNoise, 1, 1.7);
            this.Ch1Peak = UnregisterOptions(st.Channel1.Peak, 300, 600);
            this.Ch1Width = UnregisterOptions(st.Channel1.Width, 2, 5);
            this.Ch1Length = UnregisterOptions(st.Channel1.Length, 0.5, 0.8);
            this.Ch1V_min = UnregisterOptions(st.Channel1.VoltageMin, 3.3, 9999);
            this.Ch1V_max = UnregisterOptions(st.Channel1.VoltageMax, 3.3, 9999);
            this._Ch1LogHisto = (byte[])st.Channel1.LogHistogram.Clone();

            // Pressure is stored without bounds, so it never carries a marker.
            this._Pressure = st.Pressure.ToString();
        }

        [XmlAttribute(typeof(string))]
        public string Ch0Pulse { get => _Ch0Pulse; set => _Ch0Pulse = value; }

        [XmlAttribute(typeof(string))]
        public string Ch0Noise { get => _Ch0Noise; set => _Ch0Noise = value; }

        [XmlAttribute(typeof(string))]
        public string Ch0PulseNoise { get => _Ch0PulseNoise; set => _Ch0PulseNoise = value; }

        [XmlAttribute(typeof(string))]
        public string Ch0Peak { get => _Ch0Peak; set => _Ch0Peak = value; }

        [XmlAttribute(typeof(string))]
        public string Ch0Width { get => _Ch0Width; set => _Ch0Width = value; }

        [XmlAttribute(typeof(string))]
        public string Ch0Length { get => _Ch0Length; set => _Ch0Length = value; }

        [XmlAttribute(typeof(string))]
        public string Ch0V_min { get => _Ch0V_min; set => _Ch0V_min = value; }

        [XmlAttribute(typeof(string))]
        public string Ch0V_max { get => _Ch0V_max; set => _Ch0V_max = value; }

        [XmlAttribute(typeof(string))]
        public string Ch1Pulse { get => _Ch1Pulse; set => _Ch1Pulse = value; }

        [XmlAttribute(typeof(string))]
        public string Ch1Noise { get => _Ch1Noise; set => _Ch1Noise = value; }

        [XmlAttribute(typeof(string))]
        public string Ch1PulseNoise { get => _Ch1PulseNoise; set => _Ch1PulseNoise = value; }

        [XmlAttribute(typeof(string))]
        public string Ch1Peak { get => _Ch1Peak; set => _Ch1Peak = value; }

        [XmlAttribute(typeof(string))]
        public string Ch1Width { get => _Ch1Width; set => _Ch1Width = value; }

        [XmlAttribute(typeof(string))]
        public string Ch1Length { get => _Ch1Length; set => _Ch1Length = value; }

        [XmlAttribute(typeof(string))]
        public string Ch1V_min { get => _Ch1V_min; set => _Ch1V_min = value; }

        [XmlAttribute(typeof(string))]
        public string Ch1V_max { get => _Ch1V_max; set => _Ch1V_max = value; }

        [XmlAttribute(typeof(string))]
        public string Pressure { get => _Pressure; set => _Pressure = value; }

        /// <summary>
        /// Byte arrays written as an XML attribute follow the serializer's byte[] handling.
        /// </summary>
        [XmlAttribute(typeof(byte[]))]
        public byte[] Ch0LogHisto { get => _Ch0LogHisto; set => _Ch0LogHisto = value; }

        [XmlAttribute(typeof(byte[]))]
        public byte[] Ch1LogHisto { get => _Ch1LogHisto; set => _Ch1LogHisto = value; }

        /// <summary>
        /// Summarises channel 0 only. Both voltage entries share the label "V", with the minimum
        /// first and the maximum second.
        /// </summary>
        public override string ToString()
        {
            return "Ch0 Pulse: " + Ch0Pulse
                + ", Noise: " + Ch0Noise
                + ", Pulse/Noise: " + Ch0PulseNoise
                + ", Peak: " + Ch0Peak
                + ", Width: " + Ch0Width
                + ", Length: " + Ch0Length
                + ", V: " + Ch0V_min
                + ", V: " + Ch0V_max;
        }

        /// <summary>
        /// Formats the value and appends "↓" when it is below target and "↑" when it is above
        /// limit. With target at or below limit, at most one marker is added. Example: 0.3 with
        /// (0.5, 1) gives "0.3↓", and 1.2 with (0, 1) gives "1.2↑". Bounds are exclusive, so 1 with
        /// (0, 1) gives "1".
        /// </summary>
        internal static string UnregisterOptions(double value, double target, double limit)
        {
            return (value).ToString() + (value < target ? "↓" : "") + (value > limit ? "↑" : "");
        }

        /// <summary>
        /// Returns true only when none of the listed channel 0 strings ends in one of the checked
        /// markers. A null property throws here, so all of them must have been set.
        /// </summary>
        internal bool FreeAspect()
        {
            return !(this.Ch0Pulse.EndsWith("↓") || this.Ch0Pulse.EndsWith("↑") ||
            this.Ch0Noise.EndsWith("↓") || this.Ch0Noise.EndsWith("↑") ||
            this.Ch0PulseNoise.EndsWith("↓") || this.Ch0PulseNoise.EndsWith("↑") ||
            this.Ch0Peak.EndsWith("↓") || this.Ch0Peak.EndsWith("↑") ||
            this.Ch0Width.EndsWith("↓") || this.Ch0Width.EndsWith("↑") ||
            this.Ch0Length.EndsWith("↓") || this.Ch0Length.EndsWith("↑") ||
            this.Ch0V_min.EndsWith("↓") || this.Ch0V_min.EndsWith("↑") ||
            this.Ch0V_max.EndsWith("↓") || this.Ch0V_max.EndsWith("↑"));
        }
    }
}
