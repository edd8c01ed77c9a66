using System;
using Braneza.Hermes.HL7.Field;

namespace Braneza.Hermes.HL7.Segments
{
    /// <summary>
    /// The MSA segment (message acknowledgment). Fields (HL7 v2.5): 1 acknowledgment code,
    /// 2 message control ID, then text message, expected sequence number and error condition,
    /// which are not typed here.
    /// </summary>
    public sealed class MSA : ISegment
    {
        private const string SegmentId = "MSA";

        private static readonly Func<IDataType>[] Layout =
        {
            () => new ID(null), () => new ST(null)
        };

        private readonly Parts fields = new Parts(Layout);

        /// <summary>
        /// An acknowledgment of the message with the given control ID; the code is a member name
        /// of <see cref="AcknowledgementCode"/>.
        /// </summary>
        public MSA(ID acknowledgmentCode, ST messageControlId)
        {
            fields.Set(1, acknowledgmentCode);
            fields.Set(2, messageControlId);
        }

        /// <summary>
        /// MSA-1, the acknowledgment code (AA, AE or AR).
        /// </summary>
        public ID AcknowledgmentCode
        {
            get { return fields.Get<ID>(1); }
        }

        /// <summary>
        /// Reads an MSA line of a message whose field separator is the first character of
        /// <paramref name="fieldSeparator"/>. Each typed field is read even when the line leaves
        /// it empty or out: its value then has empty text, it is not null.
        /// </summary>
        public static MSA Parse(string line, string fieldSeparator)
        {
            var segment = new MSA(null, null);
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
