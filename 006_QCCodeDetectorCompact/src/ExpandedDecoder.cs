using System;

namespace QCCodeDetectorCompact {
	/// <summary>
	/// Reads a bit string of '0'/'1' characters; CreateDecoder picks a subclass from the prefix
	/// bits after the first one.
	/// </summary>
	class ExpandedDecoder 
    {
        protected bool isFirstBitSet;
        protected string bitString;
        protected string remainder;
        protected string decodedInformation;
        public ExpandedDecoder(string bits) 
        {
            this.bitString = bits;
            // An empty bit string makes Substring throw here, so callers must pass at least one
            // bit.
            this.isFirstBitSet = bits.Substring(0, 1) == "1";
        }
        /// <summary>
        /// Each lengths[i] bits are read as a number and left-padded with zeros to widths[i]
        /// digits, e.g. 10 bits holding 7 with width 3 give "007".
        /// </summary>
        protected string ReadPaddedBlocks(int position, int[] lengths, int[] widths) 
        {
            string ret = "";
            for (int i = 0; i < lengths.Length; i++) 
            {
                int l = lengths[i];
                string s = Convert.ToString(ReadBits(position, l)).PadLeft(widths[i], '0');
                ret += s;
                position += l;
            }
            return ret;
        }
        /// <summary>
        /// Throws DecodingException instead of reading past the end; CreateDecoder catches it and
        /// returns null.
        /// </summary>
        protected int ReadBits(int position, int length) 
        {
            if (position + length > bitString.Length) 
            {
                throw new ExpandedDecoder.DecodingException();
            }
            return Convert.ToInt32(bitString.Substring(position, length), 2);
        }

        protected string PadNumber(int value, int width) 
        {
            return Convert.ToString(value).PadLeft(width, '0');
        }
        /// <summary>
        /// A value of 10 is the FNC1 separator, not a digit.
        /// </summary>
        private string DigitOrFnc1(int value) 
        {
            if (value == 10) 
            {
                return "FNC1";
            }
            return Convert.ToString(value);
        }
        /// <summary>
        /// Advances position only when the whole pattern fits and matches, so a short tail is never
        /// consumed.
        /// </summary>
        private bool TryConsume(ref int position, string pattern) 
        {
            if (bitString.Length >= position + pattern.Length && bitString.Substring(position, pattern.Length) == pattern) 
            {
                position += pattern.Length;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Walks the bits as a state machine: Initial reads digit pairs, FirstBlock reads 5- or
        /// 6-bit alphanumerics, SecondBlock reads 7- or 8-bit letters and punctuation. Decoding
        /// stops at the first group that no longer fits.
        /// </summary>
        protected string DecodeGeneralField(int position) 
        {
            bool flag = false;
            string ret = "";
            DecodeState value_ = DecodeState.Initial;
            while (position < this.bitString.Length) 
            {
                if (flag) 
                {
                    return ret;
                }
                switch (value_) 
                {
                    case DecodeState.Initial:
                        if (this.TryConsume(ref position, "0000")) 
                        {
                            value_ = DecodeState.FirstBlock;
                        }
                        else 
                        {
                            // Fewer than 4 bits left cannot hold a digit pair, so decoding ends.
                            if (this.bitString.Length < position + 4)
                            {
                                flag = true;
                            }
                            else
                            {
                                // With only 4 to 6 bits left, a single 4-bit digit is read where 1
                                // means 0; a value of 0 adds nothing.
                                if (this.bitString.Length < position + 7)
                                {
                                    int l = ReadBits(position, 4);
                                    if (l >= 1)
                                    {
                                        ret += DigitOrFnc1(l - 1);
                                    }
                                    flag = true;
                                }
                                else
                                {
                                    // A 7-bit group holds two base-11 values offset by 8, e.g.
                                    // 8+3*11+5 = 46 decodes to "35"; 10 in either place becomes
                                    // FNC1.
                                    int pair = ReadBits(position, 7) - 8;
                                    int first = pair / 11;
                                    int second = pair % 11;
                                    ret = ret + DigitOrFnc1(first) + DigitOrFnc1(second);
                                    position += 7;
                                }
                            }
                        }
                        break;
                    case DecodeState.FirstBlock:
                        // Substring throws when position is at the end; the while condition keeps
                        // position below the length here.
                        if (!(this.bitString.Substring(position, 1) == "0"))
                        {
                            if (this.bitString.Length < position + 6)
                            {
                                flag = true;
                            }
                            else
                            {
                                // The 5 bits after the leading 1 index AlphanumericCharacters;
                                // indexes past its end become "?".
                                int i = ReadBits(position + 1, 5);
                                if (i >= 0 && i < AlphanumericCharacters.Length)
                                {
                                    ret += AlphanumericCharacters.Substring(i, 1);
                                }
                                else
                                {
                                    ret += "?";
                                }
                                position += 6;
                            }
                        }
                        else
                        {
                            // "000" goes back to digit pairs and "00100" moves on to letters; both
                            // are tried before the 5-bit digit read because they share its leading
                            // 0.
                            if (this.TryConsume(ref position, "000"))
                            {
                                value_ = DecodeState.Initial;
                            }
                            else
                            {
                                if (this.TryConsume(ref position, "00100"))
                                {
                                    value_ = DecodeState.SecondBlock;
                                }
                                else
                                {
                                    if (this.bitString.Length < position + 5)
                                    {
                                        flag = true;
                                    }
                                    else
                                    {
                                        // Values 5 to 14 are digits 0 to 9 and 15 is FNC1, e.g. 9
                                        // gives "4".
                                        int c = ReadBits(position + 1, 4);
                                        if (c >= 5 && c <= 14)
                                        {
                                            ret += PadNumber(c - 5, 1);
                                        }
                                        else
                                        {
                                            if (c == 15)
                                            {
                                                ret += "FNC1";
                                            }
                                            else
                                            {
                                                ret += "?";
                                            }
                                        }
                                        position += 5;
                                    }
                                }
                            }
                        }
                        break;
                    case DecodeState.SecondBlock:
                        if (!(this.bitString.Substring(position, 1) == "0"))
                        {
                            if (this.bitString.Length < position + 7)
                            {
                                flag = true;
                            }
                            else
                            {
                                // 6 bits after the leading 1: 0 to 51 index the letters; a larger
                                // value instead means an 8-bit punctuation group.
                                int m = this.ReadBits(position + 1, 6);
                                if (m >= 0 && m <= 51)
                                {
                                    ret += LetterCharacters.Substring(m, 1);
                                    position += 7;
                                }
                                else
                                {
                                    if (this.bitString.Length < position + 8)
                                    {
                                        flag = true;
                                    }
                                    else
                                    {
                                        // Punctuation sits in the low 5 bits of the 8-bit group; 8
                                        // to 28 map to the 21 characters of PunctuationCharacters.
                                        m = this.ReadBits(position + 3, 5);
                                        if (m >= 8 && m <= 28)
                                        {
                                            ret += PunctuationCharacters.Substring(m - 8, 1);
                                        }
                                        else
                                        {
                                            ret += "?";
                                        }
                                        position += 8;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In this state "00100" switches back to the alphanumeric block
                            // instead of forward.
                            if (this.TryConsume(ref position, "000"))
                            {
                                value_ = DecodeState.Initial;
                            }
                            else
                            {
                                if (this.TryConsume(ref position, "00100"))
                                {
                                    value_ = DecodeState.FirstBlock;
                                }
                                else
                                {
                                    if (this.bitString.Length < position + 5)
                                    {
                                        flag = true;
                                    }
                                    else
                                    {
                                        int n = this.ReadBits(position + 1, 4);
                                        if (n >= 5 && n <= 14)
                                        {
                                            ret += PadNumber(n - 5, 1);
                                        }
                                        else
                                        {
                                            if (n == 15)
                                            {
                                                ret += "FNC1";
                                            }
                                            else
                                            {
                                                ret += "?";
                                            }
                                        }
                                        position += 5;
                                    }
                                }
                            }
                        }
                        break;
                }
            }
            return ret;
        }
        /// <summary>
        /// Weights the first 13 digits 3,1,3,... and returns the amount that rounds the sum up to a
        /// multiple of 10, e.g. sum 87 gives 3. Needs at least 13 digits.
        /// </summary>
        public static int CalculateCheckDigit(string digits) 
        {
            int ret = 0;
            for(int i=0;i<13;i++)
            {
                ret += System.Convert.ToInt32(digits.Substring(i, 1)) * (i%2 == 0 ? 3 : 1);
            }
            ret %= 10;
            if (ret != 0)
            {
                ret = 10 - ret;
            }
            return ret;
        }
        /// <summary>
        /// Patterns are tried in order starting from the second bit; "1" is checked first since the
        /// others begin with 0. Unmatched prefixes and decoding failures give null.
        /// </summary>
        public static ExpandedDecoder CreateDecoder(string bits) {
            string string2 = null;
            ExpandedDecoder result = null;
            foreach (string text in new string[]
			{
				"1",
				"00",
				"010",
				"0110",
				"0111"
			}) 
            {
                // Patterns longer than the bits after the first one are skipped.
                if (bits.Length >= 1 + text.Length && bits.Substring(1, text.Length) == text) 
                {
                    string2 = text;
                    break;
                }
            }
            try 
            {
                string text = string2;
                if (text != null) 
                {
                    if (!(text == "1")) 
                    {
                        if (text == "00") 
                        {
                            return new Gs1FixedEncoder(bits);
                        }
                        if (text == "010") 
                        {
                            return new Gs1WeightEncoder(bits);
                        }
                        if (text == "0110") 
                        {
                            return new Gs1PriceCode(bits);
                        }
                        if (text == "0111") 
                        {
                            return new Gs1DateWeightEncoder(bits);
                        }
                    }
                    else 
                    {
                        result = new Gs1GtinSegment(bits);
                    }
                }
            }
            catch (ExpandedDecoder.DecodingException) 
            {
            }
            return result;
        }
		private const string AlphanumericCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ*,-./";
		private const string LetterCharacters = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
		private const string PunctuationCharacters = "!\"%&'()*+,-./:;<=>?_ ";
		public string DecodedInformation 
        {
			get 
            {
				return this.decodedInformation;
			}
		}
		private class DecodingException : Exception 
        {
		}
		private enum DecodeState 
        {
			Initial,
			FirstBlock,
			SecondBlock
		}
	}
}
