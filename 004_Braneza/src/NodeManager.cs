/*
 * Pairs a CalibrationDataIDs value with a double target, with nothing beyond plain get and set.
 */
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    internal class NodeManager
    {
        private CalibrationDataIDs id;
        private double target;

        public NodeManager()
        {
        }

        public CalibrationDataIDs ID
        {
            get { return id; }
            set { id = value; }
        }

        public double Target
        {
            get { return target; }
            set { target = value; }
        }
    }
}
