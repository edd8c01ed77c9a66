/*
 * Fills the decoded text only from the inherited general-field decoder, called with 5.
 */
namespace QCCodeDetectorCompact
{
	internal class Gs1FixedEncoder : ExpandedDecoder
	{
		public Gs1FixedEncoder(string information)
			: base(information)
		{
			this.decodedInformation = this.DecodeGeneralField(5);
		}
	}
}
