/*
 * Corrects symbol errors in a block of Reed-Solomon codewords over GF(2^bits). The constructor
 * builds the field's exponent and log tables from the polynomial, builds a generator polynomial
 * and stores the codewords reversed, so index j holds the coefficient of x^j. Decode computes
 * syndromes, finds the error locator by Berlekamp-Massey, finds its roots by a Chien search and
 * fixes the values with Forney's formula, all in place. Codeword, IsCorrected and ErrorsFound then
 * report the result.
 */
using System;
namespace QCCodeDetectorCompact
{
	internal class ReedSolomonDecoder
	{
		private readonly int[] polynomialBits = new int[13];

		private readonly int fieldMax;

		private readonly int firstRoot;

		private readonly int[] generator;

		private readonly int symbolBits;

		private readonly int codeLength;

		private readonly int dataLength;

		private readonly int maxErrors;

		private readonly int syndromeCount;

		/// <summary>
		/// alphaTo[i] is alpha^i; indexOf is its inverse log, with -1 for zero.
		/// </summary>
		private readonly int[] alphaTo;

		private readonly int[] indexOf;

		private readonly int[] received;

		private bool corrected;
		private int errorCount;
		public int[] Codeword
		{
			get
			{
				int[] array = new int[received.Length];
				Array.Copy(received, array, received.Length);
				Array.Reverse(array);
				return array;
			}
		}
		public bool IsCorrected
		{
			get
			{
				return corrected;
			}
		}
		public int ErrorsFound
		{
			get
			{
				return errorCount;
			}
		}
		public ReedSolomonDecoder(int[] codewords, int eccCount, int bits, int polynomial, int rootIndex)
		{
			this.codeLength = codewords.Length;
			this.dataLength = this.codeLength - eccCount;
			// eccCount 10 gives maxErrors 5 and 10 syndromes.
			this.maxErrors = eccCount / 2;
			this.syndromeCount = 2 * this.maxErrors;
			this.symbolBits = bits;
			this.firstRoot = rootIndex;
			// Addition binds before the shift, so this is 1 << (bits + 2), which is 1024 for 8-bit
			// symbols.
			this.generator = new int[1 << this.symbolBits + 2];
			this.fieldMax = (1 << this.symbolBits) - 1;
			this.alphaTo = new int[this.fieldMax + 1];
			this.indexOf = new int[this.fieldMax + 1];
			for (int i = 0; i < 10; i++)
			{
				this.polynomialBits[i] = (((polynomial & (1 << i)) == 0) ? 0 : 1);
			}
			this.BuildField();
			this.BuildGenerator();
			this.received = new int[codewords.Length];
			Array.Copy(codewords, this.received, this.received.Length);
			Array.Reverse(this.received);
			this.corrected = false;
			this.errorCount = 0;
		}
		/// <summary>
		/// The first symbolBits powers are single bits, and alphaTo[symbolBits] collects the
		/// polynomial's bits below symbolBits. Each later power shifts the previous one left and
		/// XORs that value in when the top bit overflows. With bits 8 and polynomial 0x11D,
		/// alphaTo[8] = 1^4^8^16 = 29 and alphaTo[9] = 58.
		/// </summary>
		private void BuildField()
		{
			int num = 1;
			this.alphaTo[this.symbolBits] = 0;
			for (int i = 0; i < this.symbolBits; i++)
			{
				this.alphaTo[i] = num;
				this.indexOf[this.alphaTo[i]] = i;
				if (this.polynomialBits[i] != 0)
				{
					this.alphaTo[this.symbolBits] ^= num;
				}
				num <<= 1;
			}
			this.indexOf[this.alphaTo[this.symbolBits]] = this.symbolBits;
			num >>= 1;
			for (int i = this.symbolBits + 1; i < this.fieldMax; i++)
			{
				if (this.alphaTo[i - 1] >= num)
				{
					this.alphaTo[i] = (this.alphaTo[this.symbolBits] ^ (this.alphaTo[i - 1] ^ num) << 1);
				}
				else
				{
					this.alphaTo[i] = this.alphaTo[i - 1] << 1;
				}
				this.indexOf[this.alphaTo[i]] = i;
			}
			this.indexOf[0] = -1;
		}
		/// <summary>
		/// Multiplies out (x + alpha^(firstRoot+i-1)) for i = 1 to eccCount one factor at a time,
		/// then stores each coefficient as a log.
		/// </summary>
		private void BuildGenerator()
		{
			this.generator[0] = this.alphaTo[this.firstRoot];
			this.generator[1] = 1;
			for (int i = 2; i <= this.codeLength - this.dataLength; i++)
			{
				this.generator[i] = 1;
				for (int j = i - 1; j > 0; j--)
				{
					if (this.generator[j] != 0)
					{
						this.generator[j] = (this.generator[j - 1] ^ this.alphaTo[(this.indexOf[this.generator[j]] + i + this.firstRoot - 1) % this.fieldMax]);
					}
					else
					{
						this.generator[j] = this.generator[j - 1];
					}
				}
				this.generator[0] = this.alphaTo[(this.indexOf[this.generator[0]] + i + this.firstRoot - 1) % this.fieldMax];
			}
			for (int i = 0; i <= this.codeLength - this.dataLength; i++)
			{
				this.generator[i] = this.indexOf[this.generator[i]];
			}
		}
		/// <summary>
		/// quality stays 0 if the locator degree exceeds maxErrors and is 1 when every syndrome is
		/// zero; IsCorrected is the success flag.
		/// </summary>
		public void Decode(out float quality)
		{
			int[] array = new int[(1 << this.symbolBits + 2) + 10];
			int[] array2 = new int[(1 << this.symbolBits + 2) + 10];
			int[] array3 = new int[(1 << this.symbolBits + 2) + 10];
			int[] array4 = new int[(1 << this.symbolBits + 2) + 10];
			int[] array5 = new int[(1 << this.symbolBits + 2) + 10];
			int[] array6 = new int[(1 << this.symbolBits + 1) + 10];
			int[] array7 = new int[(1 << this.symbolBits + 1) + 10];
			int[] array8 = new int[(1 << this.symbolBits + 1) + 10];
			int[] array9 = new int[(1 << this.symbolBits + 2) + 10];
			int[] array10 = new int[(1 << this.symbolBits + 1) + 10];
			int[] array11 = new int[(1 << this.symbolBits + 2) + 10];
			int[] array12 = new int[(1 << this.symbolBits + 2) + 10];
			int[] array13 = new int[(1 << this.symbolBits + 2) + 10];
			quality = 0f;
			int[][] array14 = new int[this.fieldMax + 1][];
			for (int i = 0; i < array14.Length; i++)
			{
				array14[i] = new int[(1 << this.symbolBits + 2) + 10];
			}
			// Syndrome i is the received polynomial evaluated at alpha^(firstRoot+i-1) by summing
			// logs, and it is kept as a log.
			int num = 0;
			for (int i = 1; i <= this.syndromeCount; i++)
			{
				array4[i] = 0;
				for (int j = 0; j < this.codeLength; j++)
				{
					if (this.received[j] != 0)
					{
						array4[i] ^= this.alphaTo[(this.indexOf[this.received[j]] + (i + this.firstRoot - 1) * j) % this.fieldMax];
					}
				}
				if (array4[i] != 0)
				{
					num++;
				}
				array4[i] = this.indexOf[array4[i]];
			}
			if (num <= 0)
			{
				this.errorCount = 0;
				this.corrected = true;
				quality = 1f;
				return;
			}
			array4[0] = 0;
			array6[0] = 0;
			for (int i = 1; i <= this.fieldMax - this.dataLength; i++)
			{
				array5[i] = array4[i];
			}
			// Berlekamp-Massey state per step u (num2): array holds discrepancies as logs, array2
			// the locator degree, array3 u minus that degree and array14[u] the locator.
			array[0] = 0;
			array[1] = array5[1];
			array14[0][0] = 0;
			array14[1][0] = 1;
			for (int i = 1; i < this.syndromeCount; i++)
			{
				array14[0][i] = -1;
				array14[1][i] = 0;
			}
			array2[0] = 0;
			array2[1] = 0;
			array3[0] = -1;
			array3[1] = 0;
			int num2 = 0;
			if (0 < this.syndromeCount)
			{
				do
				{
					num2++;
					// With zero discrepancy the locator carries over. The old one becomes logs
					// because later steps read earlier locators in log form.
					if (array[num2] == -1)
					{
						array2[num2 + 1] = array2[num2];
						for (int i = 0; i <= array2[num2]; i++)
						{
							array14[num2 + 1][i] = array14[num2][i];
							array14[num2][i] = this.indexOf[array14[num2][i]];
						}
					}
					else
					{
						// Pick the earlier step q with nonzero discrepancy and the largest u minus
						// degree. Then set locator(u+1) = locator(u) +
						// (d_u/d_q)·x^(u-q)·locator(q), with degree max(l_u, l_q+u-q).
						int num3 = num2 - 1;
						while (array[num3] == -1 && num3 > 0)
						{
							num3--;
						}
						if (num3 > 0)
						{
							int num4 = num3;
							do
							{
								num4--;
								if (array[num4] != -1)
								{
									if (array3[num3] < array3[num4])
									{
										num3 = num4;
									}
								}
							}
							while (num4 > 0);
						}
						if (array2[num2] > array2[num3] + num2 - num3)
						{
							array2[num2 + 1] = array2[num2];
						}
						else
						{
							array2[num2 + 1] = array2[num3] + num2 - num3;
						}
						for (int i = 0; i < this.syndromeCount; i++)
						{
							array14[num2 + 1][i] = 0;
						}
						for (int k = 0; k <= array2[num3]; k++)
						{
							if (array14[num3][k] != -1)
							{
								array14[num2 + 1][k + num2 - num3] = this.alphaTo[(array[num2] + this.fieldMax - array[num3] + array14[num3][k]) % this.fieldMax];
							}
						}
						for (int i = 0; i <= array2[num2]; i++)
						{
							array14[num2 + 1][i] ^= array14[num2][i];
							array14[num2][i] = this.indexOf[array14[num2][i]];
						}
					}
					array3[num2 + 1] = num2 - array2[num2 + 1];
					if (num2 < this.syndromeCount)
					{
						// Next discrepancy: S(u+1) plus the sum of locator coefficient i times
						// S(u+1-i).
						array[num2 + 1] = ((array5[num2 + 1] != -1) ? this.alphaTo[array5[num2 + 1]] : 0);
						for (int i = 1; i <= array2[num2 + 1]; i++)
						{
							if (array5[num2 + 1 - i] != -1 && array14[num2 + 1][i] != 0)
							{
								array[num2 + 1] ^= this.alphaTo[(array5[num2 + 1 - i] + this.indexOf[array14[num2 + 1][i]]) % this.fieldMax];
							}
						}
						array[num2 + 1] = this.indexOf[array[num2 + 1]];
					}
					// Stops after 2t steps; the while test also stops once the degree exceeds t.
					if (num2 >= this.syndromeCount)
					{
						break;
					}
				}
				while (array2[num2 + 1] <= this.syndromeCount / 2);
			}
			num2++;
			if (array2[num2] > this.maxErrors)
			{
				return;
			}
			// maxErrors 5 and a degree-2 locator give quality 0.6.
			quality = (float)(this.maxErrors - array2[num2]) / (float)this.maxErrors;
			for (int i = 0; i <= array2[num2]; i++)
			{
				array14[num2][i] = this.indexOf[array14[num2][i]];
			}
			for (int i = 1; i <= array2[num2]; i++)
			{
				array10[i] = array14[num2][i];
			}
			// Chien search: each pass adds k to coefficient k's log, so num3 is the locator's
			// value at alpha^j. A root j marks position fieldMax - j.
			int num5 = 0;
			for (int j = 1; j <= this.fieldMax; j++)
			{
				int num3 = 1;
				for (int k = 1; k <= array2[num2]; k++)
				{
					if (array10[k] != -1)
					{
						array10[k] = (array10[k] + k) % this.fieldMax;
						num3 ^= this.alphaTo[array10[k]];
					}
				}
				if (num3 == 0)
				{
					array7[num5] = j;
					array8[num5] = this.fieldMax - j;
					num5++;
				}
			}
			// Fewer roots than the degree: the block is left unchanged and IsCorrected stays
			// false.
			if (num5 != array2[num2])
			{
				return;
			}
			// Error evaluator: the syndrome polynomial with constant term 1, times the locator,
			// truncated to degree 2t.
			array5[0] = 0;
			for (int i = 1; i <= this.syndromeCount; i++)
			{
				array11[i] = 0;
			}
			for (int i = 0; i <= this.syndromeCount; i++)
			{
				for (int k = 0; k <= array2[num2]; k++)
				{
					if (i + k <= this.syndromeCount && array5[i] != -1 && array14[num2][k] != -1)
					{
						array11[i + k] ^= this.alphaTo[(array5[i] + array14[num2][k]) % this.fieldMax];
					}
				}
			}
			for (int i = 0; i <= this.syndromeCount; i++)
			{
				array11[i] = this.indexOf[array11[i]];
			}
			int num6 = array2[num2];
			for (int i = 1; i <= num6; i++)
			{
				array12[i] = 0;
			}
			for (int i = 0; i <= 0; i++)
			{
				for (int k = 0; k <= array2[num2]; k++)
				{
					if (array6[i] != -1 && array14[num2][k] != -1)
					{
						array12[i + k] ^= this.alphaTo[(array6[i] + array14[num2][k]) % this.fieldMax];
					}
				}
			}
			for (int i = 0; i <= num6; i++)
			{
				array12[i] = this.indexOf[array12[i]];
			}
			for (int i = 0; i <= num6; i++)
			{
				array13[i] = -1;
			}
			// Odd-degree locator terms shifted down by one give the formal derivative in
			// characteristic 2.
			for (int i = 0; i <= num6; i++)
			{
				if (i % 2 != 0)
				{
					array13[i - 1] = array12[i];
				}
			}
			// Forney: the evaluator's value at each root, scaled by a power of the location set by
			// firstRoot and divided by the derivative's value, is XORed into that symbol. A
			// location past the stored codewords clears IsCorrected.
			bool flag = false;
			for (int j = 0; j < num6; j++)
			{
				array9[array8[j]] = 0;
				for (int i = 0; i <= this.syndromeCount; i++)
				{
					if (array11[i] != -1 && array7[j] != -1)
					{
						array9[array8[j]] ^= this.alphaTo[(array11[i] + i * array7[j]) % this.fieldMax];
					}
				}
				if (array9[array8[j]] != 0 && array8[j] != -1)
				{
					array9[array8[j]] = this.alphaTo[(this.indexOf[array9[array8[j]]] + array8[j] * (2 - this.firstRoot + this.fieldMax)) % this.fieldMax];
				}
				if (array9[array8[j]] != 0)
				{
					array9[array8[j]] = this.indexOf[array9[array8[j]]];
					int num3 = 0;
					for (int i = 0; i <= num6; i++)
					{
						if (array13[i] != -1 && array7[j] != -1)
						{
							num3 ^= this.alphaTo[(array13[i] + i * array7[j]) % this.fieldMax];
						}
					}
					array9[array8[j]] = this.alphaTo[(array9[array8[j]] - this.indexOf[num3] + this.fieldMax) % this.fieldMax];
					if (array8[j] < this.received.Length)
					{
						this.received[array8[j]] ^= array9[array8[j]];
					}
					else
					{
						flag = true;
					}
				}
			}
			this.errorCount = num6;
			this.corrected = !flag;
		}
	}
}
