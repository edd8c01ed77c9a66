/*
 * Decodes a "(01)" item followed by one weight item from the inherited bit reader. "9" and the
 * padded blocks form the item body, which gets a computed check digit. A 15-bit value read at 45
 * becomes the six-digit weight.
 */
namespace QCCodeDetectorCompact
{
	internal class Gs1WeightEncoder : ExpandedDecoder
	{
		public Gs1WeightEncoder(string information)
			: base(information)
		{
			this.remainder = "9" + this.ReadPaddedBlocks(5, new int[] { 10, 10, 10, 10 }, new int[] { 3, 3, 3, 3 });

			this.decodedInformation = "(01)" + this.remainder + ExpandedDecoder.CalculateCheckDigit(this.remainder);
			// A "0" at index 4 of the input selects (3103) whatever the weight's size.
			bool flag = information.Substring(4, 1) == "0";
			int num1 = this.ReadBits(45, 15);
			if (flag)
			{
				this.decodedInformation = this.decodedInformation + "(3103)" + this.PadNumber(num1, 6);
			}
			else if (num1 < 10000)
			{
				this.decodedInformation = this.decodedInformation + "(3202)" + this.PadNumber(num1, 6);
			}
			else
			{
				// Values from 10000 up keep only the excess, so 12345 becomes 2345 under (3203),
				// while 9999 stays under (3202).
				this.decodedInformation = this.decodedInformation + "(3203)" + this.PadNumber(num1 - 10000, 6);
			}
		}
	}
}
