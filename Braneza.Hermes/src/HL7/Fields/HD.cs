using System;
using Braneza.Hermes.HL7.Field;

namespace Braneza.Hermes.HL7.Fields
{
    /// <summary>
    /// HL7 data type HD (hierarchic designator): names an application or facility. Components:
    /// 1 namespace ID, 2 universal ID, 3 universal ID type; only the first is typed here.
    /// </summary>
    public sealed class HD : Composite
    {
        private static readonly Func<IDataType>[] Layout =
        {
            () => new IS(null)
        };

        /// <summary>
        /// A designator given by its local name (HD.1).
        /// </summary>
        public HD(IS namespaceId)
            : base(Layout)
        {
            parts.Set(1, namespaceId);
        }
    }
}
