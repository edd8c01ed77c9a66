using System;
using Braneza.Hermes.HL7.Field;

namespace Braneza.Hermes.HL7.Fields
{
    /// <summary>
    /// HL7 data type TS (time stamp). Components: 1 time (DTM), 2 degree of precision; only the
    /// first is typed here.
    /// </summary>
    public sealed class TS : Composite
    {
        private static readonly Func<IDataType>[] Layout =
        {
            () => new DTM()
        };

        /// <summary>
        /// A time stamp of the given time.
        /// </summary>
        public TS(DTM time)
            : base(Layout)
        {
            parts.Set(1, time);
        }

        /// <summary>
        /// TS.1, the time.
        /// </summary>
        public DTM Time
        {
            get { return parts.Get<DTM>(1); }
        }
    }
}
