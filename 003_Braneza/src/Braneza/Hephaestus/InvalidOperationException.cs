/*
 * Defines two exceptions based on BaseException, each returning a fixed Message text.
 */
using System;

namespace Braneza.Hephaestus
{
    public class InvalidOperationException : BaseException
    {
        public InvalidOperationException()
        {

        }
        public override string Message
        {
            get
            {
                return "The requested operation is not valid";
            }
        }
    }

    /// <summary>
    /// Keeps the requested type in Type. The Message text does not include it, so callers must read
    /// Type to learn what was asked for.
    /// </summary>
    public class RequestMeasurementDataException : BaseException
    {
        public RequestMeasurementDataException(string type)
        {
            this.Type = type;
        }

        string m_Type;
        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public override string Message
        {
            get
            {
                return "The measurement data could not be requested";
            }
        }
    }
}
