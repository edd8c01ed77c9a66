using System;
using System.Linq;
using Braneza.Hermes.HL7.Field;
using Braneza.Hermes.HL7.Fields;

namespace Braneza.Hermes.HL7.Segments
{
    /// <summary>
    /// The MSH segment (message header), first in every message. Its field numbering is special:
    /// MSH-1 is the field separator itself, the character right after "MSH", and MSH-2 holds the
    /// encoding characters (component, repetition, escape, subcomponent), written unescaped.
    /// Fields (HL7 v2.5): 1 field separator, 2 encoding characters, 3 sending application,
    /// 4 sending facility, 5 receiving application, 6 receiving facility, 7 date/time of message,
    /// 8 security, 9 message type, 10 message control ID, 11 processing ID, 12 version ID,
    /// 13 sequence number, 14 continuation pointer, 15 accept acknowledgment type, 16 application
    /// acknowledgment type, 17 country code, 18 character set, 19 principal language of message,
    /// 20 alternate character set handling scheme, 21 message profile identifier.
    /// </summary>
    public sealed class MSH : ISegment
    {
        private const string SegmentId = "MSH";

        private static readonly Func<IDataType>[] Layout =
        {
            () => new ST(null), () => new ST(null), () => new HD(null), () => new HD(null), () => new HD(null),
            () => new HD(null), () => new TS(null), () => new ST(null), () => new MSG(null, null, null), () => new ST(null),
            () => new PT(null), () => new VID(null, null, null), () => new NM(null), () => new ST(null), () => new ID(null),
            () => new ID(null), () => new ID(null), () => new ID(null), () => new CE(), () => new ID(null),
            () => new EI()
        };

        private readonly Parts fields = new Parts(Layout);

        /// <summary>
        /// A header with all 21 fields, in the standard's order; any of them may be null.
        /// </summary>
        public MSH(ST fieldSeparator, ST encodingCharacters, HD sendingApplication, HD sendingFacility,
            HD receivingApplication, HD receivingFacility, TS dateTimeOfMessage, ST security, MSG messageType,
            ST messageControlId, PT processingId, VID versionId, NM sequenceNumber, ST continuationPointer,
            ID acceptAcknowledgmentType, ID applicationAcknowledgmentType, ID countryCode, ID characterSet,
            CE principalLanguageOfMessage, ID alternateCharacterSetHandlingScheme, EI messageProfileIdentifier)
        {
            fields.Set(1, fieldSeparator);
            fields.Set(2, encodingCharacters);
            fields.Set(3, sendingApplication);
            fields.Set(4, sendingFacility);
            fields.Set(5, receivingApplication);
            fields.Set(6, receivingFacility);
            fields.Set(7, dateTimeOfMessage);
            fields.Set(8, security);
            fields.Set(9, messageType);
            fields.Set(10, messageControlId);
            fields.Set(11, processingId);
            fields.Set(12, versionId);
            fields.Set(13, sequenceNumber);
            fields.Set(14, continuationPointer);
            fields.Set(15, acceptAcknowledgmentType);
            fields.Set(16, applicationAcknowledgmentType);
            fields.Set(17, countryCode);
            fields.Set(18, characterSet);
            fields.Set(19, principalLanguageOfMessage);
            fields.Set(20, alternateCharacterSetHandlingScheme);
            fields.Set(21, messageProfileIdentifier);
        }

        private MSH()
        {
        }

        /// <summary>
        /// MSH-1, the field separator, as a one-character string.
        /// </summary>
        public ST FieldSeparator
        {
            get { return fields.Get<ST>(1); }
        }

        /// <summary>
        /// MSH-9, the message type and trigger event.
        /// </summary>
        public MSG MessageType
        {
            get { return fields.Get<MSG>(9); }
        }

        /// <summary>
        /// MSH-10, the ID the receiver echoes in MSA-2 of its acknowledgment.
        /// </summary>
        public ST MessageControlID
        {
            get { return fields.Get<ST>(10); }
        }

        /// <summary>
        /// Reads a header line. The field separator is the character after "MSH", and the
        /// component, repetition, escape and subcomponent characters are those of MSH-2 (the
        /// standard's where MSH-2 leaves one out). Each typed field is read even when the line
        /// leaves it empty or out: its value then has empty text, it is not null.
        /// </summary>
        public static MSH Parse(string line)
        {
            char separator = line[SegmentId.Length];
            string[] texts = line.Split(separator);

            // texts[0] is "MSH" and texts[1] MSH-2, since MSH-1 is the separator between them;
            // from there MSH-n is texts[n - 1].
            string encodingCharacters = texts.Length > 1 ? texts[1] : string.Empty;
            var delimiters = Delimiters.FromEncodingCharacters(separator, encodingCharacters);

            var header = new MSH();
            header.fields.Set(1, new ST(separator.ToString()));
            header.fields.Set(2, new ST(encodingCharacters));
            SegmentCodec.ReadFields(texts.Skip(2).ToArray(), delimiters, header.fields, 3);

            return header;
        }

        /// <summary>
        /// The header line. MSH-1 is written as the given field separator; MSH-2 is written as
        /// given (or, when null, as the given separators with the standard's repetition and
        /// escape characters).
        /// </summary>
        public string ToString(char fieldSeparator, char componentSeparator, char subcomponentSeparator)
        {
            var delimiters = Delimiters.ForWriting(fieldSeparator, componentSeparator, subcomponentSeparator);

            ST encodingCharacters = fields.Get<ST>(2);
            string head = string.Concat(SegmentId, fieldSeparator.ToString(),
                encodingCharacters != null ? encodingCharacters.Value : delimiters.EncodingCharacters);

            return SegmentCodec.Join(head, fields.EncodeEach(delimiters, 0, 3), fieldSeparator);
        }
    }
}
