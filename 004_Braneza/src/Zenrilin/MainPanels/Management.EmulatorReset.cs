using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Braneza.Charon.Pneumatics;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Management
    {
        public static List<Braneza.Hephaestus.Data.Tuple<bool, bool, int, string[]>> ManageMaintenanceModes(
            System.Reflection.FieldInfo fi, int id)
        {
            var returnVal = new List<Braneza.Hephaestus.Data.Tuple<bool, bool, int, string[]>>();
            var attributes = new List<PhaseAttribute>();
            var activeArray =
                (PhaseAttribute[])
                    fi.GetCustomAttributes(typeof (PhaseAttribute), false);

            // Attributes are sorted by Order first, so the list position, and with it the edit
            // match below, follows Order rather than declaration order.
            foreach (var item in activeArray.OrderBy(x => x.Order).ToArray())
                if (item != null)
                    attributes.Add(item);

            for (int i = 0; i < attributes.Count; i++)
            {
                var state = true;
                var editState = false;
                var header = "";
                var description = "";
                int displayOrder = 0;
                var imagePath = "";

                // A null entry keeps the defaults: enabled, not editing, order 0 and empty texts.
                if (attributes[i] != null)
                {
                    state = ((PhaseAttribute)attributes[i]).State;
                    // The id is 1-based against the sorted position. An id of zero, or one past
                    // the count, leaves every entry not in edit mode.
                    editState = ((i + 1) == id);
                    header = ((PhaseAttribute)attributes[i]).Header.Translate();
                    description = ((PhaseAttribute)attributes[i]).Description.Translate();
                    displayOrder = ((PhaseAttribute)attributes[i]).Order;
                    imagePath = ((PhaseAttribute)attributes[i]).ImagePath;
                }

                // The string array is always header, description, image path, and callers index it
                // in that order.
                returnVal.Add(new Braneza.Hephaestus.Data.Tuple<bool, bool, int, string[]>(state, editState, displayOrder, new[]
                {
                    header, 
                    description, 
                    imagePath,                    
                }));
            }

            return returnVal;
        }



        internal static void TestView()
        {
            // The building message is posted before any factor work so progress shows while the
            // stores are read and written.
            var sb = new System.Text.StringBuilder(StaticData.UpdateProgress);
            CyclopsInterface.PostMessage(sb, new UIData()
            {
                ID = UIDataIDs.Complete,
                DataMain = StaticData.Management_Building_String,
                DataSub = StaticData.Wait
            });

            try
            {
                // Each call returns the latest stored factor for its level. The products below
                // change these fetched objects in place.
                var baseFactor = Factors.Instance.GetLastByLevel(FactorLevels.Base);
                var emFactor = Factors.Instance.GetLastByLevel(FactorLevels.EM);
                var elFactor = Factors.Instance.GetLastByLevel(FactorLevels.EL);
                var ef4Factor = Factors.Instance.GetLastByLevel(FactorLevels.EF4);
                var plFactor = Factors.Instance.GetLastByLevel(FactorLevels.PL);
                var cellFactor = Factors.Instance.GetLastByLevel(FactorLevels.Cell);

                #region Emulator

                // Create both "empty parts" of the factor
                baseFactor.F13 = baseFactor.F13 * elFactor.F13 * plFactor.F13;
                // Every field is multiplied the same way; for example, a base 0.9 times EL 0.8
                // times PL 1.0 gives 0.72.
                baseFactor.F0 = baseFactor.F0 * elFactor.F0 * plFactor.F0;
                baseFactor.F1 = baseFactor.F1 * elFactor.F1 * plFactor.F1;
                baseFactor.F2 = baseFactor.F2 * elFactor.F2 * plFactor.F2;
                baseFactor.F7 = baseFactor.F7 * elFactor.F7 * plFactor.F7;
                baseFactor.F8 = baseFactor.F8 * elFactor.F8 * plFactor.F8;
                baseFactor.F9 = baseFactor.F9 * elFactor.F9 * plFactor.F9;
                // The EM set combines EM, EF4 and Cell the same way as the base set combines base,
                // EL and PL.
                emFactor.F13 = emFactor.F13 * ef4Factor.F13 * cellFactor.F13;
                emFactor.F0 = emFactor.F0 * ef4Factor.F0 * cellFactor.F0;
                emFactor.F1 = emFactor.F1 * ef4Factor.F1 * cellFactor.F1;
                emFactor.F2 = emFactor.F2 * ef4Factor.F2 * cellFactor.F2;
                emFactor.F7 = emFactor.F7 * ef4Factor.F7 * cellFactor.F7;
                emFactor.F8 = emFactor.F8 * ef4Factor.F8 * cellFactor.F8;
                emFactor.F9 = emFactor.F9 * ef4Factor.F9 * cellFactor.F9;

                if (Settings.Instance[SettingNames.Emulator].Value != StaticData.False)
                {
                    baseFactor.Date = DateTime.Now;
                    emFactor.Date = DateTime.Now;
                    // The combined base and EM factors are saved with the current time, so later
                    // latest-by-level lookups return these combined values.
                    var saveBaseFactor = Factors.Instance.Save(baseFactor);
                    var saveEmFactor = Factors.Instance.Save(emFactor);
                    // The AF, Manual, EF2 and EF3 levels are seeded with fixed values. Their F0
                    // and F2 are always 1.
                    Factors.Instance.Save(new Factor()
                    {
                        Level = FactorLevels.AF,
                        F13 = 0.9003f,
                        F0 = 1,
                        F1 = 0.8143f,
                        F2 = 1,
                        F7 = 0.9734f,
                        F8 = 1.7885f,
                        F9 = 1.1704f
                    });

                    Factors.Instance.Save(new Factor()
                    {
                        Level = FactorLevels.Manual,
                        F13 = 1.9629f,
                        F0 = 1,
                        F1 = 0.9438f,
                        F2 = 1,
                        F7 = 1.7544f,
                        F8 = 0.9195f,
                        F9 = 1.5163f
                    });

                    Factors.Instance.Save(new Factor()
                    {
                        Level = FactorLevels.EF2,
                        F13 = 1.0699f,
                        F0 = 1,
                        F1 = 0.8866f,
                        F2 = 1,
                        F7 = 0.9858f,
                        F8 = 0.9153f,
                        F9 = 0.9073f
                    });

                    Factors.Instance.Save(new Factor()
                    {
                        Level = FactorLevels.EF3,
                        F13 = 0.9001f,
                        F0 = 1,
                        F1 = 0.9180f,
                        F2 = 1,
                        F7 = 0.8611f,
                        F8 = 0.9140f,
                        F9 = 0.7101f
                    });
                }

                #endregion //Emulator

                #region Defaults
                if (Settings.Instance[SettingNames.Emulator].Value != StaticData.False)
                {
                    // The filters are cached in static fields on first use. Both keep only records
                    // whose ID is above the not-initialised value.
                    if (Equals(logAvailable, null)) logAvailable = x => x.ID > ToType<int>.NotInitailzedValue;
                    var deleteFilter = logAvailable;
                    if (Settings.Instance[SettingNames.Emulator].Value != StaticData.False)
                    {
                        if (Equals(captionID, null)) captionID = x => x.ID > ToType<int>.NotInitailzedValue;
                        // The inner check repeats the outer one, so the caption filter always
                        // replaces the log filter here.
                        deleteFilter = captionID;
                    }


                    #region delete element


                    if (Equals(dataHandle, null)) dataHandle = x => x;
                    // Calibration, QC and outcome records are each projected through a cached
                    // pass-through delegate, filtered, and deleted as one list per store.
                    Calibrations.Instance.Delete((from x in Calibrations.Instance.GetItems() select dataHandle(x)).Where(deleteFilter).ToList());
                    if (Equals(lineInitialized, null)) lineInitialized = x => x;
                    QCs.Instance.Delete((from x in QCs.Instance.GetItems() select lineInitialized(x)).Where(deleteFilter).ToList());
                    if (Equals(activeKeywords, null)) activeKeywords = x => x;
                    Outcomes.Instance.Delete((from x in Outcomes.Instance.GetItems() select activeKeywords(x)).Where(deleteFilter).ToList());
                    #endregion
                }
                #endregion


                
                #region Logs
                if (Settings.Instance[SettingNames.Emulator].Value != StaticData.False)
                {
                    //the lvls of the log elemets...
                    Logs.Instance.Save(new Log()
                    {
                        Type = LogTypes.Auto,
                        Level = LogLevels.Verbose
                    });
                }

                #endregion

                #region Factors
                
                if (Settings.Instance[SettingNames.Emulator].Value != StaticData.False)
                {
                    // The first EM log records the combined EM factor computed above.
                    var factorBaseEmpty = emFactor;
                    //create a Log with al the elements from the set
                    Log logBase = Logs.Instance.Save(new Log()
                                                         {
                                                             Type = LogTypes.Manual,
                                                             DataToTranslate = Strings.Zenrilin_XnList_Logs_EM,
                                                             Data = string.Concat(new[]
                    {
                        FactorLevels.EM.ToString(),                     
                        Environment.NewLine,
                        factorBaseEmpty.F13.ToString(StaticData.D3D),StaticData.Pipe,
                        factorBaseEmpty.F0.ToString(StaticData.D3D),StaticData.Pipe,
                        factorBaseEmpty.F1.ToString(StaticData.D3D),StaticData.Pipe,
                        factorBaseEmpty.F2.ToString(StaticData.D3D),StaticData.Pipe,
                        factorBaseEmpty.F7.ToString(StaticData.D3D),StaticData.Pipe,
                        factorBaseEmpty.F8.ToString(StaticData.D3D),StaticData.Pipe,
                        factorBaseEmpty.F9.ToString(StaticData.D3D),
                    }),
                                                             Level = LogLevels.Verbose
                                                         });


                    //same step as above but from now a differnet set of elements are needed
                    plFactor = Factors.Instance.GetLastByLevel(FactorLevels.PL);
                    // Cell is fetched again from the store, so the second log records the latest
                    // stored Cell factor, not the product held in emFactor.
                    cellFactor = Factors.Instance.GetLastByLevel(FactorLevels.Cell);
                    factorBaseEmpty = cellFactor;
                    Log logBase2 = Logs.Instance.Save(new Log()
                    {
                        Type = LogTypes.Manual,
                        DataToTranslate = Strings.Zenrilin_XnList_Logs_EM,
                        Data = string.Concat(new[]
                    {
                        FactorLevels.EM.ToString(),                     
                        Environment.NewLine,
                        factorBaseEmpty.F13.ToString(StaticData.D3D),StaticData.Pipe,
                        factorBaseEmpty.F0.ToString(StaticData.D3D),StaticData.Pipe,
                        factorBaseEmpty.F1.ToString(StaticData.D3D),StaticData.Pipe,
                        factorBaseEmpty.F2.ToString(StaticData.D3D),StaticData.Pipe,
                        factorBaseEmpty.F7.ToString(StaticData.D3D),StaticData.Pipe,
                        factorBaseEmpty.F8.ToString(StaticData.D3D),StaticData.Pipe,
                        factorBaseEmpty.F9.ToString(StaticData.D3D),
                    }),
                        Level = LogLevels.Verbose
                    });


                }


                #endregion

                // The log view table is filled only when the emulator is off or set to the files
                // mode.
                if (Settings.Instance[SettingNames.Emulator].Value == StaticData.False || 
                    Settings.Instance[SettingNames.Emulator].Value == StaticData.EmulatorFiles)
                {
                    //Fills the view Table With data if there are no entires
                    Logs.Instance.Fill();
                }

                // Settings return to defaults only when the emulator is off.
                if (Settings.Instance[SettingNames.Emulator].Value == StaticData.False)
                {
                    Options.SetSettingsToDefault(true, true);
                }

                var sb2 = new System.Text.StringBuilder(StaticData.UpdateProgress);
                CyclopsInterface.PostMessage(sb2, new UIData()
                {
                    ID = UIDataIDs.Complete,
                    DataMain = StaticData.Wait_For_Process_String,
                    DataSub = StaticData.Wait
                });
                // The two-second pause keeps the wait message on screen before the final status is
                // posted.
                System.Threading.Thread.Sleep(2000);

                var sb3 = new System.Text.StringBuilder(StaticData.UpdateProgress);
                CyclopsInterface.PostMessage(sb3, new UIData()
                {
                    ID = UIDataIDs.Complete,
                    DataMain = StaticData.Wait_For_Process_String,
                    DataSub = StaticData.Emulator
                });
            }
            catch (Exception ex)
            {
                // On failure the progress display is moved to Done before the exception is thrown
                // again, so the wait screen does not stay up.
                var sb2 = new System.Text.StringBuilder(StaticData.UpdateProgress);
                CyclopsInterface.PostMessage(sb2, new UIData()
                {
                    ID = UIDataIDs.Complete,
                    DataMain = StaticData.Done,
                    DataSub = StaticData.Wait
                });
                throw ex;
            }
        }


        /// <summary>
        /// Counts the files stored for the day given in the session data
        /// </summary>
        internal static int OpenMethod(string sessionData)
        {
            var packData = sessionData;
            // The session data is split on the group-separator character (code 29). The first
            // three pieces must be the year, month and day as integers. Fewer than three pieces,
            // or a non-numeric piece, throws before any folder is looked at.
            var picesOfInfo = packData.Split((char)29);
            var savedDate = new DateTime(int.Parse(picesOfInfo[0]), int.Parse(picesOfInfo[1]), int.Parse(picesOfInfo[2]));
            var dbPath = StaticData.DocumentsFolderPath;
            // The folder name joins the year, month and day with the configured formats, so it
            // must match how day folders are named under the documents folder.
            var dbDay = savedDate.Date.Year.ToString(StaticData.Year_Format) + savedDate.Date.Month.ToString(StaticData.Normal_Format) + savedDate.Date.Day.ToString(StaticData.Normal_Format);
            var di = new DirectoryInfo(Path.Combine(dbPath, dbDay));
            // A day with no folder counts as zero files rather than an error.
            if (!di.Exists) return 0;
            // Only files directly in the day folder are counted; subfolders and their contents are
            // not.
            return di.GetFiles().Length;
        }


#if SESSION_MANAGERS
        // Another product's session managers (PrimeDrain, Clean, Shake, ... .Client_Manager), which
        // no file holds; nothing calls this.
        /// <summary>
        /// closes a session
        /// </summary>
        internal static void CloseControl(string sessionData)
        {
            var packData = sessionData;
            var picesOfInfo = packData.Split((char)29);
            // The match predicate is built once and cached in the static field, then reused by
            // later calls.
            if (Equals(rootPath, null)) rootPath = x => ((x.IndexOf(StaticData.Ess_Corner) > -1 && x.IndexOf(StaticData.Text_File) > -1));
            // SingleOrDefault returns null when no piece matches, which ends the call quietly, but
            // throws when more than one piece matches.
            var pathToOpen = picesOfInfo.SingleOrDefault(rootPath);
            if (string.IsNullOrEmpty(pathToOpen)) return;
            // The mode name is read from 26 characters past the marker. The parse ignores case and
            // throws if the text is not a MaintenanceModes member.
            switch ((MaintenanceModes) Enum.Parse(typeof (MaintenanceModes), pathToOpen.Substring(pathToOpen.IndexOf(StaticData.TextFile) + 26), true))
            {
                // Each recognised mode hands the whole, unsplit session data to its own manager's
                // CloseControl.
                case MaintenanceModes.ER:
                    PrimeDrain.Client_Manager.EventManager.Instance.CloseControl(sessionData);
                    break;
                case MaintenanceModes.General:
                    Clean.Client_Manager.EventManager.Instance.CloseControl(sessionData);
                    break;
                case MaintenanceModes.Diagnose:
                    Shake.Client_Manager.EventManager.Instance.CloseControl(sessionData);
                    break;
                case MaintenanceModes.PrimeDrain:
                    Auto_Expression_Scaning.Client_Manager.EventManager.Instance.CloseControl(sessionData);
                    break;
                case MaintenanceModes.Clean:
                    Data_Transfer.Client_Manager.EventManager.Instance.CloseControl(sessionData);
                    break;
                // Any other mode value closes nothing.
                default:
                    return;
            }
        }
#endif
    }
}
