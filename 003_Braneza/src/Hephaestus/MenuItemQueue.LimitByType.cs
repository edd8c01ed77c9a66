using System;
using System.Data;
using System.Text;
using System.Data.SqlServerCe;
using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;

namespace Hephaestus
{
	static partial class MenuItemQueue
	{
		/// <summary>
		/// Returns the newest stored limit of the given type, or null when no row of that type
		/// exists.
		/// </summary>
		public static Braneza.Hephaestus.Data.Limit IncreaseDirectory(Braneza.Hephaestus.Data.LimitTypes activeVariable)
		{
			Braneza.Hephaestus.Data.Limit limit = null;
			// Every use of the shared connection locks on it, so only one command or reader is
			// active on it at a time.
			lock (currentSession)
			{
				try
				{
					// The column name comes from the Type property of Limit, and the enum is
					// inserted as its integer value. For example, a type whose value is 3 gives
					// "... Where <column> = 3 order by ID DESC". TOP 1 with ID descending returns
					// only the row with the highest ID for that type.
					using (SqlCeCommand command = new SqlCeCommand(string.Format("SELECT TOP 1 * FROM [Limit] Where {0} = {1} order by ID DESC", new Limit().DbField(t => t.Type), ((int)activeVariable).ToString()), currentSession))
					{
						// This runs after the command is built but before it executes, while the
						// lock is still held.
						ReduceDisk();
						// CloseConnection closes the shared session when the reader is disposed.
						// Any later use of currentSession must expect a closed connection and
						// reopen it.
						using (SqlCeDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection))
						{
						    // With TOP 1 there is at most one row, so the loop body runs zero or
						    // one time.
						    while (reader.Read())
							{
							// Columns are read by position, so the table's column order must match
							// exactly: 0 ID, 1 Date, 2-41 L0-L39, 42-81 H0-H39, 82 Type, 83 Name,
							// 84-123 A0-A39, 124-163 B0-B39. Adding or reordering a column shifts
							// every later index.
							limit = new Limit
							{
								ID = reader.GetInt32(0),
								Date = reader.GetDateTime(1),
								L0 = reader.GetFloat(2),
								L1 = reader.GetFloat(3),
								L2 = reader.GetFloat(4),
								L3 = reader.GetFloat(5),
								L4 = reader.GetFloat(6),
								L5 = reader.GetFloat(7),
								L6 = reader.GetFloat(8),
								L7 = reader.GetFloat(9),
								L8 = reader.GetFloat(10),
								L9 = reader.GetFloat(11),
								L10 = reader.GetFloat(12),
								L11 = reader.GetFloat(13),
								L12 = reader.GetFloat(14),
								L13 = reader.GetFloat(15),
								L14 = reader.GetFloat(16),
								L15 = reader.GetFloat(17),
								L16 = reader.GetFloat(18),
								L17 = reader.GetFloat(19),
								L18 = reader.GetFloat(20),
								L19 = reader.GetFloat(21),
								L20 = reader.GetFloat(22),
								L21 = reader.GetFloat(23),
								L22 = reader.GetFloat(24),
								L23 = reader.GetFloat(25),
								L24 = reader.GetFloat(26),
								L25 = reader.GetFloat(27),
								L26 = reader.GetFloat(28),
								L27 = reader.GetFloat(29),
								L28 = reader.GetFloat(30),
								L29 = reader.GetFloat(31),
								L30 = reader.GetFloat(32),
								L31 = reader.GetFloat(33),
								L32 = reader.GetFloat(34),
								L33 = reader.GetFloat(35),
								L34 = reader.GetFloat(36),
								L35 = reader.GetFloat(37),
								L36 = reader.GetFloat(38),
								L37 = reader.GetFloat(39),
								L38 = reader.GetFloat(40),
								L39 = reader.GetFloat(41),
								H0 = reader.GetFloat(42),
								H1 = reader.GetFloat(43),
								H2 = reader.GetFloat(44),
								H3 = reader.GetFloat(45),
								H4 = reader.GetFloat(46),
								H5 = reader.GetFloat(47),
								H6 = reader.GetFloat(48),
								H7 = reader.GetFloat(49),
								H8 = reader.GetFloat(50),
								H9 = reader.GetFloat(51),
								H10 = reader.GetFloat(52),
								H11 = reader.GetFloat(53),
								H12 = reader.GetFloat(54),
								H13 = reader.GetFloat(55),
								H14 = reader.GetFloat(56),
								H15 = reader.GetFloat(57),
								H16 = reader.GetFloat(58),
								H17 = reader.GetFloat(59),
								H18 = reader.GetFloat(60),
								H19 = reader.GetFloat(61),
								H20 = reader.GetFloat(62),
								H21 = reader.GetFloat(63),
								H22 = reader.GetFloat(64),
								H23 = reader.GetFloat(65),
								H24 = reader.GetFloat(66),
								H25 = reader.GetFloat(67),
								H26 = reader.GetFloat(68),
								H27 = reader.GetFloat(69),
								H28 = reader.GetFloat(70),
								H29 = reader.GetFloat(71),
								H30 = reader.GetFloat(72),
								H31 = reader.GetFloat(73),
								H32 = reader.GetFloat(74),
								H33 = reader.GetFloat(75),
								H34 = reader.GetFloat(76),
								H35 = reader.GetFloat(77),
								H36 = reader.GetFloat(78),
								H37 = reader.GetFloat(79),
								H38 = reader.GetFloat(80),
								H39 = reader.GetFloat(81),
								Type = (LimitTypes)reader.GetInt16(82),
								Name = reader.GetString(83),
								A0 = reader.GetFloat(84),
								A1 = reader.GetFloat(85),
								A2 = reader.GetFloat(86),
								A3 = reader.GetFloat(87),
								A4 = reader.GetFloat(88),
								A5 = reader.GetFloat(89),
								A6 = reader.GetFloat(90),
								A7 = reader.GetFloat(91),
								A8 = reader.GetFloat(92),
								A9 = reader.GetFloat(93),
								A10 = reader.GetFloat(94),
								A11 = reader.GetFloat(95),
								A12 = reader.GetFloat(96),
								A13 = reader.GetFloat(97),
								A14 = reader.GetFloat(98),
								A15 = reader.GetFloat(99),
								A16 = reader.GetFloat(100),
								A17 = reader.GetFloat(101),
								A18 = reader.GetFloat(102),
								A19 = reader.GetFloat(103),
								A20 = reader.GetFloat(104),
								A21 = reader.GetFloat(105),
								A22 = reader.GetFloat(106),
								A23 = reader.GetFloat(107),
								A24 = reader.GetFloat(108),
								A25 = reader.GetFloat(109),
								A26 = reader.GetFloat(110),
								A27 = reader.GetFloat(111),
								A28 = reader.GetFloat(112),
								A29 = reader.GetFloat(113),
								A30 = reader.GetFloat(114),
								A31 = reader.GetFloat(115),
								A32 = reader.GetFloat(116),
								A33 = reader.GetFloat(117),
								A34 = reader.GetFloat(118),
								A35 = reader.GetFloat(119),
								A36 = reader.GetFloat(120),
								A37 = reader.GetFloat(121),
								A38 = reader.GetFloat(122),
								A39 = reader.GetFloat(123),
								B0 = reader.GetFloat(124),
								B1 = reader.GetFloat(125),
								B2 = reader.GetFloat(126),
								B3 = reader.GetFloat(127),
								B4 = reader.GetFloat(128),
								B5 = reader.GetFloat(129),
								B6 = reader.GetFloat(130),
								B7 = reader.GetFloat(131),
								B8 = reader.GetFloat(132),
								B9 = reader.GetFloat(133),
								B10 = reader.GetFloat(134),
								B11 = reader.GetFloat(135),
								B12 = reader.GetFloat(136),
								B13 = reader.GetFloat(137),
								B14 = reader.GetFloat(138),
								B15 = reader.GetFloat(139),
								B16 = reader.GetFloat(140),
								B17 = reader.GetFloat(141),
								B18 = reader.GetFloat(142),
								B19 = reader.GetFloat(143),
								B20 = reader.GetFloat(144),
								B21 = reader.GetFloat(145),
								B22 = reader.GetFloat(146),
								B23 = reader.GetFloat(147),
								B24 = reader.GetFloat(148),
								B25 = reader.GetFloat(149),
								B26 = reader.GetFloat(150),
								B27 = reader.GetFloat(151),
								B28 = reader.GetFloat(152),
								B29 = reader.GetFloat(153),
								B30 = reader.GetFloat(154),
								B31 = reader.GetFloat(155),
								B32 = reader.GetFloat(156),
								B33 = reader.GetFloat(157),
								B34 = reader.GetFloat(158),
								B35 = reader.GetFloat(159),
								B36 = reader.GetFloat(160),
								B37 = reader.GetFloat(161),
								B38 = reader.GetFloat(162),
								B39 = reader.GetFloat(163)
							};
						    }
					    reader.Close();
						}

					}
				}
				catch (Exception e)
				{
					// Every failure, including a schema or type mismatch in the reads above, is
					// wrapped in a DatabaseException that keeps the original as its inner
					// exception. The message text does not name this method.
					throw new DatabaseException("Incorrect updateConfigurationDirectoryID call", e);
				}
			}
			// Still null here if no row matched.
			return limit;
		}
	}
}
