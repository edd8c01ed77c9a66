namespace Hephaestus
{
    using Braneza.Hephaestus.Data;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Linq;

    internal static partial class MenuItemQueue
    {
        /// <summary>
        /// Loads every stored result row into an Outcome, then returns them sorted descending. The
        /// whole read runs under the session lock, so it never overlaps another call made on the
        /// same connection through this lock. An empty table gives an empty list.
        /// </summary>
        public static List<Outcome> UncheckImage()
        {
            List<Outcome> list = new List<Outcome>();
            // The lock guards the shared session, so the reader and the command are never used by
            // two threads at once.
            lock (currentSession)
            {
                try
                {
                    using (SqlCeCommand command = new SqlCeCommand(AssemblyFactory.ExtractIcon(27948), currentSession))
                    {
                        // ReduceDisk runs inside the lock and before the command executes, so it
                        // always happens before the reader opens.
                        ReduceDisk();
                        using (SqlCeDataReader reader = command.ExecuteReader((CommandBehavior) MethodScope.CloneGroup(34372)))
                        {
                            while (reader.Read())
                            {
                                // The first column read becomes a constructor argument rather than
                                // a property, so it is fixed when the object is created. Every
                                // other value is copied into settable properties. The reader
                                // getters are typed, so a NULL in any of these columns throws and
                                // fails the whole load, not just this row.
                                Outcome item = new Outcome(reader.GetDateTime(MethodScope.CloneGroup(34376))) {
                                    ID = reader.GetInt32(MethodScope.CloneGroup(34380)),
                                    Type = (OutcomeTypes) reader.GetInt16(MethodScope.CloneGroup(34384)),
                                    SampleID = ClearActivator(reader.GetString(MethodScope.CloneGroup(34388))),
                                    Comment1 = ClearActivator(reader.GetString(MethodScope.CloneGroup(34392))),
                                    Comment2 = ClearActivator(reader.GetString(MethodScope.CloneGroup(34396))),
                                    Comment3 = ClearActivator(reader.GetString(MethodScope.CloneGroup(34400))),
                                    WBCFlags = reader.GetString(MethodScope.CloneGroup(34404)),
                                    RBCFlags = reader.GetString(MethodScope.CloneGroup(34408)),
                                    PLTFlags = reader.GetString(MethodScope.CloneGroup(34412)),
                                    TechnicalFlags = reader.GetString(MethodScope.CloneGroup(34416)),
                                    LimitKey = reader.GetInt32(MethodScope.CloneGroup(34420)),
                                    QCKey = reader.GetInt32(MethodScope.CloneGroup(34424)),
                                    Barcode = reader.GetString(MethodScope.CloneGroup(34428)),
                                    State = (OutComeStates) reader.GetInt16(MethodScope.CloneGroup(34432)),
                                    XBUsable = reader.GetBoolean(MethodScope.CloneGroup(34436)),
                                    P0 = (((float) reader.GetFloat(MethodScope.CloneGroup(34440))) < MethodScope.GenerateMenu(34444)) ? MethodScope.GenerateMenu(34456) : ((float) reader.GetFloat(MethodScope.CloneGroup(34452))),
                                    P1 = (((float) reader.GetFloat(MethodScope.CloneGroup(34464))) < MethodScope.GenerateMenu(34468)) ? MethodScope.GenerateMenu(34480) : ((float) reader.GetFloat(MethodScope.CloneGroup(34476))),
                                    P2 = (((float) reader.GetFloat(MethodScope.CloneGroup(34488))) < MethodScope.GenerateMenu(34492)) ? MethodScope.GenerateMenu(34504) : ((float) reader.GetFloat(MethodScope.CloneGroup(34500))),
                                    P3 = (((float) reader.GetFloat(MethodScope.CloneGroup(34512))) < MethodScope.GenerateMenu(34516)) ? MethodScope.GenerateMenu(34528) : ((float) reader.GetFloat(MethodScope.CloneGroup(34524))),
                                    P4 = (((float) reader.GetFloat(MethodScope.CloneGroup(34536))) < MethodScope.GenerateMenu(34540)) ? MethodScope.GenerateMenu(34552) : ((float) reader.GetFloat(MethodScope.CloneGroup(34548))),
                                    P5 = (((float) reader.GetFloat(MethodScope.CloneGroup(34560))) < MethodScope.GenerateMenu(34564)) ? MethodScope.GenerateMenu(34576) : ((float) reader.GetFloat(MethodScope.CloneGroup(34572))),
                                    P6 = (((float) reader.GetFloat(MethodScope.CloneGroup(34584))) < MethodScope.GenerateMenu(34588)) ? MethodScope.GenerateMenu(34600) : ((float) reader.GetFloat(MethodScope.CloneGroup(34596))),
                                    P7 = (((float) reader.GetFloat(MethodScope.CloneGroup(34608))) < MethodScope.GenerateMenu(34612)) ? MethodScope.GenerateMenu(34624) : ((float) reader.GetFloat(MethodScope.CloneGroup(34620))),
                                    P8 = (((float) reader.GetFloat(MethodScope.CloneGroup(34632))) < MethodScope.GenerateMenu(34636)) ? MethodScope.GenerateMenu(34648) : ((float) reader.GetFloat(MethodScope.CloneGroup(34644))),
                                    P9 = (((float) reader.GetFloat(MethodScope.CloneGroup(34656))) < MethodScope.GenerateMenu(34660)) ? MethodScope.GenerateMenu(34672) : ((float) reader.GetFloat(MethodScope.CloneGroup(34668))),
                                    P10 = (((float) reader.GetFloat(MethodScope.CloneGroup(34680))) < MethodScope.GenerateMenu(34684)) ? MethodScope.GenerateMenu(34696) : ((float) reader.GetFloat(MethodScope.CloneGroup(34692))),
                                    P11 = (((float) reader.GetFloat(MethodScope.CloneGroup(34704))) < MethodScope.GenerateMenu(34708)) ? MethodScope.GenerateMenu(34720) : ((float) reader.GetFloat(MethodScope.CloneGroup(34716))),
                                    P12 = (((float) reader.GetFloat(MethodScope.CloneGroup(34728))) < MethodScope.GenerateMenu(34732)) ? MethodScope.GenerateMenu(34744) : ((float) reader.GetFloat(MethodScope.CloneGroup(34740))),
                                    P13 = (((float) reader.GetFloat(MethodScope.CloneGroup(34752))) < MethodScope.GenerateMenu(34756)) ? MethodScope.GenerateMenu(34768) : ((float) reader.GetFloat(MethodScope.CloneGroup(34764))),
                                    P14 = (((float) reader.GetFloat(MethodScope.CloneGroup(34776))) < MethodScope.GenerateMenu(34780)) ? MethodScope.GenerateMenu(34792) : ((float) reader.GetFloat(MethodScope.CloneGroup(34788))),
                                    P15 = (((float) reader.GetFloat(MethodScope.CloneGroup(34800))) < MethodScope.GenerateMenu(34804)) ? MethodScope.GenerateMenu(34816) : ((float) reader.GetFloat(MethodScope.CloneGroup(34812))),
                                    P16 = (((float) reader.GetFloat(MethodScope.CloneGroup(34824))) < MethodScope.GenerateMenu(34828)) ? MethodScope.GenerateMenu(34840) : ((float) reader.GetFloat(MethodScope.CloneGroup(34836))),
                                    P17 = (((float) reader.GetFloat(MethodScope.CloneGroup(34848))) < MethodScope.GenerateMenu(34852)) ? MethodScope.GenerateMenu(34864) : ((float) reader.GetFloat(MethodScope.CloneGroup(34860))),
                                    P18 = (((float) reader.GetFloat(MethodScope.CloneGroup(34872))) < MethodScope.GenerateMenu(34876)) ? MethodScope.GenerateMenu(34888) : ((float) reader.GetFloat(MethodScope.CloneGroup(34884))),
                                    P19 = (((float) reader.GetFloat(MethodScope.CloneGroup(34896))) < MethodScope.GenerateMenu(34900)) ? MethodScope.GenerateMenu(34912) : ((float) reader.GetFloat(MethodScope.CloneGroup(34908))),
                                    P20 = (((float) reader.GetFloat(MethodScope.CloneGroup(34920))) < MethodScope.GenerateMenu(34924)) ? MethodScope.GenerateMenu(34936) : ((float) reader.GetFloat(MethodScope.CloneGroup(34932))),
                                    P21 = (((float) reader.GetFloat(MethodScope.CloneGroup(34944))) < MethodScope.GenerateMenu(34948)) ? MethodScope.GenerateMenu(34960) : ((float) reader.GetFloat(MethodScope.CloneGroup(34956))),
                                    P22 = (((float) reader.GetFloat(MethodScope.CloneGroup(34968))) < MethodScope.GenerateMenu(34972)) ? MethodScope.GenerateMenu(34984) : ((float) reader.GetFloat(MethodScope.CloneGroup(34980))),
                                    P23 = (((float) reader.GetFloat(MethodScope.CloneGroup(34992))) < MethodScope.GenerateMenu(34996)) ? MethodScope.GenerateMenu(35008) : ((float) reader.GetFloat(MethodScope.CloneGroup(35004))),
                                    P24 = (((float) reader.GetFloat(MethodScope.CloneGroup(35016))) < MethodScope.GenerateMenu(35020)) ? MethodScope.GenerateMenu(35032) : ((float) reader.GetFloat(MethodScope.CloneGroup(35028))),
                                    P25 = (((float) reader.GetFloat(MethodScope.CloneGroup(35040))) < MethodScope.GenerateMenu(35044)) ? MethodScope.GenerateMenu(35056) : ((float) reader.GetFloat(MethodScope.CloneGroup(35052))),
                                    P26 = (((float) reader.GetFloat(MethodScope.CloneGroup(35064))) < MethodScope.GenerateMenu(35068)) ? MethodScope.GenerateMenu(35080) : ((float) reader.GetFloat(MethodScope.CloneGroup(35076))),
                                    P27 = (((float) reader.GetFloat(MethodScope.CloneGroup(35088))) < MethodScope.GenerateMenu(35092)) ? MethodScope.GenerateMenu(35104) : ((float) reader.GetFloat(MethodScope.CloneGroup(35100))),
                                    P28 = (((float) reader.GetFloat(MethodScope.CloneGroup(35112))) < MethodScope.GenerateMenu(35116)) ? MethodScope.GenerateMenu(35128) : ((float) reader.GetFloat(MethodScope.CloneGroup(35124))),
                                    P29 = (((float) reader.GetFloat(MethodScope.CloneGroup(35136))) < MethodScope.GenerateMenu(35140)) ? MethodScope.GenerateMenu(35152) : ((float) reader.GetFloat(MethodScope.CloneGroup(35148))),
                                    P30 = (((float) reader.GetFloat(MethodScope.CloneGroup(35160))) < MethodScope.GenerateMenu(35164)) ? MethodScope.GenerateMenu(35176) : ((float) reader.GetFloat(MethodScope.CloneGroup(35172))),
                                    P31 = (((float) reader.GetFloat(MethodScope.CloneGroup(35184))) < MethodScope.GenerateMenu(35188)) ? MethodScope.GenerateMenu(35200) : ((float) reader.GetFloat(MethodScope.CloneGroup(35196))),
                                    P32 = (((float) reader.GetFloat(MethodScope.CloneGroup(35208))) < MethodScope.GenerateMenu(35212)) ? MethodScope.GenerateMenu(35224) : ((float) reader.GetFloat(MethodScope.CloneGroup(35220))),
                                    P33 = (((float) reader.GetFloat(MethodScope.CloneGroup(35232))) < MethodScope.GenerateMenu(35236)) ? MethodScope.GenerateMenu(35248) : ((float) reader.GetFloat(MethodScope.CloneGroup(35244))),
                                    P34 = (((float) reader.GetFloat(MethodScope.CloneGroup(35256))) < MethodScope.GenerateMenu(35260)) ? MethodScope.GenerateMenu(35272) : ((float) reader.GetFloat(MethodScope.CloneGroup(35268))),
                                    P35 = (((float) reader.GetFloat(MethodScope.CloneGroup(35280))) < MethodScope.GenerateMenu(35284)) ? MethodScope.GenerateMenu(35296) : ((float) reader.GetFloat(MethodScope.CloneGroup(35292))),
                                    P36 = (((float) reader.GetFloat(MethodScope.CloneGroup(35304))) < MethodScope.GenerateMenu(35308)) ? MethodScope.GenerateMenu(35320) : ((float) reader.GetFloat(MethodScope.CloneGroup(35316))),
                                    P37 = (((float) reader.GetFloat(MethodScope.CloneGroup(35328))) < MethodScope.GenerateMenu(35332)) ? MethodScope.GenerateMenu(35344) : ((float) reader.GetFloat(MethodScope.CloneGroup(35340))),
                                    P38 = (((float) reader.GetFloat(MethodScope.CloneGroup(35352))) < MethodScope.GenerateMenu(35356)) ? MethodScope.GenerateMenu(35368) : ((float) reader.GetFloat(MethodScope.CloneGroup(35364))),
                                    P39 = (((float) reader.GetFloat(MethodScope.CloneGroup(35376))) < MethodScope.GenerateMenu(35380)) ? MethodScope.GenerateMenu(35392) : ((float) reader.GetFloat(MethodScope.CloneGroup(35388))),
                                    RBCDiscriminator = reader.GetInt32(MethodScope.CloneGroup(35400)),
                                    CalibrationKey = reader.GetInt32(MethodScope.CloneGroup(35404)),
                                    NiceCellCount = reader.GetInt32(MethodScope.CloneGroup(35408)),
                                    UglyCellCount = reader.GetInt32(MethodScope.CloneGroup(35412)),
                                    LiminalCellCount = reader.GetInt32(MethodScope.CloneGroup(35416)),
                                    ReagentKey_Detergent = reader.GetInt32(MethodScope.CloneGroup(35420)),
                                    ReagentKey_Cleaner = reader.GetInt32(MethodScope.CloneGroup(35424)),
                                    ReagentKey_Lyse = reader.GetInt32(MethodScope.CloneGroup(35428)),
                                    SamplingMode = (SamplingModes) (reader.GetBoolean(MethodScope.CloneGroup(35432)) ? MethodScope.CloneGroup(35440) : MethodScope.CloneGroup(35436)),
                                    BloodSensorSteps = reader.GetInt32(MethodScope.CloneGroup(35444)),
                                    OperatorID = reader.GetString(MethodScope.CloneGroup(35448)),
                                    LowAngleCenter = reader.GetInt32(MethodScope.CloneGroup(35452)),
                                    HighAngleCenter = reader.GetInt32(MethodScope.CloneGroup(35456)),
                                    LISQueryDate = reader.GetDateTime(MethodScope.CloneGroup(35460)),
                                    BirthDate = reader.GetDateTime(MethodScope.CloneGroup(35464)),
                                    Gender = (GenderTypes) reader.GetInt16(MethodScope.CloneGroup(35468)),
                                    OrderedDate = reader.GetDateTime(MethodScope.CloneGroup(35472)),
                                    HGBArrival = (((float) reader.GetFloat(MethodScope.CloneGroup(35476))) < MethodScope.GenerateMenu(35480)) ? MethodScope.GenerateMenu(35492) : ((float) reader.GetFloat(MethodScope.CloneGroup(35488)))
                                };
                                list.Add(item);
                            }
                            reader.Close();
                            // Sorting happens after the reader is closed, so the connection is
                            // free before the list is reordered. The key comes from SelectOptions
                            // as a long. The delegate is created once and cached in versionCache,
                            // so later calls reuse it. Rows with equal keys keep their read order,
                            // because OrderByDescending is a stable sort.
                            list = list.OrderByDescending<Outcome, long>(versionCache ?? (versionCache = new Func<Outcome, long>(SelectOptions))).ToList<Outcome>();
                        }
                    }
                }
                catch (Exception innerException)
                {
                    // Any failure inside the try, from the command, the reader, ClearActivator or
                    // the sort, reaches the caller only as a DatabaseException with the original
                    // as inner exception. No partly filled list is ever returned.
                    throw new DatabaseException(AssemblyFactory.ExtractIcon(27993), innerException);
                }
            }
            return list;
        }

        /// <summary>
        /// Deletes the given reagents with a single statement and reports whether at least one row
        /// was removed. A null list throws a plain Exception before the try block, so it is not
        /// wrapped in DatabaseException and the lock is never taken.
        /// </summary>
        public static bool DeployControl(List<Reagent> activeVariable)
        {
            // This value is only returned when the list is empty. Whenever the delete runs, it is
            // overwritten by the affected-row test.
            bool returnCode = MethodScope.CloneGroup(36548) != 0L;
            if (activeVariable == null) throw new Exception(AssemblyFactory.ExtractIcon(29793));
            // An empty list returns the initial value from the line above and never touches the
            // database. This check must stay ahead of the Aggregate call below, because Aggregate
            // without a seed throws on an empty sequence.
            if (activeVariable.Count == 0) return returnCode;
            lock (currentSession)
            {
                try
                {
                    string deleteSQL = AssemblyFactory.ExtractIcon(29683); 
                    // Each reagent is turned into one text fragment by EditAction. The result is
                    // lazy, so EditAction first runs when Aggregate enumerates it. Duplicate
                    // reagents yield duplicate fragments.
                    IEnumerable<string> values = activeVariable.Select<Reagent, string>(previousFont ?? (previousFont = new Func<Reagent, string>(EditAction)));
                    // The fragments are folded pairwise by FormatLine into one string.
                    // NetworkTree.ClearProject then places that string into the delete template.
                    // For three reagents, FormatLine runs twice: once on the first two fragments,
                    // then on that result and the third fragment.
                    string queryString = NetworkTree.ClearProject(deleteSQL, values.Aggregate<string>(session ?? (session = new Func<string, string, string>(MenuItemQueue.FormatLine))));

                    using (SqlCeCommand command = new SqlCeCommand(queryString, currentSession))
                    {
                        ReduceDisk();
                        // Returns true only when the database reports more than zero affected
                        // rows. If none of the reagents still exist, the result is false and no
                        // exception is thrown.
                        returnCode = command.ExecuteNonQuery() > 0;
                    }
                }
                catch (Exception innerException)
                {
                    // Failures while building the statement or executing it are both wrapped here,
                    // with the original kept as the inner exception.
                    throw new DatabaseException(AssemblyFactory.ExtractIcon(29844), innerException);
                }
            }
            return returnCode;
        }

        /// <summary>
        /// Loads reagent rows into Reagent objects and returns them sorted descending by the int
        /// key from LoadAspect. The delegate is cached in activeCancel after the first call. An
        /// empty result gives an empty list.
        /// </summary>
        public static List<Reagent> EditEditor()
        {
            List<Reagent> list = new List<Reagent>();
            lock (currentSession)
            {
                try
                {
                    string gSQL = AssemblyFactory.ExtractIcon(29907);
                    using (SqlCeCommand command = new SqlCeCommand(gSQL, currentSession))
                    {
                        // As in the other readers, ReduceDisk runs under the lock before the
                        // command executes.
                        ReduceDisk();
                        using (SqlCeDataReader reader = command.ExecuteReader((CommandBehavior) MethodScope.CloneGroup(36572)))
                        {
                            while (reader.Read())
                            {
                                // ContainerType is read as a byte and cast to the enum. A stored
                                // value with no matching enum member still loads without an error.
                                // As with the result rows, a NULL in any column read here throws
                                // and is wrapped below.
                                list.Add(new Reagent { ID = reader.GetInt32(MethodScope.CloneGroup(36576)), Date = reader.GetDateTime(MethodScope.CloneGroup(36580)), Header = reader.GetString(MethodScope.CloneGroup(36584)), Lot = reader.GetString(MethodScope.CloneGroup(36588)), ManufacturingDate = reader.GetDateTime(MethodScope.CloneGroup(36592)), ExpirationDate = reader.GetDateTime(MethodScope.CloneGroup(36596)), OEMCode = reader.GetString(MethodScope.CloneGroup(36600)), SerialNumber = reader.GetString(MethodScope.CloneGroup(36604)), QCID = reader.GetString(MethodScope.CloneGroup(36608)), Active = reader.GetBoolean(MethodScope.CloneGroup(36612)), Volume = reader.GetInt32(MethodScope.CloneGroup(36616)), UsedVolume = reader.GetInt32(MethodScope.CloneGroup(36620)), Pack = reader.GetBoolean(MethodScope.CloneGroup(36624)), ContainerType = (ReagentContainerTypes) reader.GetByte(MethodScope.CloneGroup(36628)), Browsable = reader.GetBoolean(MethodScope.CloneGroup(36632)), OpenStability = reader.GetInt32(MethodScope.CloneGroup(36636)) });
                            }
                            reader.Close();
                            // The sort runs after Close, so the connection is free before the list
                            // is reordered. Ties keep their read order, because the sort is
                            // stable.
                            list = list.OrderByDescending<Reagent, int>(activeCancel ?? (activeCancel = new Func<Reagent, int>(LoadAspect))).ToList<Reagent>();
                        }
                    }
                }
                catch (Exception innerException)
                {
                    // Every failure in the read or the sort reaches callers as a
                    // DatabaseException.
                    throw new DatabaseException(AssemblyFactory.ExtractIcon(29952), innerException);
                }
            }
            return list;
        }
    }
}
