using System;
using Braneza.Hermes.HL7.Field;

namespace Braneza.Hermes.HL7.Fields
{
    /// <summary>
    /// HL7 data type XON (extended composite name and identification number for organizations).
    /// Components: 1 organization name, 2 organization name type code, 3 ID number, 4 check digit,
    /// 5 check digit scheme, 6 assigning authority, 7 identifier type code, 8 assigning facility,
    /// 9 name representation code, 10 organization identifier.
    /// </summary>
    public sealed class XON : Composite
    {
        private static readonly Func<IDataType>[] Layout =
        {
            () => new ST(null), () => new IS(null), () => new NM(null), () => new NM(null), () => new ID(null),
            () => new HD(null), () => new ID(null), () => new HD(null), () => new ID(null), () => new ST(null)
        };

        /// <summary>
        /// An organization with all ten components; any of them may be null.
        /// </summary>
        public XON(ST organizationName, IS organizationNameTypeCode, NM idNumber, NM checkDigit, ID checkDigitScheme,
            HD assigningAuthority, ID identifierTypeCode, HD assigningFacility, ID nameRepresentationCode, ST organizationIdentifier)
            : base(Layout)
        {
            parts.Set(1, organizationName);
            parts.Set(2, organizationNameTypeCode);
            parts.Set(3, idNumber);
            parts.Set(4, checkDigit);
            parts.Set(5, checkDigitScheme);
            parts.Set(6, assigningAuthority);
            parts.Set(7, identifierTypeCode);
            parts.Set(8, assigningFacility);
            parts.Set(9, nameRepresentationCode);
            parts.Set(10, organizationIdentifier);
        }
    }
}
