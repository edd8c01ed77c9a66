namespace Braneza.Hermes.HL7.Segments
{
    /// <summary>
    /// A segment of an HL7 v2 message: one line of the pipe-delimited encoding.
    /// </summary>
    public interface ISegment
    {
        /// <summary>
        /// The segment in HL7's encoding: its ID, then each field after the field separator,
        /// composite fields with their components joined by the component separator and the
        /// components' own parts by the subcomponent separator. Delimiter characters in values are
        /// escaped with '\'; trailing empty fields and components are left out. The repetition
        /// and escape characters are the standard's '~' and '\'.
        /// </summary>
        string ToString(char fieldSeparator, char componentSeparator, char subcomponentSeparator);
    }

    /// <summary>
    /// The acknowledgment codes of MSA-1 (HL7 table 0008) in original acknowledgment mode.
    /// </summary>
    public enum AcknowledgementCode
    {
        /// <summary>
        /// Application accept: the message was processed.
        /// </summary>
        AA,

        /// <summary>
        /// Application error: the message was refused because of an error in it or in its
        /// processing.
        /// </summary>
        AE,

        /// <summary>
        /// Application reject: the message was refused for a reason unrelated to its content,
        /// such as an unsupported message type.
        /// </summary>
        AR
    }
}
