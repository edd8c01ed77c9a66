using System;
using Braneza.Hermes.HL7.Field;
using Braneza.Hermes.HL7.Fields;

namespace Braneza.Hermes.HL7.Segments
{
    /// <summary>
    /// The NTE segment (notes and comments). Fields (HL7 v2.5): 1 set ID, 2 source of comment,
    /// 3 comment, 4 comment type; all but the source are typed here.
    /// </summary>
    public sealed class NTE : ISegment
    {
        private const string SegmentId = "NTE";

        private static readonly Func<IDataType>[] Layout =
        {
            () => new SI(null), null, () => new FT(null), () => new CE()
        };

        private readonly Parts fields = new Parts(Layout);

        /// <summary>
        /// An empty comment; set its fields.
        /// </summary>
        public NTE()
        {
        }

        /// <summary>
        /// NTE-1, the number of the comment among those of its parent segment.
        /// </summary>
        public SI SetID
        {
            get { return fields.Get<SI>(1); }
            set { fields.Set(1, value); }
        }

        /// <summary>
        /// NTE-3, the comment text (the first repetition, when a received one repeats).
        /// </summary>
        public FT Comment
        {
            get { return fields.Get<FT>(3); }
            set { fields.Set(3, value); }
        }

        /// <summary>
        /// NTE-4, what kind of comment this is.
        /// </summary>
        public CE CommentType
        {
            get { return fields.Get<CE>(4); }
            set { fields.Set(4, value); }
        }

        /// <summary>
        /// Reads an NTE line of a message whose field separator is the first character of
        /// <paramref name="fieldSeparator"/>. Each typed field is read even when the line leaves
        /// it empty or out: its value then has empty text, it is not null.
        /// </summary>
        public static NTE Parse(string line, string fieldSeparator)
        {
            var segment = new NTE();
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
