/*
 * Holds one symbol's module matrix and reads codewords from it. After construction the caller
 * fills Modules, indexed [y][x]. Calls then run in order: ReadFormatInfo recovers the level and
 * mask, ReadCodewords unmasks and reads data bits in placement order into CodewordBits, and
 * GetBlockLayout splits the codewords into blocks. Versions above 40 use separate sizes, tables,
 * masks and format decoding.
 */
namespace QCCodeDetectorCompact
{
	internal class QRVersionInfo
	{
		public readonly bool IsHighVersion;
		public readonly int VersionNumber;
		public readonly int Dimension;
		public readonly int CodewordCount;
		/// <summary>
		/// Total error-correction codewords over all blocks; GetBlockLayout divides it by the block
		/// count, and DataCodewords is what remains.
		/// </summary>
		public int EccCodewordsPerBlock;
		public int DataCodewords;
		public readonly QRCodePoint[,] AlignmentCenters;
		public readonly int[] AlignmentPositions;
		public readonly bool[][] Modules;
		public readonly bool[][] MaskedModules;
		public readonly int[] CodewordBits;
		private readonly bool[][] functionModules;
		public ScanPhase Level;
		public byte MaskPattern;
		public QRVersionInfo(int version)
		{
			VersionNumber = version;
			IsHighVersion = (VersionNumber > 40);
			// Side length in modules: 17 + 4v up to version 40 (version 1 gives 21, version 40
			// gives 177), otherwise 9 + 2(v − 40), so version 41 gives 11.
			Dimension = (IsHighVersion ? (9 + (VersionNumber - 40) * 2) : (17 + 4 * VersionNumber));
			CodewordCount = QRCodeTables.TotalCodewords[VersionNumber - 1];
			CodewordBits = new int[CodewordCount];
			if (!IsHighVersion)
			{
				AlignmentPositions = QRCodeTables.AlignmentCoords[VersionNumber - 1];
				int count = AlignmentPositions.Length;
				AlignmentCenters = new QRCodePoint[count, count];
				for (int row = 0; row < count; row++)
				{
					for (int col = 0; col < count; col++)
					{
						AlignmentCenters[row, col] = new QRCodePoint(AlignmentPositions[col], AlignmentPositions[row]);
					}
				}
			}
			Modules = new bool[Dimension][];
			MaskedModules = new bool[Dimension][];
			functionModules = new bool[Dimension][];
			for (int i = 0; i < Dimension; i++)
			{
				Modules[i] = new bool[Dimension];
				MaskedModules[i] = new bool[Dimension];
				functionModules[i] = new bool[Dimension];
			}
		}
		/// <summary>
		/// Returns false when ReadFormatBits yields 0 or when the level is not allowed for this
		/// version. The corrected bits are XORed with a fixed constant, and the top five are kept.
		/// Versions up to 40 split those into a 2-bit level index and a 3-bit mask; higher versions
		/// split them into a 3-bit level index and a 2-bit mask.
		/// </summary>
		public bool ReadFormatInfo()
		{
			short format = ReadFormatBits();
			if (format == 0)
			{
				return false;
			}
			if (!IsHighVersion)
			{
				format ^= 21522;
				format = (short)(format >> 10);
				Level = QRCodeTables.ErrorCorrectionLevels[format >> 3];
				MaskPattern = (byte)(format & 7);
			}
			else
			{
				format ^= 17477;
				format = (short)(format >> 10);
				Level = QRCodeTables.AltErrorCorrectionLevels[format >> 2];
				MaskPattern = (byte)(format & 3);
			}
			// Level Final is accepted only for version 41, and there it means 2 error-correction
			// codewords, with no table lookup.
			if (VersionNumber != 41 && Level == ScanPhase.Final)
			{
				return false;
			}
			EccCodewordsPerBlock = ((Level == ScanPhase.Final) ? 2 : QRCodeTables.EcCodewordsPerBlock[VersionNumber - 1][(int)Level]);
			DataCodewords = CodewordCount - EccCodewordsPerBlock;
			return true;
		}
		private short ReadFormatBits()
		{
			// Snaps the 15 read bits to the nearest valid code. For versions up to 40, it retries
			// with the second copy when more than 3 bits differ.
			QRCodePoint[] positions = ((VersionNumber <= 40) ? QRCodeTables.FormatInfoPoints : QRCodeTables.FinderSeparatorPoints);
			int[] codes = ((VersionNumber <= 40) ? QRCodeTables.FormatBchCodes : QRCodeTables.FormatBchCodesAlt);
			int bits = ReadBits(positions);
			int distance;
			bits = codes[QRCodeTables.FindClosestCode(codes, bits, out distance)];
			if (distance > 3 && VersionNumber <= 40)
			{
				// The second copy runs along row 8 leftward from the right edge for 8 modules,
				// then down column 8 over the last 7 rows. For dimension 21 that is x 20 to 13,
				// then y 14 to 20.
				positions = new QRCodePoint[15];
				for (int i = 0; i < 8; i++)
				{
					positions[i] = new QRCodePoint(Dimension - 1 - i, 8);
				}
				for (int i = 0; i < 7; i++)
				{
					positions[i + 8] = new QRCodePoint(8, Dimension - 7 + i);
				}
				bits = ReadBits(positions);
				bits = codes[QRCodeTables.FindClosestCode(codes, bits, out distance)];
				if (distance > 3)
				{
					return 0;
				}
			}
			return (short)bits;
		}
		private int ReadBits(QRCodePoint[] positions)
		{
			int bits = 0;
			// Bit i comes from positions[i], so positions needs at least 15 entries.
			for (int i = 0; i < 15; i++)
			{
				QRCodePoint position = positions[i];
				if (Modules[position.Y][position.X])
				{
					bits |= 1 << i;
				}
			}
			return bits;
		}
		private void Unmask()
		{
			PixelPredicate mask = (IsHighVersion ? QRCodeTables.AltDataMasks[(int)MaskPattern] : QRCodeTables.DataMasks[(int)MaskPattern]);
			for (int y = 0; y < Dimension; y++)
			{
				for (int x = 0; x < Dimension; x++)
				{
					MaskedModules[y][x] = (Modules[y][x] ^ mask(x, y));
				}
			}
		}
		/// <summary>
		/// Needs ReadFormatInfo to have run first, because Unmask uses MaskPattern. Bits are only
		/// ORed into CodewordBits, so the values are correct after a single call per instance.
		/// </summary>
		public void ReadCodewords()
		{
			Unmask();
			MarkFunctionModules();
			ModuleCursor cursor = new ModuleCursor(Dimension, functionModules, IsHighVersion);
			int index = 0;
			while (index < CodewordCount)
			{
				int lowestBit = 0;
				// These codewords hold only 4 bits, so only bits 7 to 4 are read and the low
				// nibble stays 0.
				bool isHalfCodeword = (VersionNumber == 41 && index == 2)
					|| (VersionNumber == 43 && Level == ScanPhase.Initial && index == 10)
					|| (VersionNumber == 43 && Level == ScanPhase.Second && index == 8);
				if (isHalfCodeword)
				{
					lowestBit = 4;
				}
				for (int bit = 7; bit >= lowestBit; bit--)
				{
					QRCodePoint module = cursor.NextDataModule();
					if (MaskedModules[module.Y][module.X])
					{
						CodewordBits[index] |= 1 << bit;
					}
				}
				index++;
			}
		}
		/// <summary>
		/// Marks the modules that carry no data so ModuleCursor skips them. The top-left 9×9 corner
		/// is always marked. Higher versions add row 0 and column 0. Other versions add the two
		/// other 9×8 corners, the 6×3 blocks next to them from version 7 on, the strips of row 6
		/// and column 6, and a 5×5 square around each alignment centre.
		/// </summary>
		private void MarkFunctionModules()
		{
			for (int y = 0; y <= 8; y++)
			{
				for (int x = 0; x <= 8; x++)
				{
					functionModules[y][x] = true;
				}
			}
			if (IsHighVersion)
			{
				for (int i = 0; i < Dimension; i++)
				{
					functionModules[0][i] = true;
					functionModules[i][0] = true;
				}
			}
			else
			{
				for (int i = 0; i <= 8; i++)
				{
					for (int j = Dimension - 8; j < Dimension; j++)
					{
						functionModules[i][j] = true;
						functionModules[j][i] = true;
					}
				}
				if (VersionNumber > 6)
				{
					for (int i = 0; i <= 5; i++)
					{
						for (int j = Dimension - 11; j < Dimension - 8; j++)
						{
							functionModules[i][j] = true;
							functionModules[j][i] = true;
						}
					}
				}
				for (int i = 8; i < Dimension - 8; i++)
				{
					functionModules[6][i] = true;
					functionModules[i][6] = true;
				}
				int count = AlignmentCenters.GetLength(0);
				for (int row = 0; row < count; row++)
				{
					for (int col = 0; col < count; col++)
					{
						// Skips grid positions (0,0), (last row, 0) and (0, last column), which
						// fall inside the corner regions.
						if ((col != 0 || row != 0) && (col != 0 || row != count - 1) && (row != 0 || col != count - 1))
						{
							QRCodePoint center = AlignmentCenters[row, col];
							for (int y = center.Y - 2; y <= center.Y + 2; y++)
							{
								for (int x = center.X - 2; x <= center.X + 2; x++)
								{
									functionModules[y][x] = true;
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Returns a [data, ecc] pair per block. If the data codewords do not divide evenly, the
		/// last blocks each get one extra: 62 data codewords in 4 blocks give 15, 15, 16 and 16.
		/// </summary>
		public int[][] GetBlockLayout()
		{
			if (VersionNumber == 41)
			{
				return new int[1][]
				{
					new int[2]
					{
						3,
						2
					}
				};
			}
			int blockCount = QRCodeTables.EcBlockCounts[VersionNumber - 1][(int)Level];
			if (blockCount == 1)
			{
				return new int[1][]
				{
					new int[2]
					{
						DataCodewords,
						EccCodewordsPerBlock
					}
				};
			}
			int[][] blocks = new int[blockCount][];
			int longBlocks = DataCodewords % blockCount;
			int shortBlocks = blockCount - longBlocks;
			int eccPerBlock = EccCodewordsPerBlock / blockCount;
			int dataPerBlock = DataCodewords / blockCount;
			for (int i = 0; i < shortBlocks; i++)
			{
				blocks[i] = new int[2]
				{
					dataPerBlock,
					eccPerBlock
				};
			}
			dataPerBlock++;
			for (int i = shortBlocks; i < blockCount; i++)
			{
				blocks[i] = new int[2]
				{
					dataPerBlock,
					eccPerBlock
				};
			}
			return blocks;
		}
	}
}
