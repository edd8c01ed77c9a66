using System;
using System.Globalization;

namespace Braneza.Hermes.HL7.Field
{
    /// <summary>
    /// HL7 data type DTM (date/time): YYYY[MM[DD[HH[MM[SS]]]]], written here to the second.
    /// </summary>
    public sealed class DTM : Primitive
    {
        /// <summary>
        /// The format of a written date/time: year to second, no time zone.
        /// </summary>
        private const string Format = "yyyyMMddHHmmss";

        /// <summary>
        /// The given local time, to the second.
        /// </summary>
        public DTM(DateTime time)
            : base(time.ToString(Format, CultureInfo.InvariantCulture))
        {
        }

        /// <summary>
        /// An empty value, to be read from a message.
        /// </summary>
        internal DTM()
            : base(null)
        {
        }
    }
}
