/*
 * Decodes a GS1 expanded price layout. It builds a "(01)" item number from a leading 9 plus the
 * blocks ReadPaddedBlocks reads from bit 8, and appends that number's check digit. It then adds a
 * 392 or 393 identifier carrying the two decimal-place bits at 48, and finally the general field.
 */
using System.Linq;
namespace QCCodeDetectorCompact
{
	internal class Gs1PriceCode : ExpandedDecoder
	{
		public Gs1PriceCode(string binaryString) : base(binaryString)
		{
			this.remainder = "9" + this.ReadPaddedBlocks(8, new int[]
			{
				10,
				10,
				10,
				10
			}, new int[]
			{
				3,
				3,
				3,
				3
			});
			this.decodedInformation = string.Concat(new string[]
			{
				"(01)",
				this.remainder,
				ExpandedDecoder.CalculateCheckDigit(this.remainder).ToString()
			});
			bool hasCurrency;
			// When bit 5 is set, bits 50..59 hold a 10-bit value padded to three digits, so the
			// general field starts at 60; otherwise it starts at 50.
			int generalFieldStart = (hasCurrency = (this.bitString.Substring(5, 1) == "1")) ? 60 : 50;
			int decimalPlaces = this.ReadBits(48, 2);
			if (!hasCurrency)
			{
				this.decodedInformation = this.decodedInformation + "(392" + this.PadNumber(decimalPlaces, 1) + ")";
			}
			else
			{
				string text = this.decodedInformation;
				Gs1PriceCode code = this;
				string[] array = new string[5];
				array[0] = text;
				array[1] = "(393";
				array[2] = this.PadNumber(decimalPlaces, 1);
				array[3] = ")";
				array[4] = this.PadNumber(this.ReadBits(50, 10), 3);
				code.decodedInformation = string.Concat(array);
			}
			this.decodedInformation += this.DecodeGeneralField(generalFieldStart);
		}
	}
}
