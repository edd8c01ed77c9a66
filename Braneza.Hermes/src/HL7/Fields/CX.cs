using System;
using Braneza.Hermes.HL7.Field;

namespace Braneza.Hermes.HL7.Fields
{
    /// <summary>
    /// HL7 data type CX (extended composite ID with check digit). Its first component is the ID
    /// number; the check digit, assigning authority and the rest follow it and are not typed here.
    /// </summary>
    public sealed class CX : Composite
    {
        private static readonly Func<IDataType>[] Layout =
        {
            () => new ST(null)
        };

        /// <summary>
        /// An identifier given by its ID number (CX.1).
        /// </summary>
        public CX(ST idNumber)
            : base(Layout)
        {
            parts.Set(1, idNumber);
        }
    }
}
