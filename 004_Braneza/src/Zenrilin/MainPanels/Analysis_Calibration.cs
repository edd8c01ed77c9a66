using System;

using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.MainPanels
{
    #region | Code |

    public static partial class QCCalibration
    {
        #region | Constructs |

        /// <summary>
        /// Selects which calibration series a line chart plots; ALL plots the RBC, PLT and WBC
        /// series together.
        /// </summary>
        public enum LineChartTypes
        {
            RBC,
            PLT,
            WBC,
            ALL,
            T0,
            Vo,
            N2,
            T13
        }

        #endregion
    }

    #endregion
}

namespace Braneza
{
    /// <summary>
    /// Pairs a calibration data ID with the target value that calibration aims for. Both are plain
    /// fields with no checks.
    /// </summary>
    internal class CalibrationTarget
    {
        private CalibrationDataIDs m_id;
        private double m_target;

        public CalibrationDataIDs ID
        {
            get
            {
                return m_id;
            }
            set
            {
                m_id = value;
            }
        }

        public double Target
        {
            get
            {
                return m_target;
            }
            set
            {
                m_target = value;
            }
        }
    }

    /// <summary>
    /// Separate exception types let callers tell a general calibration failure from bad data or an
    /// out-of-limit result.
    /// </summary>
    internal class CalibrationException : Exception
    {
        public CalibrationException(string message) : base(message)
        {
        }
    }

    internal class CalibrationDataException : Exception
    {
        public CalibrationDataException(string message) : base(message)
        {
        }
    }

    internal class CalibrationLimitException : Exception
    {
        public CalibrationLimitException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown when the QC runs of a calibration carry more flagged results than allowed.
    /// </summary>
    internal class CalibrationWarningsException : Exception
    {
        public CalibrationWarningsException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Thrown when there are too few QC runs for a calibration.
    /// </summary>
    internal class CalibrationMeasuresException : Exception
    {
        public CalibrationMeasuresException(string message) : base(message)
        {
        }
    }
}
