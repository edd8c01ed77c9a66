using System;
using Braneza.Hermes.HL7.Field;
using Braneza.Hermes.HL7.Fields;

namespace Braneza.Hermes.HL7.Segments
{
    /// <summary>
    /// The OBR segment (observation request). Fields (HL7 v2.5) up to the last one typed here:
    /// 1 set ID, 2 placer order number, 3 filler order number, 4 universal service identifier,
    /// 5 priority, 6 requested date/time, 7 observation date/time, 8 observation end date/time,
    /// 9 collection volume, 10 collector identifier, 11 specimen action code, 12 danger code,
    /// 13 relevant clinical information. Fields 4, 6, 8, 9 and 13 are typed; the others are kept
    /// as written.
    /// </summary>
    public sealed class OBR : ISegment
    {
        private const string SegmentId = "OBR";

        private static readonly Func<IDataType>[] Layout =
        {
            null, null, null, () => new CE(), null, () => new TS(null), null, () => new TS(null),
            () => new CQ(null, null), null, null, null, () => new ST(null)
        };

        private readonly Parts fields = new Parts(Layout);

        /// <summary>
        /// A request for the given service (OBR-4).
        /// </summary>
        public OBR(CE universalServiceIdentifier)
        {
            fields.Set(4, universalServiceIdentifier);
        }

        /// <summary>
        /// OBR-4, what is requested.
        /// </summary>
        public CE UniversalServiceIdentifier
        {
            get { return fields.Get<CE>(4); }
        }

        /// <summary>
        /// OBR-6, when the request asks for the observation.
        /// </summary>
        public TS RequestedDateTime
        {
            get { return fields.Get<TS>(6); }
        }

        /// <summary>
        /// OBR-8, when the observation ended.
        /// </summary>
        public TS ObservationEndDateTime
        {
            get { return fields.Get<TS>(8); }
            set { fields.Set(8, value); }
        }

        /// <summary>
        /// OBR-9, the specimen volume.
        /// </summary>
        public CQ CollectionVolume
        {
            get { return fields.Get<CQ>(9); }
            set { fields.Set(9, value); }
        }

        /// <summary>
        /// OBR-13, clinical information about the patient or specimen.
        /// </summary>
        public ST RelevantClinicalInformation
        {
            get { return fields.Get<ST>(13); }
            set { fields.Set(13, value); }
        }

        /// <summary>
        /// Reads an OBR line of a message whose field separator is the first character of
        /// <paramref name="fieldSeparator"/>. Each typed field is read even when the line leaves
        /// it empty or out: its value then has empty text, it is not null.
        /// </summary>
        public static OBR Parse(string line, string fieldSeparator)
        {
            var segment = new OBR(null);
            SegmentCodec.Read(line, fieldSeparator, segment.fields);

            return segment;
        }

        /// <inheritdoc />
        public string ToString(char fieldSeparator, char componentSeparator, char subcomponentSeparator)
        {
            return SegmentCodec.Write(SegmentId, fields, fieldSeparator, componentSeparator, subcomponentSeparator);
        }
    }
}
