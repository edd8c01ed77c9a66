using System.Xml.Serialization;

using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    /// <summary>
    /// Pairs a calibration id with its target value for the calibration editor.
    /// </summary>
    class ReferenceEditor
    {
        private CalibrationDataIDs id;
        /// <summary>
        /// Stored as given; no range is checked here.
        /// </summary>
        private double target;

        /// <summary>
        /// User interface calibration editor calculation items calibration ID
        /// 用户界面校准编辑器计算项目校准项目ID
        /// </summary>
        public CalibrationDataIDs ID
        {
            get => id;
            set => id = value;
        }

        /// <summary>
        /// User interface calibration editor calculation items calibration target value
        /// 用户界面校准编辑器计算项目校准目标值
        /// </summary>
        public double Target
        {
            get => target;
            set => target = value;
        }
    }
}
