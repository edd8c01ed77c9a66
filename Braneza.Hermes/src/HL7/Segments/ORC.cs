using System;
using Braneza.Hermes.HL7.Field;

namespace Braneza.Hermes.HL7.Segments
{
    /// <summary>
    /// The ORC segment (common order). Its first field, the order control code (HL7 table 0119,
    /// such as NW new order or CA cancel), is the one typed here; the placer and filler order
    /// numbers and the rest follow it.
    /// </summary>
    public sealed class ORC : ISegment
    {
        private const string SegmentId = "ORC";

        private static readonly Func<IDataType>[] Layout =
        {
            () => new ID(null)
        };

        private readonly Parts fields = new Parts(Layout);

        /// <summary>
        /// An order segment with the given order control code (ORC-1).
        /// </summary>
        public ORC(ID orderControl)
        {
            fields.Set(1, orderControl);
        }

        /// <summary>
        /// ORC-1, the order control code.
        /// </summary>
        public ID OrderControl
        {
            get { return fields.Get<ID>(1); }
        }

        /// <summary>
        /// Reads an ORC line of a message whose field separator is the first character of
        /// <paramref name="fieldSeparator"/>. Each typed field is read even when the line leaves
        /// it empty or out: its value then has empty text, it is not null.
        /// </summary>
        public static ORC Parse(string line, string fieldSeparator)
        {
            var segment = new ORC(null);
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
