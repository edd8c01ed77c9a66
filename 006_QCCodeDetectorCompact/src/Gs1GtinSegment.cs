namespace QCCodeDetectorCompact
{
	/// <summary>
	/// Decodes a GS1 (01) GTIN field followed by a general-purpose field.
	/// </summary>
	internal class Gs1GtinSegment : ExpandedDecoder
	{
		public Gs1GtinSegment(string bits) : base(bits)
		{
			// Reads one 4-bit group as 1 digit, then four 10-bit groups as 3 digits each.
			remainder = ReadPaddedBlocks(4, new int[5]
			{
				4,
				10,
				10,
				10,
				10
			}, new int[5]
			{
				1,
				3,
				3,
				3,
				3
			});
			// The general field starts at bit 48, right after the GTIN groups.
			string generalField = DecodeGeneralField(48);
			decodedInformation = "(01)" + remainder + CalculateCheckDigit(remainder) + generalField;
		}
	}
}
