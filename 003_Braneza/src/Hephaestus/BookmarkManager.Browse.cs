/*
 * Reads result and reagent rows from the SQL Server Compact connection held in nodeSet into
 * Outcome and Reagent lists, and runs one batch command over a set of reagent IDs. Each method
 * that touches the database locks nodeSet for the whole round trip, so these calls run one at a
 * time with each other and with any other code locking the same object. Inside the lock each one
 * builds a SqlCeCommand on nodeSet, calls CloseDirectory before executing it, and maps rows by
 * fixed column ordinals, so the query text and the ordinals must change together. Any exception
 * raised inside the try block is rethrown as a DatabaseException carrying SG.DB_ERROR_DATAACCESS,
 * with the original as its inner exception.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlServerCe;

using Braneza.Athena;

using Braneza.Thalia.Configuration;

using Braneza.Hephaestus.Core;
using Braneza.Hephaestus.Data;
using Braneza.Hephaestus.Forms;
using Braneza.Hephaestus.Print;

namespace Hephaestus
{
	/// <summary>
	/// Browse related functions...
	/// </summary>
    internal static partial class BookmarkManager
    {
        
        /// <summary>
        /// Loads every row returned by ScreenRange.BOOKMARK_BROWSE as an Outcome and returns them
        /// with the newest LIS_DATE first; an empty result set yields an empty list, not null.
        /// </summary>
        public static List<Outcome> PublishWindow()
        {
            var resultList = new List<Outcome>();

            lock (nodeSet)
            {
                try
                {
					// nodeSet serves both as the lock object and as the command's connection, so
					// code that also locks nodeSet cannot use the connection while this reader is
					// open.
					using (var this_Command =  new SqlCeCommand(ScreenRange.BOOKMARK_BROWSE, nodeSet))
					{
						//CLOSE ALL READERS
                        CloseDirectory();

                        // CommandBehavior.Default leaves the connection open when the reader
                        // closes, so nodeSet stays usable for later calls.
                        using (var thisSQLiteDataReader = this_Command.ExecuteReader(System.Data.CommandBehavior.Default))
                        {
                            while (thisSQLiteDataReader.Read())
                            {
                                // Column 0 is never read; mapping starts with the date in column 1
                                // passed to the constructor, and every later ordinal must match
                                // the SELECT list of BOOKMARK_BROWSE. A DBNull in any column makes
                                // its typed getter throw, which ends the whole load with a
                                // DatabaseException.
                                var newResult = new Outcome(thisSQLiteDataReader.GetDateTime(1));
                                newResult.ID = thisSQLiteDataReader.GetInt32(2);
                                // An Int16 that matches no OutcomeTypes member is still cast
                                // without error, so Type can hold an undefined value.
                                newResult.Type = (OutcomeTypes)thisSQLiteDataReader.GetInt16(3);
                                newResult.SampleID = thisSQLiteDataReader.GetString(4);
                                newResult.Comment1 = thisSQLiteDataReader.GetString(5);
                                newResult.Comment2 = thisSQLiteDataReader.GetString(6);
                                newResult.Comment3 = thisSQLiteDataReader.GetString(7);
                                newResult.WBCFlags = thisSQLiteDataReader.GetString(8);
                                newResult.RBCFlags = thisSQLiteDataReader.GetString(9);
                                newResult.PLTFlags = thisSQLiteDataReader.GetString(10);
                                newResult.TechnicalFlags = thisSQLiteDataReader.GetString(11);
                                newResult.LimitKey = thisSQLiteDataReader.GetInt32(12);
                                newResult.QCKey = thisSQLiteDataReader.GetInt32(13);
                                newResult.Barcode = thisSQLiteDataReader.GetString(14);
                                newResult.State = (OutComeStates)thisSQLiteDataReader.GetInt16(15);
                                newResult.XBUsable = thisSQLiteDataReader.GetBoolean(16);
                                // Each float parameter is floored at HMath.NOT_A_NUMBER: a stored
                                // value below it becomes exactly HMath.NOT_A_NUMBER, and a value
                                // equal or above is kept as read. A stored NaN fails the
                                // comparison and passes through unchanged. The column is read
                                // twice, once for the test and once for the value.
                                newResult.P0 = thisSQLiteDataReader.GetFloat(17) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(17);
                                newResult.P1 = thisSQLiteDataReader.GetFloat(18) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(18);
                                newResult.P2 = thisSQLiteDataReader.GetFloat(19) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(19);
                                newResult.P3 = thisSQLiteDataReader.GetFloat(20) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(20);
                                newResult.P4 = thisSQLiteDataReader.GetFloat(21) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(21);
                                newResult.P5 = thisSQLiteDataReader.GetFloat(22) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(22);
                                newResult.P6 = thisSQLiteDataReader.GetFloat(23) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(23);
                                newResult.P7 = thisSQLiteDataReader.GetFloat(24) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(24);
                                newResult.P8 = thisSQLiteDataReader.GetFloat(25) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(25);
                                newResult.P9 = thisSQLiteDataReader.GetFloat(26) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(26);
                                newResult.P10 = thisSQLiteDataReader.GetFloat(27) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(27);
                                newResult.P11 = thisSQLiteDataReader.GetFloat(28) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(28);
                                newResult.P12 = thisSQLiteDataReader.GetFloat(29) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(29);
                                newResult.P13 = thisSQLiteDataReader.GetFloat(30) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(30);
                                newResult.P14 = thisSQLiteDataReader.GetFloat(31) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(31);
                                newResult.P15 = thisSQLiteDataReader.GetFloat(32) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(32);
                                newResult.P16 = thisSQLiteDataReader.GetFloat(33) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(33);
                                newResult.P17 = thisSQLiteDataReader.GetFloat(34) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(34);
                                newResult.P18 = thisSQLiteDataReader.GetFloat(35) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(35);
                                newResult.P19 = thisSQLiteDataReader.GetFloat(36) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(36);
                                newResult.P20 = thisSQLiteDataReader.GetFloat(37) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(37);
                                newResult.P21 = thisSQLiteDataReader.GetFloat(38) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(38);
                                newResult.P22 = thisSQLiteDataReader.GetFloat(39) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(39);
                                newResult.P23 = thisSQLiteDataReader.GetFloat(40) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(40);
                                newResult.P24 = thisSQLiteDataReader.GetFloat(41) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(41);
                                newResult.P25 = thisSQLiteDataReader.GetFloat(42) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(42);
                                newResult.P26 = thisSQLiteDataReader.GetFloat(43) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(43);
                                newResult.P27 = thisSQLiteDataReader.GetFloat(44) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(44);
                                newResult.P28 = thisSQLiteDataReader.GetFloat(45) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(45);
                                newResult.P29 = thisSQLiteDataReader.GetFloat(46) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(46);
                                newResult.P30 = thisSQLiteDataReader.GetFloat(47) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(47);
                                newResult.P31 = thisSQLiteDataReader.GetFloat(48) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(48);
                                newResult.P32 = thisSQLiteDataReader.GetFloat(49) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(49);
                                newResult.P33 = thisSQLiteDataReader.GetFloat(50) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(50);
                                newResult.P34 = thisSQLiteDataReader.GetFloat(51) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(51);
                                newResult.P35 = thisSQLiteDataReader.GetFloat(52) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(52);
                                newResult.P36 = thisSQLiteDataReader.GetFloat(53) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(53);
                                newResult.P37 = thisSQLiteDataReader.GetFloat(54) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(54);
                                newResult.P38 = thisSQLiteDataReader.GetFloat(55) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(55);
                                newResult.P39 = thisSQLiteDataReader.GetFloat(56) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(56);
                                // P0 to P39 take columns 17 through 56, forty columns in all, so
                                // the remaining fields resume at 57.
                                newResult.RBCDiscriminator = thisSQLiteDataReader.GetInt32(57);
                                newResult.CalibrationKey = thisSQLiteDataReader.GetInt32(58);
                                newResult.NiceCellCount = thisSQLiteDataReader.GetInt32(59);
                                newResult.UglyCellCount = thisSQLiteDataReader.GetInt32(60);
                                newResult.LiminalCellCount = thisSQLiteDataReader.GetInt32(61);
                                newResult.ReagentKey_Diluent = thisSQLiteDataReader.GetInt32(62);
                                newResult.ReagentKey_Cleaner = thisSQLiteDataReader.GetInt32(63);
                                newResult.ReagentKey_Lyse = thisSQLiteDataReader.GetInt32(64);
                                // True maps to PredilutedTube and false to WholeBlood; no other
                                // sampling mode can come out of this load.
                                newResult.SamplingMode = thisSQLiteDataReader.GetBoolean(65) ? SamplingModes.PredilutedTube : SamplingModes.WholeBlood;
                                newResult.BloodSensorSteps = thisSQLiteDataReader.GetInt32(66);
                                newResult.OperatorID = thisSQLiteDataReader.GetString(67);
                                newResult.LowAngleCenter = thisSQLiteDataReader.GetInt32(68);
                                newResult.HighAngleCenter = thisSQLiteDataReader.GetInt32(69);
                                newResult.LISQueryDate = thisSQLiteDataReader.GetDateTime(70);
                                newResult.BirthDate = thisSQLiteDataReader.GetDateTime(71);
                                newResult.Gender = (GenderTypes)thisSQLiteDataReader.GetInt16(72);
                                newResult.OrderedDate = thisSQLiteDataReader.GetDateTime(73);
                                // HGBArrival gets the same floor at HMath.NOT_A_NUMBER as P0 to
                                // P39.
                                newResult.HGBArrival = thisSQLiteDataReader.GetFloat(74) < HMath.NOT_A_NUMBER ? HMath.NOT_A_NUMBER : thisSQLiteDataReader.GetFloat(74);
                                newResult.MachineID = thisSQLiteDataReader.GetString(75);
                                newResult.CommentIsEdited = thisSQLiteDataReader.GetBoolean(76);
                                // RecycleBin reuses the OutcomeTypes enum but comes from its own
                                // column 77, independent of Type in column 3.
                                newResult.RecycleBin = (OutcomeTypes)thisSQLiteDataReader.GetInt16(77);
                                resultList.Add(newResult);
                            }

                            // The reader is closed before sorting; leaving the using block would
                            // close it as well.
                            thisSQLiteDataReader.Close();

                            // Sorts descending by LIS_DATE as a UTC file time, so an outcome at
                            // 10:00 comes before one at 09:00 the same day. ToFileTimeUtc throws
                            // for dates before 1601 UTC, and that throw is caught and wrapped
                            // below. OrderByDescending is stable, so equal keys keep reader order.
                            resultList = resultList.OrderByDescending(x => x.LIS_DATE.ToFileTimeUtc()).ToList();
                        }
					}
                }
                catch (Exception Ex)
                {
                    throw new DatabaseException(SG.DB_ERROR_DATAACCESS, Ex);
                }
            }

            return resultList;
        }

        /// <summary>
        /// Sends one command built from ScreenRange.RESTART_QC and the IDs of the given reagents,
        /// and reports whether the affected-row count exceeded DG.QUERY_SUCCESS. Only the ID of
        /// each reagent is used.
        /// </summary>
        public static bool ExtractAssembly(List<Reagent> sessionHeader)
        {
            var symbol_Result = false;

            // A null list throws a plain Exception before the try block, so callers get
            // SG.DB_ERROR_ALL_REASET_QC_NULL and not a DatabaseException.
            if (sessionHeader == null)
            {
                throw new Exception(SG.DB_ERROR_ALL_REASET_QC_NULL);
            }
            else if (sessionHeader.Count == 0)
            {
                // An empty list returns false without taking the lock or touching the database;
                // this early return also keeps Aggregate below from throwing on an empty sequence.
                return symbol_Result;
            }

            lock (nodeSet)
            {
                try
                {
                    // IDs are joined with commas and no spaces, e.g. IDs 3, 7 and 12 give
                    // "3,7,12". That string and RESTART_QC go to ServerFactory.BatchBuildPciture,
                    // whose result is used directly as the command text. Duplicate IDs pass
                    // through as they are.
                    string idlist = ServerFactory.BatchBuildPciture(ScreenRange.RESTART_QC, sessionHeader.Select(x => x.ID.ToString()).Aggregate((total, next) => total + "," + next));

					using (var this_Command =  new SqlCeCommand(idlist, nodeSet))
					{
						//CLOSE ALL READERS
                        CloseDirectory();

                        // True only when ExecuteNonQuery reports strictly more affected rows than
                        // DG.QUERY_SUCCESS; otherwise the result stays false.
                        symbol_Result = this_Command.ExecuteNonQuery() > DG.QUERY_SUCCESS;
					}
                }
                catch (Exception Ex)
                {
                    throw new DatabaseException(SG.DB_ERROR_DATAACCESS, Ex);
                }
            }

            return symbol_Result;
        }

        /// <summary>
        /// Loads every row returned by ScreenRange.LOAD_QC as a Reagent, maps columns 0 to 20 by
        /// ordinal, and returns them in descending order of CloseTemplate; no rows give an empty
        /// list.
        /// </summary>
        public static List<Reagent> UncheckXmlFile()
        {
            var resultList = new List<Reagent>();

            lock (nodeSet)
            {
                try
                {
					using (var this_Command =  new SqlCeCommand(ScreenRange.LOAD_QC, nodeSet))
					{
						//CLOSE ALL READERS
                        CloseDirectory();

                        using (var thisSQLiteDataReader = this_Command.ExecuteReader(System.Data.CommandBehavior.Default))
                        {
                            while (thisSQLiteDataReader.Read())
                            {
                                // Unlike the outcome load, column 0 is read here as the ID and no
                                // value is clamped. ContainerType is cast from a byte, so a byte
                                // that matches no ReagentContainerTypes member still loads.
                                resultList.Add(new Reagent
                                {
                                    ID = thisSQLiteDataReader.GetInt32(0),
                                    Date = thisSQLiteDataReader.GetDateTime(1),
                                    Header = thisSQLiteDataReader.GetString(2),
                                    Lot = thisSQLiteDataReader.GetString(3),
                                    ManufacturingDate = thisSQLiteDataReader.GetDateTime(4),
                                    ExpirationDate = thisSQLiteDataReader.GetDateTime(5),
                                    OEMCode = thisSQLiteDataReader.GetString(6),
                                    SerialNumber = thisSQLiteDataReader.GetString(7),
                                    QCID = thisSQLiteDataReader.GetString(8),
                                    Active = thisSQLiteDataReader.GetBoolean(9),
                                    Volume = thisSQLiteDataReader.GetInt32(10),
                                    UsedVolume = thisSQLiteDataReader.GetInt32(11),
                                    Pack = thisSQLiteDataReader.GetBoolean(12),
                                    ContainerType = (ReagentContainerTypes)thisSQLiteDataReader.GetByte(13),
                                    Browsable = thisSQLiteDataReader.GetBoolean(14),
                                    OpenStability = thisSQLiteDataReader.GetInt32(15),
                                    MeasCountFastBlank = thisSQLiteDataReader.GetInt32(16),
                                    MeasCountCalibration = thisSQLiteDataReader.GetInt32(17),
                                    MeasCountQC = thisSQLiteDataReader.GetInt32(18),
                                    MeasCountVet = thisSQLiteDataReader.GetInt32(19),
                                    MeasCountStress = thisSQLiteDataReader.GetInt32(20),
                                });
                            }

                            thisSQLiteDataReader.Close();

                            // CloseTemplate is passed as the key selector for each Reagent. The
                            // descending sort is stable, so reagents with equal keys keep the
                            // order the query returned them in.
                            resultList = resultList.OrderByDescending(CloseTemplate).ToList();
                        }
					}
                }
                catch (Exception Ex)
                {
                    throw new DatabaseException(SG.DB_ERROR_DATAACCESS, Ex);
                }
            }

            return resultList;
        }
    }
}
