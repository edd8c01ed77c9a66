namespace Braneza.Charon.Pneumatics
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// holds the status reported for a sequence context
    /// </summary>
    public class ContextStatus
    {
        /// <summary>
        /// Values as reported by the controller for one context; nothing here checks or converts
        /// them.
        /// </summary>
        private uint contextid;
        private string tablename;
        private uint dcentErrorCode;
        private uint dcentLineCode;
        private uint dcentLastWaitStatus;
        private uint dcentLastWaitWayPoint;
        private uint dcentLastMotorAddress;

        public ContextStatus()
        {
        }

        /// <summary>
        /// A new status for a context the board has not reported yet: every value is 0.
        /// </summary>
        public static ContextStatus Pending
        {
            get { return new ContextStatus(); }
        }

        public uint ContextID
        {
            get { return contextid; }
            set { contextid = value; }
        }

        public string TableName
        {
            get { return tablename; }
            set { tablename = value; }
        }

        public uint DCentErrorCode
        {
            get { return dcentErrorCode; }
            set { dcentErrorCode = value; }
        }

        public uint DCentLineCode
        {
            get { return dcentLineCode; }
            set { dcentLineCode = value; }
        }

        public uint DCentLastWaitStatus
        {
            get { return dcentLastWaitStatus; }
            set { dcentLastWaitStatus = value; }
        }

        public uint DCentLastWaitWayPoint
        {
            get { return dcentLastWaitWayPoint; }
            set { dcentLastWaitWayPoint = value; }
        }

        public uint DCentLastMotorAddress
        {
            get { return dcentLastMotorAddress; }
            set { dcentLastMotorAddress = value; }
        }
    }

    /// <summary>
    /// represents a Fluidics-related exception
    /// </summary>
    public class PneuException : Exception
    {
        /// <summary>
        /// Carries the pneumatics error code together with the controller and LIN details taken
        /// when the failure happened.
        /// </summary>
        private PneuErrorCodes pneuErrorCode;
        private List<ContextStatus> contextStatuses;
        private uint dcentErrorCode;
        private uint dcentLineCode;
        private uint dcentLastWaitStatus;
        private uint dcentLastWaitWayPoint;
        private uint dcentLastMotorAddress;
        private uint linErrorCode;
        private uint linAddress;
        private uint linCommand;
        private byte[] linResponse;
        private String pipStatus;
        private FluidicsFunctions function;
        private Exception innerException;

        /// <summary>
        /// constructor
        /// </summary>
        public PneuException()
        {
            contextStatuses = new List<ContextStatus>();
            pneuErrorCode = PneuErrorCodes.OK;
            // The chained assignment sets all five controller values to 0, so unset values read as
            // zero and not as stale data.
            DCentLastMotorAddress = DCentLastWaitWayPoint = DCentLastWaitStatus = DCentLineCode = DCentErrorCode = 0;
            // Output stays null until a LIN response is attached.
            Output = null;
        }

        /// <summary>
        /// constructor, provide error code
        /// </summary>
        /// <param name="pe">the error code</param>
        public PneuException(PneuErrorCodes pe)
        {
            // Same defaults as the parameterless constructor, with only the error code taken from
            // the caller.
            contextStatuses = new List<ContextStatus>();
            pneuErrorCode = pe;
            DCentLastMotorAddress = DCentLastWaitWayPoint = DCentLastWaitStatus = DCentLineCode = DCentErrorCode = 0;
            Output = null;
        }

        /// <summary>
        /// PneuErrorCode property
        /// </summary>
        public PneuErrorCodes PneuErrorCode
        {
            get { return pneuErrorCode; }
            set { pneuErrorCode = value; }
        }

        /// <summary>
        /// ContextStatuses property
        /// </summary>
        public List<ContextStatus> ContextStatuses
        {
            // The setter can replace the list with null; callers that add statuses rely on the
            // list the constructor creates.
            get { return contextStatuses; }
            set { contextStatuses = value; }
        }

        /// <summary>
        /// DCentErrorCode property
        /// </summary>
        public uint DCentErrorCode
        {
            get { return dcentErrorCode; }
            set { dcentErrorCode = value; }
        }

        /// <summary>
        /// DCentLineCode property
        /// </summary>
        public uint DCentLineCode
        {
            get { return dcentLineCode; }
            set { dcentLineCode = value; }
        }

        /// <summary>
        /// DCentLastWaitStatus property
        /// </summary>
        public uint DCentLastWaitStatus
        {
            get { return dcentLastWaitStatus; }
            set { dcentLastWaitStatus = value; }
        }

        /// <summary>
        /// DCentLastWaitWayPoint property
        /// </summary>
        public uint DCentLastWaitWayPoint
        {
            get { return dcentLastWaitWayPoint; }
            set { dcentLastWaitWayPoint = value; }
        }

        /// <summary>
        /// DCentLastMotorAddress property
        /// </summary>
        public uint DCentLastMotorAddress
        {
            get { return dcentLastMotorAddress; }
            set { dcentLastMotorAddress = value; }
        }

        /// <summary>
        /// LINErrorCode property
        /// </summary>
        public uint LINErrorCode
        {
            get { return linErrorCode; }
            set { linErrorCode = value; }
        }

        /// <summary>
        /// LINAddress property
        /// </summary>
        public uint LINAddress
        {
            get { return linAddress; }
            set { linAddress = value; }
        }

        /// <summary>
        /// LINCommand property
        /// </summary>
        public uint LINCommand
        {
            get { return linCommand; }
            set { linCommand = value; }
        }
        
        /// <summary>
        /// Output property (the LIN response)
        /// </summary>
        public byte[] Output
        {
            get { return linResponse; }
            set { linResponse = value; }
        }

        public string PIPStatus
        {
            get { return pipStatus; }
            set { pipStatus = value; }
        }

        /// <summary>
        /// Function
        /// </summary>
        public FluidicsFunctions Function
        {
            get { return function; }
            set { function = value; }
        }

        /// <summary>
        /// Message property to return a string describing the exception.
        /// </summary>
        public override string Message
        {
            get
            {
                // Built from the error code, the context statuses and the LIN response, not from
                // ToString, which reads Message.
                string message = pneuErrorCode.ToString();
                if (contextStatuses != null)
                    contextStatuses.ForEach(s => message = JoinWithNewLine(message, DescribeContextStatus(s)));
                if (linResponse != null)
                    message = linResponse.Aggregate(message, (m, b) => JoinWithSpace(m, ByteToHex(b)));
                return message;
            }
        }

        /// <summary>
        /// This hides Exception.InnerException rather than overriding it, so code holding the
        /// object as Exception gets the base value, not this field.
        /// </summary>
        public Exception InnerException
        {
            get { return innerException; }
            set { innerException = value; }
        }

        private static string ByteToHex(byte value)
        {
            // Two upper-case hex digits with a leading zero; 10 gives "0A" and 255 gives "FF".
            return value.ToString("X2");
        }

        private static string JoinWithSpace(string first, string second)
        {
            return string.Concat(first, " ", second);
        }

        /// <summary>
        /// Builds two header lines, then the line code, error code, last wait status, last waypoint
        /// and last motor address, separated by single spaces.
        /// </summary>
        private static string DescribeContextStatus(ContextStatus status)
        {
            // A null TableName is joined as an empty string by string.Concat; a null status
            // throws.
            return string.Concat(new string[]
            {
                "In ",
                status.TableName,
                " sequence...\r\nWe asked for sequence #",
                status.ContextID.ToString(),
                " and received...\r\nLine #",
                status.DCentLineCode.ToString(),
                " ",
                status.DCentErrorCode.ToString(),
                " ",
                status.DCentLastWaitStatus.ToString(),
                " ",
                status.DCentLastWaitWayPoint.ToString(),
                " ",
                status.DCentLastMotorAddress.ToString()
            });
        }

        private static string JoinWithNewLine(string first, string second)
        {
            return string.Concat(first, Environment.NewLine, second);
        }
    }
}
