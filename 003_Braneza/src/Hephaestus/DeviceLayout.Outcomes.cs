using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Data.SqlServerCe;
using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Misc;
using System.Linq.Expressions;

namespace Hephaestus
{
    internal static partial class DeviceLayout
    {
        /// <summary>
        /// Gets all the outcomes in the database.
        /// </summary>
        public static List<Outcome> EnablePackage()
        {
            // Starts empty; if the table has no rows the method returns this empty list, never
            // null.
            List<Outcome> returnValue = new List<Outcome>();

            // Every query here locks on the shared connection object so two threads never run
            // commands on it at once; the lock is held until the list is sorted.
            lock (childName)
            {
                try
                {
                    // SELECT * ties every ordinal read below to the physical column order of the
                    // ResultTable table, where DeviceLayout.QCRecords moves and deletes the results.
                    // Adding, dropping or reordering a column shifts all later indices and reads
                    // the wrong field or throws a cast error.
                    using (SqlCeCommand cmd = new SqlCeCommand(@"SELECT * FROM ResultTable", childName))
                    {
                        // Called before the reader is opened, on the same connection; the same
                        // order is kept in UnregisterPath.
                        FreePciture();
                        // SequentialAccess means columns must be read in increasing ordinal order.
                        // Reading a lower column after a higher one in the same row fails, so the
                        // reads below must stay in ascending order.
                        using (SqlCeDataReader dr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                        {
                            while (dr.Read())
                            {
                                // Column 0 is skipped; the constructor takes the timestamp from
                                // column 1.
                                Outcome o = new Outcome(dr.GetDateTime(1));
                                o.ID = dr.GetInt32(2);
                                o.Type    = (OutcomeTypes)dr.GetInt16(3);
                                o.SampleID = dr.GetString(4);
                                o.Comment1 = dr.GetString(5);
                                o.Comment2 = dr.GetString(6);
                                o.Comment3 = dr.GetString(7);
                                o.WBCFlags = dr.GetString(8);
                                o.RBCFlags = dr.GetString(9);
                                o.PLTFlags = dr.GetString(10);
                                o.TechnicalFlags = dr.GetString(11);
                                o.LimitKey = dr.GetInt32(12);
                                o.QCKey = dr.GetInt32(13);
                                o.Barcode = dr.GetString(14);
                                o.State   = (OutComeStates)dr.GetInt16(15);
                                o.XBUsable = dr.GetBoolean(16);
                                // Negative stored values are clamped to zero. Example: -0.4 is
                                // stored as 0, while 3.2 stays 3.2.
                                o.P0  = (dr.GetFloat(17) < 0) ? 0f : dr.GetFloat(17);
                                o.P1  = (dr.GetFloat(18) < 0) ? 0f : dr.GetFloat(18);
                                o.P2  = (dr.GetFloat(19) < 0) ? 0f : dr.GetFloat(19);
                                o.P3  = (dr.GetFloat(20) < 0) ? 0f : dr.GetFloat(20);
                                o.P4  = (dr.GetFloat(21) < 0) ? 0f : dr.GetFloat(21);
                                o.P5  = (dr.GetFloat(22) < 0) ? 0f : dr.GetFloat(22);
                                o.P6  = (dr.GetFloat(23) < 0) ? 0f : dr.GetFloat(23);
                                o.P7  = (dr.GetFloat(24) < 0) ? 0f : dr.GetFloat(24);
                                o.P8  = (dr.GetFloat(25) < 0) ? 0f : dr.GetFloat(25);
                                o.P9  = (dr.GetFloat(26) < 0) ? 0f : dr.GetFloat(26);
                                o.P10 = (dr.GetFloat(27) < 0) ? 0f : dr.GetFloat(27);
                                o.P11 = (dr.GetFloat(28) < 0) ? 0f : dr.GetFloat(28);
                                o.P12 = (dr.GetFloat(29) < 0) ? 0f : dr.GetFloat(29);
                                o.P13 = (dr.GetFloat(30) < 0) ? 0f : dr.GetFloat(30);
                                o.P14 = (dr.GetFloat(31) < 0) ? 0f : dr.GetFloat(31);
                                o.P15 = (dr.GetFloat(32) < 0) ? 0f : dr.GetFloat(32);
                                o.P16 = (dr.GetFloat(33) < 0) ? 0f : dr.GetFloat(33);
                                o.P17 = (dr.GetFloat(34) < 0) ? 0f : dr.GetFloat(34);
                                o.P18 = (dr.GetFloat(35) < 0) ? 0f : dr.GetFloat(35);
                                o.P19 = (dr.GetFloat(36) < 0) ? 0f : dr.GetFloat(36);
                                o.P20 = (dr.GetFloat(37) < 0) ? 0f : dr.GetFloat(37);
                                o.P21 = (dr.GetFloat(38) < 0) ? 0f : dr.GetFloat(38);
                                o.P22 = (dr.GetFloat(39) < 0) ? 0f : dr.GetFloat(39);
                                o.P23 = (dr.GetFloat(40) < 0) ? 0f : dr.GetFloat(40);
                                o.P24 = (dr.GetFloat(41) < 0) ? 0f : dr.GetFloat(41);
                                o.P25 = (dr.GetFloat(42) < 0) ? 0f : dr.GetFloat(42);
                                o.P26 = (dr.GetFloat(43) < 0) ? 0f : dr.GetFloat(43);
                                o.P27 = (dr.GetFloat(44) < 0) ? 0f : dr.GetFloat(44);
                                o.P28 = (dr.GetFloat(45) < 0) ? 0f : dr.GetFloat(45);
                                o.P29 = (dr.GetFloat(46) < 0) ? 0f : dr.GetFloat(46);
                                o.P30 = (dr.GetFloat(47) < 0) ? 0f : dr.GetFloat(47);
                                o.P31 = (dr.GetFloat(48) < 0) ? 0f : dr.GetFloat(48);
                                o.P32 = (dr.GetFloat(49) < 0) ? 0f : dr.GetFloat(49);
                                o.P33 = (dr.GetFloat(50) < 0) ? 0f : dr.GetFloat(50);
                                o.P34 = (dr.GetFloat(51) < 0) ? 0f : dr.GetFloat(51);
                                o.P35 = (dr.GetFloat(52) < 0) ? 0f : dr.GetFloat(52);
                                o.P36 = (dr.GetFloat(53) < 0) ? 0f : dr.GetFloat(53);
                                o.P37 = (dr.GetFloat(54) < 0) ? 0f : dr.GetFloat(54);
                                o.P38 = (dr.GetFloat(55) < 0) ? 0f : dr.GetFloat(55);
                                o.P39 = (dr.GetFloat(56) < 0) ? 0f : dr.GetFloat(56);
                                o.RBCDiscriminator = dr.GetInt32(57);
                                o.CalibrationKey = dr.GetInt32(58);
                                o.NiceCellCount  = dr.GetInt32(59);
                                o.UglyCellCount  = dr.GetInt32(60);
                                o.LiminalCellCount = dr.GetInt32(61);
                                o.ReagentKey_Diluent = dr.GetInt32(62);
                                o.ReagentKey_Cleaner = dr.GetInt32(63);
                                o.ReagentKey_Lyse    = dr.GetInt32(64);
                                // True in this column maps to Discrete and false maps to Open.
                                o.SamplingMode    = (dr.GetBoolean(65)) ? SamplingModes.Discrete : SamplingModes.Open;
                                o.BloodSensorSteps = dr.GetInt32(66);
                                o.OperatorID    = dr.GetString(67);
                                o.LowAngleCenter  = dr.GetInt32(68);
                                o.HighAngleCenter = dr.GetInt32(69);
                                o.LISQueryDate = dr.GetDateTime(70);
                                o.BirthDate    = dr.GetDateTime(71);
                                o.Gender       = (GenderTypes)dr.GetInt16(72);
                                o.OrderedDate  = dr.GetDateTime(73);
                                // Same clamping as P0 through P39: negative values become 0.
                                o.HGBArrival   = (dr.GetFloat(74) < 0f) ? 0f : dr.GetFloat(74);
                                o.MachineID    = dr.GetString(75);
                                o.CommentIsEdited = dr.GetBoolean(76);
                                o.RecycleBin = (OutcomeTypes)dr.GetInt16(77);
                                // None of these reads checks for DBNull, so a NULL in any column
                                // throws and the whole load fails as a DatabaseException.
                                returnValue.Add(o);
                            }
                            dr.Close();
                            // The sort key delegate is built once and cached in a static field, so
                            // later calls reuse it.
                            if (cancelCollection == null)
                                cancelCollection = new Func<Outcome, long>(EditView);
                            // Sorting by the long key from EditView in descending order puts the
                            // largest key first. Example: keys 5, 9, 2 come out as 9, 5, 2.
                            returnValue = returnValue.OrderByDescending(cancelCollection).ToList();
                        }
                    }
                }
                catch (Exception caught)
                {
                    // Every failure, including a cast or null error in the field reads, is wrapped
                    // as a DatabaseException with the cause kept as the inner exception.
                    throw new DatabaseException(@"Failed to read Outcomes from the database.", caught);
                }
            }
            // Returned only after the lock has been released.
            return (returnValue);
        }

        /// <summary>
        /// Loads the dump buffers of one <see cref="Outcome"/> record from the database.
        /// </summary>
        /// <param name="sessionInitialized">The <see cref="Outcome"/> whose dump buffers to load.</param>
        /// <returns>Whether or not dump data existed or had to be created new in the DB.</returns>
        public static bool UnregisterPath(Outcome sessionInitialized)
        {
            // Locks on the same connection object as EnablePackage, so dump loads never overlap
            // other queries.
            lock (childName)
            {
                try
                {
                    // Column names come from DbField, so the SELECT follows property renames, the
                    // ID's column too (OutcomeID, as DeviceLayout.QCRecords deletes by). The ID is
                    // concatenated into the SQL text rather than passed as a parameter.
                    using (SqlCeCommand cmd = new SqlCeCommand("SELECT " + sessionInitialized.DbField(e => e.RBCHisto) + ", " +
                                                                    sessionInitialized.DbField(e => e.PLTHisto) + ", " +
                                                                    sessionInitialized.DbField(e => e.RBCProbeV) + ", " +
                                                                    sessionInitialized.DbField(e => e.HGBGreen) + ", " +
                                                                    sessionInitialized.DbField(e => e.HGBGreenBase) + ", " +
                                                                    sessionInitialized.DbField(e => e.SPLT) + ", " +
                                                                    sessionInitialized.DbField(e => e.WbcScatter) + ", " +
                                                                    sessionInitialized.DbField(e => e.WbcDCLevel0) + ", " +
                                                                    sessionInitialized.DbField(e => e.WbcDCLevel1) + ", " +
                                                                    sessionInitialized.DbField(e => e.WbcDCLevel2) + ", " +
                                                                    sessionInitialized.DbField(e => e.WbcWhale) + ", " +
                                                                    sessionInitialized.DbField(e => e.WbcPressure) +
                                                                    " FROM ResultTable WHERE " + sessionInitialized.DbField(e => e.ID) + " = " + sessionInitialized.ID, childName))
                    {
                        // Called before the reader opens, the same order as in EnablePackage.
                        FreePciture();
                        // SequentialAccess requires each blob to be read fully and in ordinal
                        // order. Column 0 must be finished before column 1 is touched.
                        using (SqlCeDataReader dr = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                        {
                            // The filter is on ID. If no row matches, the loop never runs and no
                            // buffer on the object is changed.
                            while (dr.Read())
                            {
                                            // *** RBC Histo ***
                                long streamLength = dr.GetBytes(0, 0, null, 0, 0);              // Get stream size

                                // The null-buffer GetBytes call returned the field length, so the
                                // array is sized exactly. A zero-length field gives an empty
                                // array.
                                sessionInitialized.RBCHisto = new byte[streamLength];
                                // The second call reads the whole field at offset 0. The (int)
                                // cast assumes the blob fits in an int.
                                long returnedBytes = dr.GetBytes(0, 0, sessionInitialized.RBCHisto,
                                                                0, (int)streamLength);          // Read stream into buffer

                                            // *** PLT Histo ***
                                streamLength = dr.GetBytes(1, 0, null, 0, 0);
                                sessionInitialized.PLTHisto = new byte[streamLength];
                                returnedBytes = dr.GetBytes(1, 0, sessionInitialized.PLTHisto,
                                                                0, (int)streamLength);

                                            // *** RBC PROBE VOLTAGE ***
                                streamLength = dr.GetBytes(2, 0, null, 0, 0);
                                sessionInitialized.RBCProbeV = new byte[streamLength];
                                returnedBytes = dr.GetBytes(2, 0, sessionInitialized.RBCProbeV,
                                                                0, (int)streamLength);

                                            // *** HGB GREEN ***
                                streamLength = dr.GetBytes(3, 0, null, 0, 0);
                                sessionInitialized.HGBGreen = new byte[streamLength];
                                returnedBytes = dr.GetBytes(3, 0, sessionInitialized.HGBGreen,
                                                                0, (int)streamLength);

                                            // *** HGB GREEN BASE ***
                                streamLength = dr.GetBytes(4, 0, null, 0, 0);
                                sessionInitialized.HGBGreenBase = new byte[streamLength];
                                returnedBytes = dr.GetBytes(4, 0, sessionInitialized.HGBGreenBase,
                                                                0, (int)streamLength);

                                            // *** S-PLT ***
                                streamLength = dr.GetBytes(5, 0, null, 0, 0);
                                sessionInitialized.SPLT = new byte[streamLength];
                                returnedBytes = dr.GetBytes(5, 0, sessionInitialized.SPLT,
                                                                0, (int)streamLength);

                                            // *** WBC SCATTER ***
                                if (!dr.IsDBNull(6))
                                {
                                    // Only WbcScatter is guarded against NULL. When it is NULL,
                                    // the existing WbcScatter value on the object is left as it
                                    // was.
                                    streamLength = dr.GetBytes(6, 0, null, 0, 0);
                                    sessionInitialized.WbcScatter = new byte[streamLength];
                                    returnedBytes = dr.GetBytes(6, 0, sessionInitialized.WbcScatter,
                                                                    0, (int)streamLength);
                                }
                                            // *** WBC DC LEVEL 0 ***
                                streamLength = dr.GetBytes(7, 0, null, 0, 0);
                                sessionInitialized.WbcDCLevel0 = new byte[streamLength];
                                returnedBytes = dr.GetBytes(7, 0, sessionInitialized.WbcDCLevel0,
                                                                0, (int)streamLength);

                                            // *** WBC DC LEVEL 1 ***
                                streamLength = dr.GetBytes(8, 0, null, 0, 0);
                                sessionInitialized.WbcDCLevel1 = new byte[streamLength];
                                returnedBytes = dr.GetBytes(8, 0, sessionInitialized.WbcDCLevel1,
                                                                0, (int)streamLength);

                                            // *** WBC DC LEVEL 2 ***
                                streamLength = dr.GetBytes(9, 0, null, 0, 0);
                                sessionInitialized.WbcDCLevel2 = new byte[streamLength];
                                returnedBytes = dr.GetBytes(9, 0, sessionInitialized.WbcDCLevel2,
                                                                0, (int)streamLength);

                                            // *** WBC WHALE ***
                                streamLength = dr.GetBytes(10, 0, null, 0, 0);
                                sessionInitialized.WbcWhale = new byte[streamLength];
                                returnedBytes = dr.GetBytes(10, 0, sessionInitialized.WbcWhale,
                                                                0, (int)streamLength);

                                            // *** WBC PRESSURE ***
                                streamLength = dr.GetBytes(11, 0, null, 0, 0);
                                sessionInitialized.WbcPressure = new byte[streamLength];
                                returnedBytes = dr.GetBytes(11, 0, sessionInitialized.WbcPressure,
                                                                0, (int)streamLength);

                            }
                            // The reader is closed while the lock is still held.
                            dr.Close();
                        }
                    }
                }
                catch (Exception caught)
                {
                    // Any failure, including a NULL in an unguarded blob column, surfaces as a
                    // DatabaseException with the original error as the inner exception.
                    throw new DatabaseException(@"Failed to load dump data for an outcome from the database.", caught);
                }
            }
            // The return value is always false, whether or not a row was found.
            return (false);
        }
    }
}
