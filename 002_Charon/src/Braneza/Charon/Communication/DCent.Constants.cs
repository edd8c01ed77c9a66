using Braneza.Charon.Pneumatics;

namespace Braneza.Charon.Communication
{
    /// <summary>
    /// The LIN requests and status bits of the pneumatic control boards that Fluidics reads from
    /// DCent. Their values are not in the repository, so reading one throws.
    /// </summary>
    public partial class DCent
    {
        internal static byte REQ_WASH_HEAD_OPTO { get { throw HiddenConstants.Missing("DCent.REQ_WASH_HEAD_OPTO"); } }
        internal static byte PM_REQ_HOLE_BLOCK { get { throw HiddenConstants.Missing("DCent.PM_REQ_HOLE_BLOCK"); } }
        internal static byte PM_REQ_PROBE_OPTO { get { throw HiddenConstants.Missing("DCent.PM_REQ_PROBE_OPTO"); } }
        internal static byte PM_REQ_PRISM_SENSOR { get { throw HiddenConstants.Missing("DCent.PM_REQ_PRISM_SENSOR"); } }
        internal static byte PM_REQ_WASH_READY { get { throw HiddenConstants.Missing("DCent.PM_REQ_WASH_READY"); } }
        internal static byte PM_WASH_HEAD_ADJUST { get { throw HiddenConstants.Missing("DCent.PM_WASH_HEAD_ADJUST"); } }
        internal static byte WHM_IR1_OPTO { get { throw HiddenConstants.Missing("DCent.WHM_IR1_OPTO"); } }
        internal static byte WHM_SH1_NORMAL { get { throw HiddenConstants.Missing("DCent.WHM_SH1_NORMAL"); } }
        internal static byte WHM_PRODUCTION_LED { get { throw HiddenConstants.Missing("DCent.WHM_PRODUCTION_LED"); } }
    }
}
