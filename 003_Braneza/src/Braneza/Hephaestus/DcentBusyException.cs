/*
 * Exception whose Message is not passed in but is read from the shared string table in
 * ResourceStrings at a fixed offset.
 */
namespace Braneza.Hephaestus
{
    public class DCentBusyException : BaseException
    {
        public DCentBusyException()
        {
        }
        
        public override string Message
        {
            get
            {
                return global::Hephaestus.ResourceStrings.ReadString(174);
            }
        }
    }
}
