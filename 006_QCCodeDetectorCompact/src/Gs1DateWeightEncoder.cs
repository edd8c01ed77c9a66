namespace QCCodeDetectorCompact
{
	/// <summary>
	/// Decodes the fixed-length methods 0111000 to 0111111: a GTIN starting with 9, a net weight
	/// in kilograms (310x) or pounds (320x), and a date whose AI is picked by the method bits.
	/// </summary>
	internal class Gs1DateWeightEncoder : ExpandedDecoder
	{
		public Gs1DateWeightEncoder(string information)
			: base(information)
		{
			// The GTIN's 12 digits after the fixed 9 follow the 7 method bits and the linkage bit.
			this.remainder = "9" + this.ReadPaddedBlocks(8, new int[] { 10, 10, 10, 10 }, new int[] { 3, 3, 3, 3 });
			this.decodedInformation = "(01)" + this.remainder + ExpandedDecoder.CalculateCheckDigit(this.remainder);
			// The last method bit picks kilograms or pounds, the two before it the date AI.
			int method = this.ReadBits(5, 3);
			string weightAi = ((method & 1) == 0) ? "310" : "320";
			string dateAi = new string[] { "11", "13", "15", "17" }[method >> 1];
			// 20 bits hold the decimal point position times 100000 plus the six-digit weight.
			int weight = this.ReadBits(48, 20);
			this.decodedInformation = this.decodedInformation + "(" + weightAi + this.PadNumber(weight / 100000, 1) + ")" + this.PadNumber(weight % 100000, 6);
			// 16 bits hold the date as (YY * 12 + MM - 1) * 32 + DD; 38400 means no date.
			int date = this.ReadBits(68, 16);
			if (date != 38400)
			{
				int day = date % 32;
				int month = date / 32 % 12 + 1;
				int year = date / 384;
				this.decodedInformation = this.decodedInformation + "(" + dateAi + ")" + this.PadNumber(year, 2) + this.PadNumber(month, 2) + this.PadNumber(day, 2);
			}
		}
	}
}
