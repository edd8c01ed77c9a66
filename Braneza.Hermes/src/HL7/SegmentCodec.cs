using System.Collections.Generic;
using System.Linq;

namespace Braneza.Hermes.HL7
{
    /// <summary>
    /// The segment line of HL7 v2's encoding: the segment ID, then each field after a field
    /// separator, trailing empty fields left out.
    /// </summary>
    internal static class SegmentCodec
    {
        /// <summary>
        /// Writes a segment other than MSH.
        /// </summary>
        public static string Write(string segmentId, Parts fields, char fieldSeparator, char componentSeparator, char subcomponentSeparator)
        {
            var delimiters = Delimiters.ForWriting(fieldSeparator, componentSeparator, subcomponentSeparator);

            return Join(segmentId, fields.EncodeEach(delimiters, 0, 1), fieldSeparator);
        }

        /// <summary>
        /// Reads a segment other than MSH. The line's own MSH-2 is not known here, so the
        /// component, repetition, escape and subcomponent characters are the standard's.
        /// </summary>
        public static void Read(string line, string fieldSeparator, Parts fields)
        {
            char separator = fieldSeparator[0];
            var delimiters = Delimiters.FromEncodingCharacters(separator, null);

            // Element 0 is the segment ID; field n is element n.
            ReadFields(line.Split(separator).Skip(1).ToArray(), delimiters, fields, 1);
        }

        /// <summary>
        /// Reads field texts into the fields from a position on. Of a repeated field only the
        /// first repetition is kept: none of the typed fields repeats in the callers' use.
        /// </summary>
        public static void ReadFields(string[] texts, Delimiters delimiters, Parts fields, int firstPosition)
        {
            var firstRepetitions = texts.Select(t => Codec.FirstPart(t, delimiters.Repetition)).ToArray();

            fields.DecodeEach(firstRepetitions, delimiters, 0, firstPosition);
        }

        /// <summary>
        /// The segment ID followed by each field text after a field separator.
        /// </summary>
        public static string Join(string head, List<string> fieldTexts, char fieldSeparator)
        {
            if (fieldTexts.Count == 0)
                return head;

            return string.Concat(head, fieldSeparator.ToString(), string.Join(fieldSeparator.ToString(), fieldTexts));
        }
    }
}
