using System;
using Braneza.Hermes.HL7.Field;

namespace Braneza.Hermes.HL7.Fields
{
    /// <summary>
    /// HL7 data type CQ (composite quantity with units). Components: 1 quantity, 2 units; the
    /// units' own components are subcomponents.
    /// </summary>
    public sealed class CQ : Composite
    {
        private static readonly Func<IDataType>[] Layout =
        {
            () => new NM(null), () => new CE()
        };

        /// <summary>
        /// A quantity and its units; either may be null.
        /// </summary>
        public CQ(NM quantity, CE units)
            : base(Layout)
        {
            parts.Set(1, quantity);
            parts.Set(2, units);
        }
    }
}
