using System;
using System.Collections;
using System.Drawing;

namespace QCCodeDetectorCompact
{
	internal class QRCodeTables
	{
		public const short FormatMask = 21522;

		public const short AltFormatMask = 17477;
       
		private static bool MaskPattern0(int column, int row)
		{
			return (row + column) % 2 == 0;
		}

		private static bool MaskPattern1(int column, int row)
		{
			return row % 2 == 0;
		}

		private static bool MaskPattern2(int column, int row)
		{
			return column % 3 == 0;
		}

		private static bool MaskPattern3(int column, int row)
		{
			return (row + column) % 3 == 0;
		}

		private static bool MaskPattern4(int column, int row)
		{
			return (row / 2 + column / 3) % 2 == 0;
		}

		private static bool MaskPattern5(int column, int row)
		{
			return row * column % 2 + row * column % 3 == 0;
		}

		private static bool MaskPattern6(int column, int row)
		{
			return (row * column % 2 + row * column % 3) % 2 == 0;
		}

		private static bool MaskPattern7(int column, int row)
		{
			return ((row + column) % 2 + row * column % 3) % 2 == 0;
		}
        
		/// <summary>
		/// Reads the 18-bit version block beside one finder, then the other, accepting the nearest
		/// code only at a Hamming distance below 4.
		/// </summary>
		public static int DecodeVersion(ImageSampler sampler, DetectedQRCode code)
		{
			// Finder patterns are 7 modules wide, so this gives the module size.
			float num1 = code.ThirdMeanWidth / 7f;
			float single = code.ThirdMeanHeight / 7f;
			int num2 = QRCodeTables.ReadVersionBits(sampler, code.thirdCenter, code.horizontalAxis * num1, code.verticalAxis * single, false);
			int num3 = 0;
			int num4 = QRCodeTables.FindClosestCode(QRCodeTables.VersionCodes, num2, out num3);
			if (num3 < 4)
			{
				// VersionCodes begins at version 7, so index 0 means version 7.
				return num4 + 7;
			}
			num2 = QRCodeTables.ReadVersionBits(sampler, code.secondCenter, code.verticalAxis * num1, code.horizontalAxis * num1, false);
			num4 = QRCodeTables.FindClosestCode(QRCodeTables.VersionCodes, num2, out num3);
			if (num3 < 4)
			{
				return num4 + 7;
			}
			// -1 means neither block read close enough to a known code.
			return -1;
		}

		/// <summary>
		/// Samples a 3 by 6 module block and packs its bits either from bit 0 upward or from bit 17
		/// downward.
		/// </summary>
		private static int ReadVersionBits(ImageSampler sampler, PointF point, FloatVector vec_x, FloatVector vec_y, bool reversed)
		{
			PerspectiveGrid grid = new PerspectiveGrid(point, vec_y, vec_x);
			bool[][] bools = new bool[3][];
			for (int i = 0; i < 3; i++)
			{
				bools[i] = new bool[6];
			}
			grid.SampleBlock(sampler, bools, new QRCodePoint(-3, -7), new QRCodePoint(0, 0), 6, 3);
			int num1 = (reversed ? 17 : 0);
			int num2 = 0;
			if (reversed)
			{
				for (int i = 0; i < 3; i++)
				{
					for (int j = 0; j < 6; j++)
					{
						if (bools[i][j])
						{
							num2 |= 1 << num1;
						}
						num1--;
					}
				}
			}
			else
			{
				for (int i = 0; i < 6; i++)
				{
					for (int j = 0; j < 3; j++)
					{
						if (bools[j][i])
						{
							num2 |= 1 << num1;
						}
						num1++;
					}
				}
			}
			return num2;
		}

		/// <summary>
		/// A tie goes to the later code, because of the &lt;= comparison.
		/// </summary>
		public static int FindClosestCode(int[] codes, int value, out int distance)
		{
			distance = 2147483647;
			int num1 = 0;
			for (int i = 0; i < (int)codes.Length; i++)
			{
				int num2 = QRCodeTables.HammingDistance(value, codes[i]);
				if (num2 <= distance)
				{
					distance = num2;
					num1 = i;
				}
			}
			return num1;
		}

		public static int HammingDistance(int first, int second)
		{
			int num = 0;
			int num1 = first ^ second;
			for (int i = 0; i < 32; i++)
			{
				if ((num1 & 1 << (i & 31)) != 0)
				{
					num++;
				}
			}
			return num;
		}

		/// <summary>
		/// Reads count bits most-significant first; positions past the end read as zero but still
		/// advance offset.
		/// </summary>
		public static int ReadBits(BitArray bits, ref int offset, int count)
		{
			int num = 0;
			for (int i = count - 1; i >= 0; i--)
			{
				if (offset < bits.Count && bits[offset])
				{
					num = num | 1 << (i & 31);
				}
				offset++;
			}
			return num;
		}

		public static bool IsPaddingZero(BitArray bits, int offset, int version)
		{
			// Versions up to 40 check 4 bits; versions above that check 3 + 2 * (version - 41).
			int num = (version <= 40 ? 4 : 3 + (version - 41) * 2);
			// Clamped so a short tail checks only the bits that remain.
			num = Math.Min(bits.Length - offset, num);
			int num1 = offset;
			return QRCodeTables.ReadBits(bits, ref num1, num) == 0;
		}
        
		private static readonly int[] VersionCodes;

		public static readonly ScanPhase[] ErrorCorrectionLevels;

		public static readonly ScanPhase[] AltErrorCorrectionLevels;
        
		public static readonly QRCodePoint[] FinderSeparatorPoints;

		/// <summary>
		/// 格式信息（纠错级数和掩码图形标志符）
		/// </summary>
		public static readonly QRCodePoint[] FormatInfoPoints;

		/// <summary>
		/// 格式信息编码，与 21522 异或
		/// </summary>
		public static readonly int[] FormatBchCodes;

		/// <summary>
		/// 格式信息编码，与 17477 异或
		/// </summary>
		public static readonly int[] FormatBchCodesAlt;

		public static readonly int[] TotalCodewords;

		public static readonly int[][] EcCodewordsPerBlock;

		public static readonly int[][] EcBlockCounts;

		public static readonly int[] RunLengthPattern;

		public static readonly int[] FinderRatio;

		public static readonly int[][] AlignmentCoords;

		public static readonly PixelPredicate[] DataMasks;

		public static readonly PixelPredicate[] AltDataMasks;

		static QRCodeTables()
		{
			// Version information codes for versions 7 upward, indexed by version - 7.
			QRCodeTables.VersionCodes = new int[] { 31892, 34236, 39577, 42195, 48118, 51042, 55367, 58893, 63784, 68472, 70749, 76311, 79154, 84390, 87683, 92361, 96236, 102084, 102881, 110507, 110734, 117786, 119615, 126325, 127568, 133589, 136944, 141498, 145311, 150283, 152622, 158308, 161089, 167017 };
			QRCodeTables.ErrorCorrectionLevels = new ScanPhase[] { ScanPhase.Second, default(ScanPhase), ScanPhase.Fourth, ScanPhase.Third };
			QRCodeTables.AltErrorCorrectionLevels = new ScanPhase[] { ScanPhase.Final, default(ScanPhase), ScanPhase.Second, default(ScanPhase), ScanPhase.Second, default(ScanPhase), ScanPhase.Second, ScanPhase.Third };

			QRCodePoint[] p1 = new QRCodePoint[]{
				new QRCodePoint(8, 1),
				new QRCodePoint(8, 2),
				new QRCodePoint(8, 3),
				new QRCodePoint(8, 4),
				new QRCodePoint(8, 5),
				new QRCodePoint(8, 6),
				new QRCodePoint(8, 7),
				new QRCodePoint(8, 8),
				new QRCodePoint(7, 8),
				new QRCodePoint(6, 8),
				new QRCodePoint(5, 8),
				new QRCodePoint(4, 8),
				new QRCodePoint(3, 8),
				new QRCodePoint(2, 8),
				new QRCodePoint(1, 8)
			};
			QRCodeTables.FinderSeparatorPoints = p1;

            // 格式信息
			QRCodePoint[] p2 = new QRCodePoint[]{
				new QRCodePoint(8, 0), 
				new QRCodePoint(8, 1), 
				new QRCodePoint(8, 2), 
				new QRCodePoint(8, 3), 
				new QRCodePoint(8, 4), 
				new QRCodePoint(8, 5), 
				new QRCodePoint(8, 7), 
				new QRCodePoint(8, 8), 
				new QRCodePoint(7, 8), 
				new QRCodePoint(5, 8), 
				new QRCodePoint(4, 8), 
				new QRCodePoint(3, 8), 
				new QRCodePoint(2, 8), 
				new QRCodePoint(1, 8), 
				new QRCodePoint(0, 8)
			};
			QRCodeTables.FormatInfoPoints = p2;
			
			// Format codes indexed by the 5-bit format value, already XORed with FormatMask, so
			// entry 0 equals 21522.
			int[] i = new int[]{
				21522, 20773, 24188, 23371, 17913, 16590, 20375, 19104, 30660, 29427, 32170, 30877, 26159, 25368, 27713, 26998, 5769, 5054, 7399, 6608, 1890, 597, 3340, 2107, 13663, 12392, 16177, 14854, 9396, 8579, 11994, 11245
			};
			QRCodeTables.FormatBchCodes = i;
			int[] i1 = new int[]{
				17477, 16754, 20011, 19228, 21934, 20633, 24512, 23287, 26515, 25252, 28157, 26826, 30328, 29519, 31766, 31009, 1758, 1001, 3248, 2439, 5941, 4610, 7515, 6252, 9480, 8255, 12134, 10833, 13539, 12756, 16013, 15290
			};
			QRCodeTables.FormatBchCodesAlt = i1;
			// Total codewords per version for entries 0 to 39; the last four entries serve the
			// extra versions.
			int[] i2 = new int[]{
				26, 44, 70, 100, 134, 172, 196, 242, 292, 346, 404, 466, 532, 581, 655, 733, 815, 901, 991, 1085, 1156, 1258, 1364, 1474, 1588, 1706, 1828, 1921, 2051, 2185, 2323, 2465, 2611, 2761, 2876, 3034, 3196, 3362, 3532, 3706, 5, 10, 17, 24
			};
			QRCodeTables.TotalCodewords = i2;

            // 列出纠错码中不同类型错误生成的纠错码数量
			int[][] i3 = new int[][]{
				new int[] {
					7,
					10,
					13,
					17
				},
				new int[] {
					10,
					16,
					22,
					28
				},
				new int[] {
					15,
					26,
					36,
					44
				},
				new int[] {
					20,
					36,
					52,
					64
				},
				new int[] {
					26,
					48,
					72,
					88
				},
				new int[] {
					36,
					64,
					96,
					112
				},
				new int[] {
					40,
					72,
					108,
					130
				},
				new int[] {
					48,
					88,
					132,
					156
				},
				new int[] {
					60,
					110,
					160,
					192
				},
				new int[] {
					72,
					130,
					192,
					224
				},
				new int[] {
					80,
					150,
					224,
					264
				},
				new int[] {
					96,
					176,
					260,
					308
				},
				new int[] {
					104,
					198,
					288,
					352
				},
				new int[] {
					120,
					216,
					320,
					384
				},
				new int[] {
					132,
					240,
					360,
					432
				},
				new int[] {
					144,
					280,
					408,
					480
				},
				new int[] {
					168,
					308,
					448,
					532
				},
				new int[] {
					180,
					338,
					504,
					588
				},
				new int[] {
					196,
					364,
					546,
					650
				},
				new int[] {
					224,
					416,
					600,
					700
				},
				new int[] {
					224,
					442,
					644,
					750
				},
				new int[] {
					252,
					476,
					690,
					816
				},
				new int[] {
					270,
					504,
					750,
					900
				},
				new int[] {
					300,
					560,
					810,
					960
				},
				new int[] {
					312,
					588,
					870,
					1050
				},
				new int[] {
					336,
					644,
					952,
					1110
				},
				new int[] {
					360,
					700,
					1020,
					1200
				},
				new int[] {
					390,
					728,
					1050,
					1260
				},
				new int[] {
					420,
					784,
					1140,
					1350
				},
				new int[] {
					450,
					812,
					1200,
					1440
				},
				new int[] {
					480,
					868,
					1290,
					1530
				},
				new int[] {
					510,
					924,
					1350,
					1620
				},
				new int[] {
					540,
					980,
					1440,
					1710
				},
				new int[] {
					570,
					1036,
					1530,
					1800
				},
				new int[] {
					570,
					1064,
					1590,
					1890
				},
				new int[] {
					600,
					1120,
					1680,
					1980
				},
				new int[] {
					630,
					1204,
					1770,
					2100
				},
				new int[] {
					660,
					1260,
					1860,
					2220
				},
				new int[] {
					720,
					1316,
					1950,
					2310
				},
				new int[] {
					750,
					1372,
					2040,
					2430
				},
				new int[]{
					-1,
					-1,
					-1,
					2
				},
				new int[] {
					5,
					6,
					-1,
					-1
				},
				new int[] {
					6,
					8,
					-1,
					-1
				},
				new int[]{
					8,
					10,
					14,
					-1
				}
			};
			QRCodeTables.EcCodewordsPerBlock = i3;
			int[][] i31 = new int[][]{
				new int[] {
					1,
					1,
					1,
					1
				},
				new int[] {
					1,
					1,
					1,
					1
				},
				new int[] {
					1,
					1,
					2,
					2
				},
				new int[] {
					1,
					2,
					2,
					4
				},
				new int[] {
					1,
					2,
					4,
					4
				},
				new int[] {
					2,
					4,
					4,
					4
				},
				new int[] {
					2,
					4,
					6,
					5
				},
				new int[] {
					2,
					4,
					6,
					6
				},
				new int[] {
					2,
					5,
					8,
					8
				},
				new int[] {
					4,
					5,
					8,
					8
				},
				new int[] {
					4,
					5,
					8,
					11
				},
				new int[] {
					4,
					8,
					10,
					11
				},
				new int[] {
					4,
					9,
					12,
					16
				},
				new int[] {
					4,
					9,
					16,
					16
				},
				new int[] {
					6,
					10,
					12,
					18
				},
				new int[] {
					6,
					10,
					17,
					16
				},
				new int[] {
					6,
					11,
					16,
					19
				},
				new int[] {
					6,
					13,
					18,
					21
				},
				new int[] {
					7,
					14,
					21,
					25
				},
				new int[] {
					8,
					16,
					20,
					25
				},
				new int[] {
					8,
					17,
					23,
					25
				},
				new int[] {
					9,
					17,
					23,
					34
				},
				new int[] {
					9,
					18,
					25,
					30
				},
				new int[] {
					10,
					20,
					27,
					32
				},
				new int[] {
					12,
					21,
					29,
					35
				},
				new int[] {
					12,
					23,
					34,
					37
				},
				new int[] {
					12,
					25,
					34,
					40
				},
				new int[] {
					13,
					26,
					35,
					42
				},
				new int[] {
					14,
					28,
					38,
					45
				},
				new int[] {
					15,
					29,
					40,
					48
				},
				new int[] {
					16,
					31,
					43,
					51
				},
				new int[] {
					17,
					33,
					45,
					54
				},
				new int[] {
					18,
					35,
					48,
					57
				},
				new int[] {
					19,
					37,
					51,
					60
				},
				new int[] {
					19,
					38,
					53,
					63
				},
				new int[] {
					20,
					40,
					56,
					66
				},
				new int[] {
					21,
					43,
					59,
					70
				},
				new int[] {
					22,
					45,
					62,
					74
				},
				new int[] {
					24,
					47,
					65,
					77
				},
				new int[] {
					25,
					49,
					68,
					81
				},
				new int[] {
					1,
					1,
					1,
					1
				},
				new int[] {
					1,
					1,
					1,
					1
				},
				new int[] {
					1,
					1,
					1,
					1
				},
				new int[] {
					1,
					1,
					1,
					1
				}
			};
			QRCodeTables.EcBlockCounts = i31;
			QRCodeTables.RunLengthPattern = new int[] { 1, 1, 3, 1, 1 };
			QRCodeTables.FinderRatio = new int[] { 1, 1, 1 };
			// Indexed by version - 1; version 1 has no alignment patterns, hence the empty array.
			int[][] i32 = new int[40][];
			i32[0] = new int[0];
			i32[1] = new int[] { 6, 18 };
			i32[2] = new int[] { 6, 22 };
			i32[3] = new int[] { 6, 26 };
			i32[4] = new int[] { 6, 30 };
			i32[5] = new int[] { 6, 34 };
			i32[6] = new int[] { 6, 22, 38 };
			i32[7] = new int[] { 6, 24, 42 };
			i32[8] = new int[] { 6, 26, 46 };
			i32[9] = new int[] { 6, 28, 50 };
			i32[10] = new int[] { 6, 30, 54 };
			i32[11] = new int[] { 6, 32, 58 };
			i32[12] = new int[] { 6, 34, 62 };
			i32[13] = new int[] { 6, 26, 46, 66 };
			i32[14] = new int[] { 6, 26, 48, 70 };
			i32[15] = new int[] { 6, 26, 50, 74 };
			i32[16] = new int[] { 6, 30, 54, 78 };
			i32[17] = new int[] { 6, 30, 56, 82 };
			i32[18] = new int[] { 6, 30, 58, 86 };
			i32[19] = new int[] { 6, 34, 62, 90 };
			i32[20] = new int[] { 6, 28, 50, 72, 94 };
			i32[21] = new int[] { 6, 26, 50, 74, 98 };
			i32[22] = new int[] { 6, 30, 54, 78, 102 };
			i32[23] = new int[] { 6, 28, 54, 80, 106 };
			i32[24] = new int[] { 6, 32, 58, 84, 110 };
			i32[25] = new int[] { 6, 30, 58, 86, 114 };
			i32[26] = new int[] { 6, 34, 62, 90, 118 };
			i32[27] = new int[] { 6, 26, 50, 74, 98, 122 };
			i32[28] = new int[] { 6, 30, 54, 78, 102, 126 };
			i32[29] = new int[] { 6, 26, 52, 78, 104, 130 };
			i32[30] = new int[] { 6, 30, 56, 82, 108, 134 };
			i32[31] = new int[] { 6, 34, 60, 86, 112, 138 };
			i32[32] = new int[] { 6, 30, 58, 86, 114, 142 };
			i32[33] = new int[] { 6, 34, 62, 90, 118, 146 };
			i32[34] = new int[] { 6, 30, 54, 78, 102, 126, 150 };
			i32[35] = new int[] { 6, 24, 50, 76, 102, 128, 154 };
			i32[36] = new int[] { 6, 28, 54, 80, 106, 132, 158 };
			i32[37] = new int[] { 6, 32, 58, 84, 110, 136, 162 };
			i32[38] = new int[] { 6, 26, 54, 82, 110, 138, 166 };
			i32[39] = new int[] { 6, 30, 58, 86, 114, 142, 170 };
			QRCodeTables.AlignmentCoords = i32;
            // mask 图形
			PixelPredicate[] masks = new PixelPredicate[8];
			masks[0] = new PixelPredicate(QRCodeTables.MaskPattern0);
			masks[1] = new PixelPredicate(QRCodeTables.MaskPattern1);
			masks[2] = new PixelPredicate(QRCodeTables.MaskPattern2);
			masks[3] = new PixelPredicate(QRCodeTables.MaskPattern3);           
			masks[4] = new PixelPredicate(QRCodeTables.MaskPattern4);
            masks[5] = new PixelPredicate(QRCodeTables.MaskPattern5);
            masks[6] = new PixelPredicate(QRCodeTables.MaskPattern6);
			masks[7] = new PixelPredicate(QRCodeTables.MaskPattern7);
			QRCodeTables.DataMasks = masks;
			// A subset of the main mask predicates, reused for the alternate format.
			PixelPredicate[] altMasks = new PixelPredicate[4];
			altMasks[0] = new PixelPredicate(QRCodeTables.MaskPattern1);
			altMasks[1] = new PixelPredicate(QRCodeTables.MaskPattern4);
			altMasks[2] = new PixelPredicate(QRCodeTables.MaskPattern6);
			altMasks[3] = new PixelPredicate(QRCodeTables.MaskPattern7);
			QRCodeTables.AltDataMasks = altMasks;
		}
	} 
}
