using System;
using Braneza.Hermes.HL7.Field;
using Braneza.Hermes.HL7.Fields;

namespace Braneza.Hermes.HL7.Segments
{
    /// <summary>
    /// The OBX segment (observation/result). Fields (HL7 v2.5) up to the last one typed here:
    /// 1 set ID, 2 value type, 3 observation identifier, 4 observation sub-ID, 5 observation
    /// value, 6 units, 7 references range, 8 abnormal flags, 9 probability, 10 nature of abnormal
    /// test, 11 observation result status. Fields 3, 5, 6, 7 and 11 are typed.
    /// </summary>
    public sealed class OBX : ISegment
    {
        private const string SegmentId = "OBX";

        private static readonly Func<IDataType>[] Layout =
        {
            null, null, () => new CE(), null, () => new VARIES(null), () => new CE(), () => new ST(null),
            null, null, null, () => new ID(null)
        };

        private readonly Parts fields = new Parts(Layout);

        /// <summary>
        /// An observation given by the two fields the standard requires: what was observed
        /// (OBX-3) and the result status (OBX-11, HL7 table 0085, such as F final).
        /// </summary>
        public OBX(CE observationIdentifier, ID observationResultStatus)
        {
            fields.Set(3, observationIdentifier);
            fields.Set(11, observationResultStatus);
        }

        /// <summary>
        /// OBX-5, the observed value.
        /// </summary>
        public VARIES ObservationValue
        {
            get { return fields.Get<VARIES>(5); }
            set { fields.Set(5, value); }
        }

        /// <summary>
        /// OBX-6, the units of the value.
        /// </summary>
        public CE Units
        {
            get { return fields.Get<CE>(6); }
            set { fields.Set(6, value); }
        }

        /// <summary>
        /// OBX-7, the reference range, for example "3.5-5.5".
        /// </summary>
        public ST ReferenceRange
        {
            get { return fields.Get<ST>(7); }
            set { fields.Set(7, value); }
        }

        /// <inheritdoc />
        public string ToString(char fieldSeparator, char componentSeparator, char subcomponentSeparator)
        {
            return SegmentCodec.Write(SegmentId, fields, fieldSeparator, componentSeparator, subcomponentSeparator);
        }
    }
}
