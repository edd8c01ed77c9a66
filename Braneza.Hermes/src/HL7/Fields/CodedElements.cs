using System;
using Braneza.Hermes.HL7.Field;

namespace Braneza.Hermes.HL7.Fields
{
    /// <summary>
    /// HL7 data type CE (coded element): a code and its text in one coding system, optionally
    /// with an alternate code and text. Components: 1 identifier, 2 text, 3 name of coding
    /// system, 4 alternate identifier, 5 alternate text, 6 name of alternate coding system.
    /// </summary>
    public sealed class CE : Composite
    {
        private static readonly Func<IDataType>[] Layout =
        {
            () => new ST(null), () => new ST(null), () => new ID(null),
            () => new ST(null), () => new ST(null), () => new ID(null)
        };

        /// <summary>
        /// An empty coded element; set <see cref="Identifier"/> and <see cref="Text"/>.
        /// </summary>
        public CE()
            : base(Layout)
        {
        }

        /// <summary>
        /// A coded element with all six components; any of them may be null.
        /// </summary>
        public CE(ST identifier, ST text, ID nameOfCodingSystem, ST alternateIdentifier, ST alternateText, ID nameOfAlternateCodingSystem)
            : base(Layout)
        {
            parts.Set(1, identifier);
            parts.Set(2, text);
            parts.Set(3, nameOfCodingSystem);
            parts.Set(4, alternateIdentifier);
            parts.Set(5, alternateText);
            parts.Set(6, nameOfAlternateCodingSystem);
        }

        /// <summary>
        /// CE.1, the code.
        /// </summary>
        public ST Identifier
        {
            get { return parts.Get<ST>(1); }
            set { parts.Set(1, value); }
        }

        /// <summary>
        /// CE.2, the code's text.
        /// </summary>
        public ST Text
        {
            get { return parts.Get<ST>(2); }
            set { parts.Set(2, value); }
        }
    }

    /// <summary>
    /// HL7 data type CWE (coded with exceptions): like CE, with a coding system version and an
    /// original text after the six CE components. Only the first two are typed here.
    /// </summary>
    public sealed class CWE : Composite
    {
        private static readonly Func<IDataType>[] Layout =
        {
            () => new ST(null), () => new ST(null)
        };

        /// <summary>
        /// An empty coded value; set <see cref="Identifier"/> and <see cref="Text"/>.
        /// </summary>
        public CWE()
            : base(Layout)
        {
        }

        /// <summary>
        /// CWE.1, the code.
        /// </summary>
        public ST Identifier
        {
            get { return parts.Get<ST>(1); }
            set { parts.Set(1, value); }
        }

        /// <summary>
        /// CWE.2, the code's text.
        /// </summary>
        public ST Text
        {
            get { return parts.Get<ST>(2); }
            set { parts.Set(2, value); }
        }
    }
}
