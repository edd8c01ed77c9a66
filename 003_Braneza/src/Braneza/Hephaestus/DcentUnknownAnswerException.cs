/*
 * Exception with no constructor arguments whose Message is read from the shared string table in
 * ResourceStrings at its own fixed offset.
 */
namespace Braneza.Hephaestus
{
    public class DCentUnknownAnswerException : BaseException
    {
        public DCentUnknownAnswerException()
        {
        }
        
        public override string Message
        {
            get
            {
                return global::Hephaestus.ResourceStrings.ReadString(119);
            }
        }
    }
}
