using System;
using Braneza.Hermes.HL7.Field;
using Braneza.Hermes.HL7.Fields;

namespace Braneza.Hermes.HL7.Segments
{
    /// <summary>
    /// The ERR segment (error), sent after MSA to describe why a message was refused. Fields
    /// (HL7 v2.5): 1 error code and location, 2 error location, 3 HL7 error code, 4 severity,
    /// 5 application error code, 6 application error parameter, 7 diagnostic information, 8 user
    /// message, 9 inform person indicator, 10 override type, 11 override reason code, 12 help desk
    /// contact point.
    /// </summary>
    public sealed class ERR : ISegment
    {
        private const string SegmentId = "ERR";

        private static readonly Func<IDataType>[] Layout =
        {
            () => new ELD(), () => new ERL(), () => new CWE(), () => new ID(null), () => new CWE(), () => new ST(null),
            () => new TX(null), () => new TX(null), () => new IS(null), () => new CWE(), () => new CWE(), () => new XTN()
        };

        private readonly Parts fields = new Parts(Layout);

        /// <summary>
        /// An error segment with all 12 fields, in the standard's order; any of them may be null.
        /// </summary>
        public ERR(ELD errorCodeAndLocation, ERL errorLocation, CWE hl7ErrorCode, ID severity,
            CWE applicationErrorCode, ST applicationErrorParameter, TX diagnosticInformation, TX userMessage,
            IS informPersonIndicator, CWE overrideType, CWE overrideReasonCode, XTN helpDeskContactPoint)
        {
            fields.Set(1, errorCodeAndLocation);
            fields.Set(2, errorLocation);
            fields.Set(3, hl7ErrorCode);
            fields.Set(4, severity);
            fields.Set(5, applicationErrorCode);
            fields.Set(6, applicationErrorParameter);
            fields.Set(7, diagnosticInformation);
            fields.Set(8, userMessage);
            fields.Set(9, informPersonIndicator);
            fields.Set(10, overrideType);
            fields.Set(11, overrideReasonCode);
            fields.Set(12, helpDeskContactPoint);
        }

        /// <inheritdoc />
        public string ToString(char fieldSeparator, char componentSeparator, char subcomponentSeparator)
        {
            return SegmentCodec.Write(SegmentId, fields, fieldSeparator, componentSeparator, subcomponentSeparator);
        }
    }
}
