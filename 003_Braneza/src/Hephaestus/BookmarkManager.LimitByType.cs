using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using Microsoft.Win32;

using Braneza.Hephaestus;
using Braneza.Hephaestus.Contracts;
using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;
using Braneza.Graphics;

using Field = Braneza.Graphics.Styles.Field;

namespace Hephaestus
{
  internal static partial class BookmarkManager
  {
    /// <summary>
    /// Returns the last stored limit set whose Type column equals the requested kind. If no row
    /// matches, the initial value is returned unchanged. Any failure inside the lock comes out as a
    /// DatabaseException.
    /// </summary>
    public static Limit SelectDomain(LimitTypes sessionHeader) {
      Limit result = SolutionQueue.sessionHeader;
      // The lock object is also the connection the command runs on, so commands on that shared
      // connection run one at a time.
      lock (BookmarkManager.nodeSet) {
        try {
          // The query uses t.*, so every ordinal read below depends on the table's physical column
          // order. Adding, dropping or moving a column shifts the indexes. The Type column name
          // comes from the property expression, so renaming the property changes the SQL text.
          using (SqlCeCommand command = new SqlCeCommand("SELECT \r\n" +
"t.*\r\n  " +
"from \r\n" +
"Limit t where (t." + ClassExtensions.DbField<Limit>(new Limit(), t => t.Type) + " = @Type) ", BookmarkManager.nodeSet))
          {
            // The enum goes out as an int parameter but is read back at ordinal 82 with GetInt16,
            // so that column must hold a smallint value.
            command.Parameters.AddWithValue("@Type", (int)sessionHeader);
            CloseDirectory();
            using (SqlCeDataReader reader = command.ExecuteReader()) {
              // Each matching row overwrites result, so with several matches only the last row
              // read is returned.
              while (reader.Read()) {
                Limit obj = new Limit();
                // The layout is ID 0, Date 1, L0-L39 at 2-41, H0-H39 at 42-81, Type 82, Name 83,
                // A0-A39 at 84-123 and B0-B39 at 124-163. Each field sits at its block start plus
                // its index, for example L17 at 2+17=19 and B5 at 124+5=129. No IsDBNull check is
                // made, so a NULL in any column throws here.
                obj.ID = reader.GetInt32(0);
                obj.Date = reader.GetDateTime(1);
                obj.L0 = reader.GetFloat(2);
                obj.L1 = reader.GetFloat(3);
                obj.L2 = reader.GetFloat(4);
                obj.L3 = reader.GetFloat(5);
                obj.L4 = reader.GetFloat(6);
                obj.L5 = reader.GetFloat(7);
                obj.L6 = reader.GetFloat(8);
                obj.L7 = reader.GetFloat(9);
                obj.L8 = reader.GetFloat(10);
                obj.L9 = reader.GetFloat(11);
                obj.L10 = reader.GetFloat(12);
                obj.L11 = reader.GetFloat(13);
                obj.L12 = reader.GetFloat(14);
                obj.L13 = reader.GetFloat(15);
                obj.L14 = reader.GetFloat(16);
                obj.L15 = reader.GetFloat(17);
                obj.L16 = reader.GetFloat(18);
                obj.L17 = reader.GetFloat(19);
                obj.L18 = reader.GetFloat(20);
                obj.L19 = reader.GetFloat(21);
                obj.L20 = reader.GetFloat(22);
                obj.L21 = reader.GetFloat(23);
                obj.L22 = reader.GetFloat(24);
                obj.L23 = reader.GetFloat(25);
                obj.L24 = reader.GetFloat(26);
                obj.L25 = reader.GetFloat(27);
                obj.L26 = reader.GetFloat(28);
                obj.L27 = reader.GetFloat(29);
                obj.L28 = reader.GetFloat(30);
                obj.L29 = reader.GetFloat(31);
                obj.L30 = reader.GetFloat(32);
                obj.L31 = reader.GetFloat(33);
                obj.L32 = reader.GetFloat(34);
                obj.L33 = reader.GetFloat(35);
                obj.L34 = reader.GetFloat(36);
                obj.L35 = reader.GetFloat(37);
                obj.L36 = reader.GetFloat(38);
                obj.L37 = reader.GetFloat(39);
                obj.L38 = reader.GetFloat(40);
                obj.L39 = reader.GetFloat(41);
                // The H block starts at 42, right after L39 at 41.
                obj.H0 = reader.GetFloat(42);
                obj.H1 = reader.GetFloat(43);
                obj.H2 = reader.GetFloat(44);
                obj.H3 = reader.GetFloat(45);
                obj.H4 = reader.GetFloat(46);
                obj.H5 = reader.GetFloat(47);
                obj.H6 = reader.GetFloat(48);
                obj.H7 = reader.GetFloat(49);
                obj.H8 = reader.GetFloat(50);
                obj.H9 = reader.GetFloat(51);
                obj.H10 = reader.GetFloat(52);
                obj.H11 = reader.GetFloat(53);
                obj.H12 = reader.GetFloat(54);
                obj.H13 = reader.GetFloat(55);
                obj.H14 = reader.GetFloat(56);
                obj.H15 = reader.GetFloat(57);
                obj.H16 = reader.GetFloat(58);
                obj.H17 = reader.GetFloat(59);
                obj.H18 = reader.GetFloat(60);
                obj.H19 = reader.GetFloat(61);
                obj.H20 = reader.GetFloat(62);
                obj.H21 = reader.GetFloat(63);
                obj.H22 = reader.GetFloat(64);
                obj.H23 = reader.GetFloat(65);
                obj.H24 = reader.GetFloat(66);
                obj.H25 = reader.GetFloat(67);
                obj.H26 = reader.GetFloat(68);
                obj.H27 = reader.GetFloat(69);
                obj.H28 = reader.GetFloat(70);
                obj.H29 = reader.GetFloat(71);
                obj.H30 = reader.GetFloat(72);
                obj.H31 = reader.GetFloat(73);
                obj.H32 = reader.GetFloat(74);
                obj.H33 = reader.GetFloat(75);
                obj.H34 = reader.GetFloat(76);
                obj.H35 = reader.GetFloat(77);
                obj.H36 = reader.GetFloat(78);
                obj.H37 = reader.GetFloat(79);
                obj.H38 = reader.GetFloat(80);
                obj.H39 = reader.GetFloat(81);
                // Type and Name sit between the H and A blocks, not at the end of the row.
                obj.Type = (LimitTypes)reader.GetInt16(82);
                obj.Name = reader.GetString(83);
                // The A block starts at 84, after Name at 83.
                obj.A0 = reader.GetFloat(84);
                obj.A1 = reader.GetFloat(85);
                obj.A2 = reader.GetFloat(86);
                obj.A3 = reader.GetFloat(87);
                obj.A4 = reader.GetFloat(88);
                obj.A5 = reader.GetFloat(89);
                obj.A6 = reader.GetFloat(90);
                obj.A7 = reader.GetFloat(91);
                obj.A8 = reader.GetFloat(92);
                obj.A9 = reader.GetFloat(93);
                obj.A10 = reader.GetFloat(94);
                obj.A11 = reader.GetFloat(95);
                obj.A12 = reader.GetFloat(96);
                obj.A13 = reader.GetFloat(97);
                obj.A14 = reader.GetFloat(98);
                obj.A15 = reader.GetFloat(99);
                obj.A16 = reader.GetFloat(100);
                obj.A17 = reader.GetFloat(101);
                obj.A18 = reader.GetFloat(102);
                obj.A19 = reader.GetFloat(103);
                obj.A20 = reader.GetFloat(104);
                obj.A21 = reader.GetFloat(105);
                obj.A22 = reader.GetFloat(106);
                obj.A23 = reader.GetFloat(107);
                obj.A24 = reader.GetFloat(108);
                obj.A25 = reader.GetFloat(109);
                obj.A26 = reader.GetFloat(110);
                obj.A27 = reader.GetFloat(111);
                obj.A28 = reader.GetFloat(112);
                obj.A29 = reader.GetFloat(113);
                obj.A30 = reader.GetFloat(114);
                obj.A31 = reader.GetFloat(115);
                obj.A32 = reader.GetFloat(116);
                obj.A33 = reader.GetFloat(117);
                obj.A34 = reader.GetFloat(118);
                obj.A35 = reader.GetFloat(119);
                obj.A36 = reader.GetFloat(120);
                obj.A37 = reader.GetFloat(121);
                obj.A38 = reader.GetFloat(122);
                obj.A39 = reader.GetFloat(123);
                // The B block starts at 124, after A39 at 123.
                obj.B0 = reader.GetFloat(124);
                obj.B1 = reader.GetFloat(125);
                obj.B2 = reader.GetFloat(126);
                obj.B3 = reader.GetFloat(127);
                obj.B4 = reader.GetFloat(128);
                obj.B5 = reader.GetFloat(129);
                obj.B6 = reader.GetFloat(130);
                obj.B7 = reader.GetFloat(131);
                obj.B8 = reader.GetFloat(132);
                obj.B9 = reader.GetFloat(133);
                obj.B10 = reader.GetFloat(134);
                obj.B11 = reader.GetFloat(135);
                obj.B12 = reader.GetFloat(136);
                obj.B13 = reader.GetFloat(137);
                obj.B14 = reader.GetFloat(138);
                obj.B15 = reader.GetFloat(139);
                obj.B16 = reader.GetFloat(140);
                obj.B17 = reader.GetFloat(141);
                obj.B18 = reader.GetFloat(142);
                obj.B19 = reader.GetFloat(143);
                obj.B20 = reader.GetFloat(144);
                obj.B21 = reader.GetFloat(145);
                obj.B22 = reader.GetFloat(146);
                obj.B23 = reader.GetFloat(147);
                obj.B24 = reader.GetFloat(148);
                obj.B25 = reader.GetFloat(149);
                obj.B26 = reader.GetFloat(150);
                obj.B27 = reader.GetFloat(151);
                obj.B28 = reader.GetFloat(152);
                obj.B29 = reader.GetFloat(153);
                obj.B30 = reader.GetFloat(154);
                obj.B31 = reader.GetFloat(155);
                obj.B32 = reader.GetFloat(156);
                obj.B33 = reader.GetFloat(157);
                obj.B34 = reader.GetFloat(158);
                obj.B35 = reader.GetFloat(159);
                obj.B36 = reader.GetFloat(160);
                obj.B37 = reader.GetFloat(161);
                obj.B38 = reader.GetFloat(162);
                obj.B39 = reader.GetFloat(163);
                // result is replaced only after every column of the row has been read, so a failed
                // read never leaves a half-filled object in result.
                result = obj;
              }
              reader.Close();
            }
          }
        }
        catch (Exception e) {
          // The original exception is kept as the inner exception, and the lock is released as the
          // exception leaves the lock block.
          throw new DatabaseException("Could not select single limits domain", e);
        }
        finally {
        }
      }
      return result;
    }
  }
}
