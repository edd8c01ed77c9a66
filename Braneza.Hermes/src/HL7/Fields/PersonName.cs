using System;
using Braneza.Hermes.HL7.Field;

namespace Braneza.Hermes.HL7.Fields
{
    /// <summary>
    /// HL7 data type XPN (extended person name). Its first component is the family name; the
    /// given names, prefixes, suffixes and the rest follow it and are not typed here.
    /// </summary>
    public sealed class XPN : Composite
    {
        private static readonly Func<IDataType>[] Layout =
        {
            () => new FN(null)
        };

        /// <summary>
        /// An empty name; set <see cref="FamilyName"/>.
        /// </summary>
        public XPN()
            : base(Layout)
        {
        }

        /// <summary>
        /// XPN.1, the family name.
        /// </summary>
        public FN FamilyName
        {
            get { return parts.Get<FN>(1); }
            set { parts.Set(1, value); }
        }
    }

    /// <summary>
    /// HL7 data type FN (family name). Components: 1 surname, 2 own surname prefix, 3 own
    /// surname, 4 surname prefix from partner/spouse, 5 surname from partner/spouse; only the
    /// first is typed here. Inside XPN its components are subcomponents.
    /// </summary>
    public sealed class FN : Composite
    {
        private static readonly Func<IDataType>[] Layout =
        {
            () => new ST(null)
        };

        /// <summary>
        /// A family name given by its surname (FN.1).
        /// </summary>
        public FN(ST surname)
            : base(Layout)
        {
            parts.Set(1, surname);
        }
    }
}
