using System;
using System.Collections.Generic;
using System.Text;
using System.Data.SqlServerCe;
using Braneza.Hephaestus.Data;

namespace Hephaestus
{
    static partial class MenuItemQueue
    {
        #region Data Handling

        /// <summary>
        /// Returns one Limit for each row of the Limits table, in the order the database returns
        /// them, since the query has no ORDER BY. An empty table gives an empty list, not null.
        /// </summary>
        public static List<Limit> OrderBuilder()
        {
            List<Limit> builder = new List<Limit>();
            // Holding the lock on the shared connection keeps other callers off currentSession
            // while the command and reader are using it. The list is also returned inside this
            // lock.
            lock (currentSession)
            {
                // Any failure in here is rethrown as a DatabaseException with the original as its
                // inner exception. This includes ReduceDisk, opening the reader, and a type or
                // NULL mismatch in any column. Because of this, callers never receive a partly
                // filled list.
                try
                {
                    // The ordinals read below follow this column order exactly: ID 0, Date 1,
                    // L0..L39 at 2..41, H0..H39 at 42..81, Type 82, Name 83, A0..A39 at 84..123
                    // and B0..B39 at 124..163, so 164 columns in all. Inserting, removing or
                    // moving a column here shifts every later index. For example, adding one
                    // column before Type moves Name from 83 to 84.
                    using (SqlCeCommand command = new SqlCeCommand("SELECT ID, Date, L0, L1, L2, L3, L4, L5, L6, L7, L8, L9, L10, L11, L12, L13, L14, L15, L16, L17, L18, L19, L20, L21, L22, L23, L24, L25, L26, L27, L28, L29, L30, L31, L32, L33, L34, L35, L36, L37, L38, L39, H0, H1, H2, H3, H4, H5, H6, H7, H8, H9, H10, H11, H12, H13, H14, H15, H16, H17, H18, H19, H20, H21, H22, H23, H24, H25, H26, H27, H28, H29, H30, H31, H32, H33, H34, H35, H36, H37, H38, H39, Type, Name, A0, A1, A2, A3, A4, A5, A6, A7, A8, A9, A10, A11, A12, A13, A14, A15, A16, A17, A18, A19, A20, A21, A22, A23, A24, A25, A26, A27, A28, A29, A30, A31, A32, A33, A34, A35, A36, A37, A38, A39, B0, B1, B2, B3, B4, B5, B6, B7, B8, B9, B10, B11, B12, B13, B14, B15, B16, B17, B18, B19, B20, B21, B22, B23, B24, B25, B26, B27, B28, B29, B30, B31, B32, B33, B34, B35, B36, B37, B38, B39 FROM Limits", currentSession))
                    {
                        // This runs after the command is built and before the reader opens, inside
                        // the same lock and try block, so an exception it throws is reported as a
                        // load failure.
                        ReduceDisk();
                        // CloseConnection closes the shared currentSession once the reader is
                        // closed or disposed. Any later code that uses the session has to open it
                        // again.
                        using (SqlCeDataReader reader = command.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                        {
                            while (reader.Read())
                            {
                                // Each row becomes a new Limit that is filled field by field from
                                // the ordinals above and is added only after every column has been
                                // read.
                                Limit item = new Limit();
                                item.ID = reader.GetInt32(0);
                                item.Date = reader.GetDateTime(1);
                                // Every series value is read with GetFloat, so these columns must
                                // be real (single precision). A float column or a NULL in any of
                                // them throws for that row, and the whole call then fails.
                                item.L0 = reader.GetFloat(2);
                                item.L1 = reader.GetFloat(3);
                                item.L2 = reader.GetFloat(4);
                                item.L3 = reader.GetFloat(5);
                                item.L4 = reader.GetFloat(6);
                                item.L5 = reader.GetFloat(7);
                                item.L6 = reader.GetFloat(8);
                                item.L7 = reader.GetFloat(9);
                                item.L8 = reader.GetFloat(10);
                                item.L9 = reader.GetFloat(11);
                                item.L10 = reader.GetFloat(12);
                                item.L11 = reader.GetFloat(13);
                                item.L12 = reader.GetFloat(14);
                                item.L13 = reader.GetFloat(15);
                                item.L14 = reader.GetFloat(16);
                                item.L15 = reader.GetFloat(17);
                                item.L16 = reader.GetFloat(18);
                                item.L17 = reader.GetFloat(19);
                                item.L18 = reader.GetFloat(20);
                                item.L19 = reader.GetFloat(21);
                                item.L20 = reader.GetFloat(22);
                                item.L21 = reader.GetFloat(23);
                                item.L22 = reader.GetFloat(24);
                                item.L23 = reader.GetFloat(25);
                                item.L24 = reader.GetFloat(26);
                                item.L25 = reader.GetFloat(27);
                                item.L26 = reader.GetFloat(28);
                                item.L27 = reader.GetFloat(29);
                                item.L28 = reader.GetFloat(30);
                                item.L29 = reader.GetFloat(31);
                                item.L30 = reader.GetFloat(32);
                                item.L31 = reader.GetFloat(33);
                                item.L32 = reader.GetFloat(34);
                                item.L33 = reader.GetFloat(35);
                                item.L34 = reader.GetFloat(36);
                                item.L35 = reader.GetFloat(37);
                                item.L36 = reader.GetFloat(38);
                                item.L37 = reader.GetFloat(39);
                                item.L38 = reader.GetFloat(40);
                                item.L39 = reader.GetFloat(41);
                                item.H0 = reader.GetFloat(42);
                                item.H1 = reader.GetFloat(43);
                                item.H2 = reader.GetFloat(44);
                                item.H3 = reader.GetFloat(45);
                                item.H4 = reader.GetFloat(46);
                                item.H5 = reader.GetFloat(47);
                                item.H6 = reader.GetFloat(48);
                                item.H7 = reader.GetFloat(49);
                                item.H8 = reader.GetFloat(50);
                                item.H9 = reader.GetFloat(51);
                                item.H10 = reader.GetFloat(52);
                                item.H11 = reader.GetFloat(53);
                                item.H12 = reader.GetFloat(54);
                                item.H13 = reader.GetFloat(55);
                                item.H14 = reader.GetFloat(56);
                                item.H15 = reader.GetFloat(57);
                                item.H16 = reader.GetFloat(58);
                                item.H17 = reader.GetFloat(59);
                                item.H18 = reader.GetFloat(60);
                                item.H19 = reader.GetFloat(61);
                                item.H20 = reader.GetFloat(62);
                                item.H21 = reader.GetFloat(63);
                                item.H22 = reader.GetFloat(64);
                                item.H23 = reader.GetFloat(65);
                                item.H24 = reader.GetFloat(66);
                                item.H25 = reader.GetFloat(67);
                                item.H26 = reader.GetFloat(68);
                                item.H27 = reader.GetFloat(69);
                                item.H28 = reader.GetFloat(70);
                                item.H29 = reader.GetFloat(71);
                                item.H30 = reader.GetFloat(72);
                                item.H31 = reader.GetFloat(73);
                                item.H32 = reader.GetFloat(74);
                                item.H33 = reader.GetFloat(75);
                                item.H34 = reader.GetFloat(76);
                                item.H35 = reader.GetFloat(77);
                                item.H36 = reader.GetFloat(78);
                                item.H37 = reader.GetFloat(79);
                                item.H38 = reader.GetFloat(80);
                                item.H39 = reader.GetFloat(81);
                                // Type is read as a 16-bit integer and cast to LimitTypes, so the
                                // Type column must be stored as smallint. No check is made that
                                // the value is a defined member of the enum, so an unknown number
                                // is kept as it is.
                                item.Type = (LimitTypes)reader.GetInt16(82);
                                // GetString throws on a NULL Name, which aborts the load rather
                                // than skipping the row.
                                item.Name = reader.GetString(83);
                                item.A0 = reader.GetFloat(84);
                                item.A1 = reader.GetFloat(85);
                                item.A2 = reader.GetFloat(86);
                                item.A3 = reader.GetFloat(87);
                                item.A4 = reader.GetFloat(88);
                                item.A5 = reader.GetFloat(89);
                                item.A6 = reader.GetFloat(90);
                                item.A7 = reader.GetFloat(91);
                                item.A8 = reader.GetFloat(92);
                                item.A9 = reader.GetFloat(93);
                                item.A10 = reader.GetFloat(94);
                                item.A11 = reader.GetFloat(95);
                                item.A12 = reader.GetFloat(96);
                                item.A13 = reader.GetFloat(97);
                                item.A14 = reader.GetFloat(98);
                                item.A15 = reader.GetFloat(99);
                                item.A16 = reader.GetFloat(100);
                                item.A17 = reader.GetFloat(101);
                                item.A18 = reader.GetFloat(102);
                                item.A19 = reader.GetFloat(103);
                                item.A20 = reader.GetFloat(104);
                                item.A21 = reader.GetFloat(105);
                                item.A22 = reader.GetFloat(106);
                                item.A23 = reader.GetFloat(107);
                                item.A24 = reader.GetFloat(108);
                                item.A25 = reader.GetFloat(109);
                                item.A26 = reader.GetFloat(110);
                                item.A27 = reader.GetFloat(111);
                                item.A28 = reader.GetFloat(112);
                                item.A29 = reader.GetFloat(113);
                                item.A30 = reader.GetFloat(114);
                                item.A31 = reader.GetFloat(115);
                                item.A32 = reader.GetFloat(116);
                                item.A33 = reader.GetFloat(117);
                                item.A34 = reader.GetFloat(118);
                                item.A35 = reader.GetFloat(119);
                                item.A36 = reader.GetFloat(120);
                                item.A37 = reader.GetFloat(121);
                                item.A38 = reader.GetFloat(122);
                                item.A39 = reader.GetFloat(123);
                                item.B0 = reader.GetFloat(124);
                                item.B1 = reader.GetFloat(125);
                                item.B2 = reader.GetFloat(126);
                                item.B3 = reader.GetFloat(127);
                                item.B4 = reader.GetFloat(128);
                                item.B5 = reader.GetFloat(129);
                                item.B6 = reader.GetFloat(130);
                                item.B7 = reader.GetFloat(131);
                                item.B8 = reader.GetFloat(132);
                                item.B9 = reader.GetFloat(133);
                                item.B10 = reader.GetFloat(134);
                                item.B11 = reader.GetFloat(135);
                                item.B12 = reader.GetFloat(136);
                                item.B13 = reader.GetFloat(137);
                                item.B14 = reader.GetFloat(138);
                                item.B15 = reader.GetFloat(139);
                                item.B16 = reader.GetFloat(140);
                                item.B17 = reader.GetFloat(141);
                                item.B18 = reader.GetFloat(142);
                                item.B19 = reader.GetFloat(143);
                                item.B20 = reader.GetFloat(144);
                                item.B21 = reader.GetFloat(145);
                                item.B22 = reader.GetFloat(146);
                                item.B23 = reader.GetFloat(147);
                                item.B24 = reader.GetFloat(148);
                                item.B25 = reader.GetFloat(149);
                                item.B26 = reader.GetFloat(150);
                                item.B27 = reader.GetFloat(151);
                                item.B28 = reader.GetFloat(152);
                                item.B29 = reader.GetFloat(153);
                                item.B30 = reader.GetFloat(154);
                                item.B31 = reader.GetFloat(155);
                                item.B32 = reader.GetFloat(156);
                                item.B33 = reader.GetFloat(157);
                                item.B34 = reader.GetFloat(158);
                                item.B35 = reader.GetFloat(159);
                                item.B36 = reader.GetFloat(160);
                                item.B37 = reader.GetFloat(161);
                                item.B38 = reader.GetFloat(162);
                                item.B39 = reader.GetFloat(163);
                                builder.Add(item);
                            }
                            reader.Close();
                        }
                    }
                    // The reader has been disposed by this point, so the connection has already
                    // been closed by CloseConnection.
                    return builder;
                }
                catch (Exception ex) { throw new DatabaseException("Load Order Info Failure", ex); }
            }
        }

        #endregion
    }
}
