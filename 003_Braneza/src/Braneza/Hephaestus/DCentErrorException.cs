/*
 * Exception whose message ignores instance state and always comes from one fixed localization
 * entry, and which carries a writable unsigned error code.
 */
namespace Braneza.Hephaestus
{
    /// <summary>
    /// Is thrown when a DCent error occurs.
    /// </summary>
    public class DCentErrorException : BaseException
    {
        private uint _errorCode;
        public DCentErrorException() { }
        public override string Message
        {
            get
            {
                return (LocalizationManager.Instance.GetString(1088));
            }
        }
        /// <summary>
        /// Stays 0 unless the thrower assigns it after construction.
        /// </summary>
        public uint ErrorCode
        {
            get 
            { 
                return _errorCode; 
            }
            set 
            { 
                _errorCode = value; 
            }
        }
    }
}
