using System;
using Braneza.Hermes.HL7.Fields;

namespace Braneza.Hermes.HL7.Segments
{
    /// <summary>
    /// The PID segment (patient identification). Of its fields (HL7 v2.5: 1 set ID, 2 patient ID,
    /// 3 patient identifier list, 4 alternate patient ID, 5 patient name, 6 mother's maiden name,
    /// and so on) only the two the standard requires are typed here: 3 and 5.
    /// </summary>
    public sealed class PID : ISegment
    {
        private const string SegmentId = "PID";

        private static readonly Func<IDataType>[] Layout =
        {
            null, null, () => new CX(null), null, () => new XPN()
        };

        private readonly Parts fields = new Parts(Layout);

        /// <summary>
        /// A patient given by an identifier (PID-3) and a name (PID-5).
        /// </summary>
        public PID(CX patientIdentifierList, XPN patientName)
        {
            fields.Set(3, patientIdentifierList);
            fields.Set(5, patientName);
        }

        /// <inheritdoc />
        public string ToString(char fieldSeparator, char componentSeparator, char subcomponentSeparator)
        {
            return SegmentCodec.Write(SegmentId, fields, fieldSeparator, componentSeparator, subcomponentSeparator);
        }
    }
}
