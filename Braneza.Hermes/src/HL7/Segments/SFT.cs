using System;
using Braneza.Hermes.HL7.Field;
using Braneza.Hermes.HL7.Fields;

namespace Braneza.Hermes.HL7.Segments
{
    /// <summary>
    /// The SFT segment (software), describing the sending software. Fields (HL7 v2.5): 1 software
    /// vendor organization, 2 software certified version or release number, 3 software product
    /// name, 4 software binary ID, 5 software product information, 6 software install date.
    /// </summary>
    public sealed class SFT : ISegment
    {
        private const string SegmentId = "SFT";

        private static readonly Func<IDataType>[] Layout =
        {
            () => new XON(null, null, null, null, null, null, null, null, null, null),
            () => new ST(null), () => new ST(null), () => new ST(null), () => new TX(null), () => new TS(null)
        };

        private readonly Parts fields = new Parts(Layout);

        /// <summary>
        /// A software segment with all six fields, in the standard's order; any of them may be
        /// null.
        /// </summary>
        public SFT(XON softwareVendorOrganization, ST softwareCertifiedVersionOrReleaseNumber, ST softwareProductName,
            ST softwareBinaryId, TX softwareProductInformation, TS softwareInstallDate)
        {
            fields.Set(1, softwareVendorOrganization);
            fields.Set(2, softwareCertifiedVersionOrReleaseNumber);
            fields.Set(3, softwareProductName);
            fields.Set(4, softwareBinaryId);
            fields.Set(5, softwareProductInformation);
            fields.Set(6, softwareInstallDate);
        }

        /// <inheritdoc />
        public string ToString(char fieldSeparator, char componentSeparator, char subcomponentSeparator)
        {
            return SegmentCodec.Write(SegmentId, fields, fieldSeparator, componentSeparator, subcomponentSeparator);
        }
    }
}
