using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlServerCe;
using Braneza.Hephaestus.Data;

namespace Hephaestus
{
    internal static partial class DeviceLayout
    {
        /// <summary>
        /// Runs one command built from every item in the list while holding the shared connection
        /// lock, and returns true when at least one row was affected.
        /// </summary>
        public static bool ExtractControl(List<Limit> sessionInitialized)
        {
            bool a = false;
            // The list passed in must not be the same list instance as
            // DatabaseSite.sessionInitialized; that case is rejected with an exception before any
            // database work.
            bool f = (sessionInitialized == DatabaseSite.sessionInitialized ? 1 : 0) == GroupList.PublishConfig(29340);
            if (!f) throw new Exception("1798");
            // Depending on the configured count check, a list of that size makes the method return
            // early without touching the database.
            f = (sessionInitialized.Count == GroupList.PublishConfig(29344) ? 1 : 0) == GroupList.PublishConfig(29348);
            if (!f) return GroupList.PublishConfig(29352) != 0;
            lock (childName)
            {
                try
                {
                    string p = "1969";
                    if (firstSession == null) firstSession = SortRegistry;
                    // Each Limit is turned into a string by firstSession, which is set to
                    // SortRegistry on first use, so the selector is only assigned once.
                    IEnumerable<string> n = sessionInitialized.Select(firstSession);
                    if (propStoreToken == null) propStoreToken = UnregisterDeployment;
                    // The per-item strings are folded into one text by propStoreToken and combined
                    // with the "1969" template, so the whole list goes out as a single statement.
                    SqlCeCommand b = new SqlCeCommand(DeviceList.EnableReference(p, n.Aggregate(propStoreToken)), childName);
                    try
                    {
                        // FreePciture is called inside the lock just before execution, in the same
                        // place as in PublishIcon.
                        FreePciture();
                        a = b.ExecuteNonQuery() > 0;
                    }
                    finally
                    {
                        f = b == null;
                        if (!f) b.Dispose();
                    }
                }
                catch (Exception e)
                {
                    // Any failure, including one from building the command, is wrapped in
                    // DatabaseException so callers catch a single type.
                    throw new DatabaseException("2229", e);
                }
                finally
                {
                }
            }
            return a;
        }
        /// <summary>
        /// Reads every stored limit set into a new list; with no rows it returns an empty list,
        /// never null.
        /// </summary>
        public static List<Limit> PublishIcon()
        {
            var a = new List<Limit>();
            var busAttribute = "2335";
            lock (childName)
            {
                SqlCeCommand b = null;
                try
                {
                    // All commands share childName, so the lock serializes use of that one
                    // connection.
                    b = new SqlCeCommand(busAttribute, childName);
                    FreePciture();
                    SqlCeDataReader c = null;
                    try
                    {
                        // SequentialAccess requires columns to be read in ascending ordinal order,
                        // and the initializer below reads 0 to 163 in that order.
                        c = b.ExecuteReader(System.Data.CommandBehavior.SequentialAccess);
                        while (c.Read())
                        {
                            // The column layout is ID, Date, L0 to L39 at 2 to 41, H0 to H39 at 42
                            // to 81, Type as Int16 at 82, Name at 83, A0 to A39 at 84 to 123 and
                            // B0 to B39 at 124 to 163. For example, H5 is at 42 + 5 = 47.
                            a.Add(new Limit { ID = c.GetInt32(0), Date = c.GetDateTime(1), L0 = c.GetFloat(2), L1 = c.GetFloat(3), L2 = c.GetFloat(4), L3 = c.GetFloat(5), L4 = c.GetFloat(6), L5 = c.GetFloat(7), L6 = c.GetFloat(8), L7 = c.GetFloat(9), L8 = c.GetFloat(10), L9 = c.GetFloat(11), L10 = c.GetFloat(12), L11 = c.GetFloat(13), L12 = c.GetFloat(14), L13 = c.GetFloat(15), L14 = c.GetFloat(16), L15 = c.GetFloat(17), L16 = c.GetFloat(18), L17 = c.GetFloat(19), L18 = c.GetFloat(20), L19 = c.GetFloat(21), L20 = c.GetFloat(22), L21 = c.GetFloat(23), L22 = c.GetFloat(24), L23 = c.GetFloat(25), L24 = c.GetFloat(26), L25 = c.GetFloat(27), L26 = c.GetFloat(28), L27 = c.GetFloat(29), L28 = c.GetFloat(30), L29 = c.GetFloat(31), L30 = c.GetFloat(32), L31 = c.GetFloat(33), L32 = c.GetFloat(34), L33 = c.GetFloat(35), L34 = c.GetFloat(36), L35 = c.GetFloat(37), L36 = c.GetFloat(38), L37 = c.GetFloat(39), L38 = c.GetFloat(40), L39 = c.GetFloat(41), H0 = c.GetFloat(42), H1 = c.GetFloat(43), H2 = c.GetFloat(44), H3 = c.GetFloat(45), H4 = c.GetFloat(46), H5 = c.GetFloat(47), H6 = c.GetFloat(48), H7 = c.GetFloat(49), H8 = c.GetFloat(50), H9 = c.GetFloat(51), H10 = c.GetFloat(52), H11 = c.GetFloat(53), H12 = c.GetFloat(54), H13 = c.GetFloat(55), H14 = c.GetFloat(56), H15 = c.GetFloat(57), H16 = c.GetFloat(58), H17 = c.GetFloat(59), H18 = c.GetFloat(60), H19 = c.GetFloat(61), H20 = c.GetFloat(62), H21 = c.GetFloat(63), H22 = c.GetFloat(64), H23 = c.GetFloat(65), H24 = c.GetFloat(66), H25 = c.GetFloat(67), H26 = c.GetFloat(68), H27 = c.GetFloat(69), H28 = c.GetFloat(70), H29 = c.GetFloat(71), H30 = c.GetFloat(72), H31 = c.GetFloat(73), H32 = c.GetFloat(74), H33 = c.GetFloat(75), H34 = c.GetFloat(76), H35 = c.GetFloat(77), H36 = c.GetFloat(78), H37 = c.GetFloat(79), H38 = c.GetFloat(80), H39 = c.GetFloat(81), Type = (LimitTypes)c.GetInt16(82), Name = c.GetString(83), A0 = c.GetFloat(84), A1 = c.GetFloat(85), A2 = c.GetFloat(86), A3 = c.GetFloat(87), A4 = c.GetFloat(88), A5 = c.GetFloat(89), A6 = c.GetFloat(90), A7 = c.GetFloat(91), A8 = c.GetFloat(92), A9 = c.GetFloat(93), A10 = c.GetFloat(94), A11 = c.GetFloat(95), A12 = c.GetFloat(96), A13 = c.GetFloat(97), A14 = c.GetFloat(98), A15 = c.GetFloat(99), A16 = c.GetFloat(100), A17 = c.GetFloat(101), A18 = c.GetFloat(102), A19 = c.GetFloat(103), A20 = c.GetFloat(104), A21 = c.GetFloat(105), A22 = c.GetFloat(106), A23 = c.GetFloat(107), A24 = c.GetFloat(108), A25 = c.GetFloat(109), A26 = c.GetFloat(110), A27 = c.GetFloat(111), A28 = c.GetFloat(112), A29 = c.GetFloat(113), A30 = c.GetFloat(114), A31 = c.GetFloat(115), A32 = c.GetFloat(116), A33 = c.GetFloat(117), A34 = c.GetFloat(118), A35 = c.GetFloat(119), A36 = c.GetFloat(120), A37 = c.GetFloat(121), A38 = c.GetFloat(122), A39 = c.GetFloat(123), B0 = c.GetFloat(124), B1 = c.GetFloat(125), B2 = c.GetFloat(126), B3 = c.GetFloat(127), B4 = c.GetFloat(128), B5 = c.GetFloat(129), B6 = c.GetFloat(130), B7 = c.GetFloat(131), B8 = c.GetFloat(132), B9 = c.GetFloat(133), B10 = c.GetFloat(134), B11 = c.GetFloat(135), B12 = c.GetFloat(136), B13 = c.GetFloat(137), B14 = c.GetFloat(138), B15 = c.GetFloat(139), B16 = c.GetFloat(140), B17 = c.GetFloat(141), B18 = c.GetFloat(142), B19 = c.GetFloat(143), B20 = c.GetFloat(144), B21 = c.GetFloat(145), B22 = c.GetFloat(146), B23 = c.GetFloat(147), B24 = c.GetFloat(148), B25 = c.GetFloat(149), B26 = c.GetFloat(150), B27 = c.GetFloat(151), B28 = c.GetFloat(152), B29 = c.GetFloat(153), B30 = c.GetFloat(154), B31 = c.GetFloat(155), B32 = c.GetFloat(156), B33 = c.GetFloat(157), B34 = c.GetFloat(158), B35 = c.GetFloat(159), B36 = c.GetFloat(160), B37 = c.GetFloat(161), B38 = c.GetFloat(162), B39 = c.GetFloat(163) });
                        }
                        c.Close();
                    }
                    finally
                    {
                        if (c != null) c.Dispose();
                    }
                }
                catch (Exception e)
                {
                    // Read errors are wrapped the same way and leave no partial list for the
                    // caller.
                    throw new DatabaseException("2380", e);
                }
                finally
                {
                    if (b != null) b.Dispose();
                }
            }
            return a;
        }
    }
}
