using System;
using Braneza.Hermes.HL7.Field;

namespace Braneza.Hermes.HL7.Fields
{
    /// <summary>
    /// HL7 data type MSG (message type), the type of MSH-9. Components: 1 message code (such as
    /// ORM or ACK), 2 trigger event (such as O01), 3 message structure.
    /// </summary>
    public sealed class MSG : Composite
    {
        private static readonly Func<IDataType>[] Layout =
        {
            () => new ID(null), () => new ID(null), () => new ID(null)
        };

        /// <summary>
        /// A message type; any component may be null.
        /// </summary>
        public MSG(ID messageCode, ID triggerEvent, ID messageStructure)
            : base(Layout)
        {
            parts.Set(1, messageCode);
            parts.Set(2, triggerEvent);
            parts.Set(3, messageStructure);
        }

        /// <summary>
        /// MSG.1, the message code.
        /// </summary>
        public ID MessageCode
        {
            get { return parts.Get<ID>(1); }
        }

        /// <summary>
        /// MSG.2, the trigger event.
        /// </summary>
        public ID TriggerEvent
        {
            get { return parts.Get<ID>(2); }
        }
    }

    /// <summary>
    /// HL7 data type PT (processing type), the type of MSH-11. Components: 1 processing ID
    /// (P production, D debugging, T training), 2 processing mode; only the first is typed here.
    /// </summary>
    public sealed class PT : Composite
    {
        private static readonly Func<IDataType>[] Layout =
        {
            () => new ID(null)
        };

        /// <summary>
        /// A processing type given by its processing ID (PT.1).
        /// </summary>
        public PT(ID processingId)
            : base(Layout)
        {
            parts.Set(1, processingId);
        }
    }

    /// <summary>
    /// HL7 data type VID (version identifier), the type of MSH-12. Components: 1 version ID
    /// (such as 2.5), 2 internationalization code, 3 international version ID.
    /// </summary>
    public sealed class VID : Composite
    {
        private static readonly Func<IDataType>[] Layout =
        {
            () => new ID(null), () => new CE(), () => new CE()
        };

        /// <summary>
        /// A version identifier; any component may be null.
        /// </summary>
        public VID(ID versionId, CE internationalizationCode, CE internationalVersionId)
            : base(Layout)
        {
            parts.Set(1, versionId);
            parts.Set(2, internationalizationCode);
            parts.Set(3, internationalVersionId);
        }
    }
}
