using System;
using System.Data;
using Braneza.Hephaestus.Data;
using System.Data.SqlServerCe;
using System.Collections.Generic;

namespace Hephaestus
{
    internal static partial class BookmarkManager
    {
        /// <summary>
        /// Loads all the limits stored in the database.
        /// </summary>
        /// <returns>The list of limits.</returns>
        public static List<Limit> ProcessToolbar()
        {
            // The list is local and is only filled after each row has been fully read, so callers
            // never share it. An empty table yields an empty list, never null.
            List<Limit> arrayOfLimits = new List<Limit>();
            // Everything that touches the shared connection, including building the command,
            // happens while nodeSet is locked. Other code using the same connection must lock the
            // same object, or a second reader could be opened on the connection mid-load.
            lock (nodeSet)
            {
                //***** Setup the SQLCommand
                using (SqlCeCommand myDatabaseNode = new SqlCeCommand(QueueType.ResolvePane(21603), BookmarkManager.nodeSet))
                {
                    //***** Open the database and query the limits
                    try
                    {
                        // This call is inside the try, so any exception it raises is wrapped as a
                        // DatabaseException like a failed query. It also runs under the lock, so
                        // it cannot interleave with another thread's use of the shared connection.
                        BookmarkManager.CloseDirectory();
                        // SingleResult makes the reader consume only the first result set of the
                        // command. KeyInfo asks for column and primary key information along with
                        // the rows.
                        using (SqlCeDataReader myDatabaseLimitsReader = myDatabaseNode.ExecuteReader(CommandBehavior.SingleResult | CommandBehavior.KeyInfo))
                        {
                            //***** Load all the database limits
                            while (myDatabaseLimitsReader.Read())
                            {
                                // Ordinals are fixed, so the query text resolved at command setup
                                // must return exactly these 164 columns in this order: 0 ID, 1
                                // Date, 2-41 L0-L39, 42-81 H0-H39, 82 Type, 83 Name, 84-123
                                // A0-A39, 124-163 B0-B39. Type and Name sit between the H and A
                                // series, so series n is not simply 2 + 40 * n. For example, H5 is
                                // read at 42 + 5 = 47 and A39 at 84 + 39 = 123. Adding, removing
                                // or reordering a column shifts every later ordinal, and the typed
                                // getters below will then read the wrong data or throw.
                                arrayOfLimits.Add(new Limit()
                                {
                                    ID = myDatabaseLimitsReader.GetInt32(0),
                                    Date = myDatabaseLimitsReader.GetDateTime(1),
                                    L0 = myDatabaseLimitsReader.GetFloat(2),
                                    L1 = myDatabaseLimitsReader.GetFloat(3),
                                    L2 = myDatabaseLimitsReader.GetFloat(4),
                                    L3 = myDatabaseLimitsReader.GetFloat(5),
                                    L4 = myDatabaseLimitsReader.GetFloat(6),
                                    L5 = myDatabaseLimitsReader.GetFloat(7),
                                    L6 = myDatabaseLimitsReader.GetFloat(8),
                                    L7 = myDatabaseLimitsReader.GetFloat(9),
                                    L8 = myDatabaseLimitsReader.GetFloat(10),
                                    L9 = myDatabaseLimitsReader.GetFloat(11),
                                    L10 = myDatabaseLimitsReader.GetFloat(12),
                                    L11 = myDatabaseLimitsReader.GetFloat(13),
                                    L12 = myDatabaseLimitsReader.GetFloat(14),
                                    L13 = myDatabaseLimitsReader.GetFloat(15),
                                    L14 = myDatabaseLimitsReader.GetFloat(16),
                                    L15 = myDatabaseLimitsReader.GetFloat(17),
                                    L16 = myDatabaseLimitsReader.GetFloat(18),
                                    L17 = myDatabaseLimitsReader.GetFloat(19),
                                    L18 = myDatabaseLimitsReader.GetFloat(20),
                                    L19 = myDatabaseLimitsReader.GetFloat(21),
                                    L20 = myDatabaseLimitsReader.GetFloat(22),
                                    L21 = myDatabaseLimitsReader.GetFloat(23),
                                    L22 = myDatabaseLimitsReader.GetFloat(24),
                                    L23 = myDatabaseLimitsReader.GetFloat(25),
                                    L24 = myDatabaseLimitsReader.GetFloat(26),
                                    L25 = myDatabaseLimitsReader.GetFloat(27),
                                    L26 = myDatabaseLimitsReader.GetFloat(28),
                                    L27 = myDatabaseLimitsReader.GetFloat(29),
                                    L28 = myDatabaseLimitsReader.GetFloat(30),
                                    L29 = myDatabaseLimitsReader.GetFloat(31),
                                    L30 = myDatabaseLimitsReader.GetFloat(32),
                                    L31 = myDatabaseLimitsReader.GetFloat(33),
                                    L32 = myDatabaseLimitsReader.GetFloat(34),
                                    L33 = myDatabaseLimitsReader.GetFloat(35),
                                    L34 = myDatabaseLimitsReader.GetFloat(36),
                                    L35 = myDatabaseLimitsReader.GetFloat(37),
                                    L36 = myDatabaseLimitsReader.GetFloat(38),
                                    L37 = myDatabaseLimitsReader.GetFloat(39),
                                    L38 = myDatabaseLimitsReader.GetFloat(40),
                                    L39 = myDatabaseLimitsReader.GetFloat(41),

                                    H0 = myDatabaseLimitsReader.GetFloat(42),
                                    H1 = myDatabaseLimitsReader.GetFloat(43),
                                    H2 = myDatabaseLimitsReader.GetFloat(44),
                                    H3 = myDatabaseLimitsReader.GetFloat(45),
                                    H4 = myDatabaseLimitsReader.GetFloat(46),
                                    H5 = myDatabaseLimitsReader.GetFloat(47),
                                    H6 = myDatabaseLimitsReader.GetFloat(48),
                                    H7 = myDatabaseLimitsReader.GetFloat(49),
                                    H8 = myDatabaseLimitsReader.GetFloat(50),
                                    H9 = myDatabaseLimitsReader.GetFloat(51),
                                    H10 = myDatabaseLimitsReader.GetFloat(52),
                                    H11 = myDatabaseLimitsReader.GetFloat(53),
                                    H12 = myDatabaseLimitsReader.GetFloat(54),
                                    H13 = myDatabaseLimitsReader.GetFloat(55),
                                    H14 = myDatabaseLimitsReader.GetFloat(56),
                                    H15 = myDatabaseLimitsReader.GetFloat(57),
                                    H16 = myDatabaseLimitsReader.GetFloat(58),
                                    H17 = myDatabaseLimitsReader.GetFloat(59),
                                    H18 = myDatabaseLimitsReader.GetFloat(60),
                                    H19 = myDatabaseLimitsReader.GetFloat(61),
                                    H20 = myDatabaseLimitsReader.GetFloat(62),
                                    H21 = myDatabaseLimitsReader.GetFloat(63),
                                    H22 = myDatabaseLimitsReader.GetFloat(64),
                                    H23 = myDatabaseLimitsReader.GetFloat(65),
                                    H24 = myDatabaseLimitsReader.GetFloat(66),
                                    H25 = myDatabaseLimitsReader.GetFloat(67),
                                    H26 = myDatabaseLimitsReader.GetFloat(68),
                                    H27 = myDatabaseLimitsReader.GetFloat(69),
                                    H28 = myDatabaseLimitsReader.GetFloat(70),
                                    H29 = myDatabaseLimitsReader.GetFloat(71),
                                    H30 = myDatabaseLimitsReader.GetFloat(72),
                                    H31 = myDatabaseLimitsReader.GetFloat(73),
                                    H32 = myDatabaseLimitsReader.GetFloat(74),
                                    H33 = myDatabaseLimitsReader.GetFloat(75),
                                    H34 = myDatabaseLimitsReader.GetFloat(76),
                                    H35 = myDatabaseLimitsReader.GetFloat(77),
                                    H36 = myDatabaseLimitsReader.GetFloat(78),
                                    H37 = myDatabaseLimitsReader.GetFloat(79),
                                    H38 = myDatabaseLimitsReader.GetFloat(80),
                                    H39 = myDatabaseLimitsReader.GetFloat(81),
                                    
                                    Type = (LimitTypes)myDatabaseLimitsReader.GetInt16(82),
                                    Name = myDatabaseLimitsReader.GetString(83),

                                    A0 = myDatabaseLimitsReader.GetFloat(84),
                                    A1 = myDatabaseLimitsReader.GetFloat(85),
                                    A2 = myDatabaseLimitsReader.GetFloat(86),
                                    A3 = myDatabaseLimitsReader.GetFloat(87),
                                    A4 = myDatabaseLimitsReader.GetFloat(88),
                                    A5 = myDatabaseLimitsReader.GetFloat(89),
                                    A6 = myDatabaseLimitsReader.GetFloat(90),
                                    A7 = myDatabaseLimitsReader.GetFloat(91),
                                    A8 = myDatabaseLimitsReader.GetFloat(92),
                                    A9 = myDatabaseLimitsReader.GetFloat(93),
                                    A10 = myDatabaseLimitsReader.GetFloat(94),
                                    A11 = myDatabaseLimitsReader.GetFloat(95),
                                    A12 = myDatabaseLimitsReader.GetFloat(96),
                                    A13 = myDatabaseLimitsReader.GetFloat(97),
                                    A14 = myDatabaseLimitsReader.GetFloat(98),
                                    A15 = myDatabaseLimitsReader.GetFloat(99),
                                    A16 = myDatabaseLimitsReader.GetFloat(100),
                                    A17 = myDatabaseLimitsReader.GetFloat(101),
                                    A18 = myDatabaseLimitsReader.GetFloat(102),
                                    A19 = myDatabaseLimitsReader.GetFloat(103),
                                    A20 = myDatabaseLimitsReader.GetFloat(104),
                                    A21 = myDatabaseLimitsReader.GetFloat(105),
                                    A22 = myDatabaseLimitsReader.GetFloat(106),
                                    A23 = myDatabaseLimitsReader.GetFloat(107),
                                    A24 = myDatabaseLimitsReader.GetFloat(108),
                                    A25 = myDatabaseLimitsReader.GetFloat(109),
                                    A26 = myDatabaseLimitsReader.GetFloat(110),
                                    A27 = myDatabaseLimitsReader.GetFloat(111),
                                    A28 = myDatabaseLimitsReader.GetFloat(112),
                                    A29 = myDatabaseLimitsReader.GetFloat(113),
                                    A30 = myDatabaseLimitsReader.GetFloat(114),
                                    A31 = myDatabaseLimitsReader.GetFloat(115),
                                    A32 = myDatabaseLimitsReader.GetFloat(116),
                                    A33 = myDatabaseLimitsReader.GetFloat(117),
                                    A34 = myDatabaseLimitsReader.GetFloat(118),
                                    A35 = myDatabaseLimitsReader.GetFloat(119),
                                    A36 = myDatabaseLimitsReader.GetFloat(120),
                                    A37 = myDatabaseLimitsReader.GetFloat(121),
                                    A38 = myDatabaseLimitsReader.GetFloat(122),
                                    A39 = myDatabaseLimitsReader.GetFloat(123),

                                    B0 = myDatabaseLimitsReader.GetFloat(124),
                                    B1 = myDatabaseLimitsReader.GetFloat(125),
                                    B2 = myDatabaseLimitsReader.GetFloat(126),
                                    B3 = myDatabaseLimitsReader.GetFloat(127),
                                    B4 = myDatabaseLimitsReader.GetFloat(128),
                                    B5 = myDatabaseLimitsReader.GetFloat(129),
                                    B6 = myDatabaseLimitsReader.GetFloat(130),
                                    B7 = myDatabaseLimitsReader.GetFloat(131),
                                    B8 = myDatabaseLimitsReader.GetFloat(132),
                                    B9 = myDatabaseLimitsReader.GetFloat(133),
                                    B10 = myDatabaseLimitsReader.GetFloat(134),
                                    B11 = myDatabaseLimitsReader.GetFloat(135),
                                    B12 = myDatabaseLimitsReader.GetFloat(136),
                                    B13 = myDatabaseLimitsReader.GetFloat(137),
                                    B14 = myDatabaseLimitsReader.GetFloat(138),
                                    B15 = myDatabaseLimitsReader.GetFloat(139),
                                    B16 = myDatabaseLimitsReader.GetFloat(140),
                                    B17 = myDatabaseLimitsReader.GetFloat(141),
                                    B18 = myDatabaseLimitsReader.GetFloat(142),
                                    B19 = myDatabaseLimitsReader.GetFloat(143),
                                    B20 = myDatabaseLimitsReader.GetFloat(144),
                                    B21 = myDatabaseLimitsReader.GetFloat(145),
                                    B22 = myDatabaseLimitsReader.GetFloat(146),
                                    B23 = myDatabaseLimitsReader.GetFloat(147),
                                    B24 = myDatabaseLimitsReader.GetFloat(148),
                                    B25 = myDatabaseLimitsReader.GetFloat(149),
                                    B26 = myDatabaseLimitsReader.GetFloat(150),
                                    B27 = myDatabaseLimitsReader.GetFloat(151),
                                    B28 = myDatabaseLimitsReader.GetFloat(152),
                                    B29 = myDatabaseLimitsReader.GetFloat(153),
                                    B30 = myDatabaseLimitsReader.GetFloat(154),
                                    B31 = myDatabaseLimitsReader.GetFloat(155),
                                    B32 = myDatabaseLimitsReader.GetFloat(156),
                                    B33 = myDatabaseLimitsReader.GetFloat(157),
                                    B34 = myDatabaseLimitsReader.GetFloat(158),
                                    B35 = myDatabaseLimitsReader.GetFloat(159),
                                    B36 = myDatabaseLimitsReader.GetFloat(160),
                                    B37 = myDatabaseLimitsReader.GetFloat(161),
                                    B38 = myDatabaseLimitsReader.GetFloat(162),
                                    B39 = myDatabaseLimitsReader.GetFloat(163)
                                });
                            }
                            // The reader is closed while the lock is still held, so the next
                            // caller that takes the lock finds no open reader on the connection.
                            // On the exception path, the using block disposes it instead.
                            myDatabaseLimitsReader.Close();
                        }
                    }
                    catch (Exception Ex)
                    {
                        // Every failure, from setup, the query or row mapping, is rethrown as a
                        // DatabaseException with the original as the inner exception. Rows read
                        // before the failure are discarded, because the partial list is never
                        // returned.
                        throw new DatabaseException(QueueType.ResolvePane(21644), Ex);
                    }
                }
            }
            // This point is reached only when every row was read without error, and it is outside
            // the lock because the list is not shared.
            return arrayOfLimits;
        }
    }
}
