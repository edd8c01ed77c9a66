using System;

namespace Braneza.Charon.Communication
{
    /// <summary>
    /// The LIN requests and status bits of the pneumatic control boards that Fluidics reads from
    /// DCent. Their values are not in the repository, so reading one throws.
    /// </summary>
    public partial class DCent
    {
        internal static byte REQ_WASH_HEAD_OPTO { get { throw Hidden("REQ_WASH_HEAD_OPTO"); } }
        internal static byte PM_REQ_HOLE_BLOCK { get { throw Hidden("PM_REQ_HOLE_BLOCK"); } }
        internal static byte PM_REQ_PROBE_OPTO { get { throw Hidden("PM_REQ_PROBE_OPTO"); } }
        internal static byte PM_REQ_PRISM_SENSOR { get { throw Hidden("PM_REQ_PRISM_SENSOR"); } }
        internal static byte PM_REQ_WASH_READY { get { throw Hidden("PM_REQ_WASH_READY"); } }
        internal static byte PM_WASH_HEAD_ADJUST { get { throw Hidden("PM_WASH_HEAD_ADJUST"); } }
        internal static byte WHM_IR1_OPTO { get { throw Hidden("WHM_IR1_OPTO"); } }
        internal static byte WHM_SH1_NORMAL { get { throw Hidden("WHM_SH1_NORMAL"); } }
        internal static byte WHM_PRODUCTION_LED { get { throw Hidden("WHM_PRODUCTION_LED"); } }

        private static InvalidOperationException Hidden(string name)
        {
            return new InvalidOperationException("DCent." + name + " is a hidden value; it is not in this build.");
        }
    }
}
