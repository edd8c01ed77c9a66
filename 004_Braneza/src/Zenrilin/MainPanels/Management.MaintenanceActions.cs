using Braneza.Hephaestus.Data;
using System;
using System.Text;
using Braneza.Thalia.CYSAFEN;
using System.Collections.Generic;
using Braneza.Zenrilin.User_Interface;
using System.Windows.Forms;


namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Management
    {
        /// <summary>
        /// Returns one entry per task with two flags and four strings: the task name, a description
        /// string-table key (or literal text), and two empty slots. Callers get a fresh list on
        /// every call.
        /// </summary>
        public static List<System.Tuple<bool, bool, string[]>> GetMaintenanceActionList(string mode)
        {
            List<System.Tuple<bool, bool, string[]>> items = new List<System.Tuple<bool, bool, string[]>>();

            // Enum.IsDefined is case-sensitive, so a mode must match a member name exactly even
            // though Parse below ignores case. An unknown mode returns an empty list and leaves
            // maintenanceMode as it was.
            if (!Enum.IsDefined(typeof(MaintenanceModes), mode))
                return items;

            // This sets the shared static mode as a side effect. It happens only after the mode
            // has passed the check above.
            maintenanceMode = (MaintenanceModes)Enum.Parse(typeof(MaintenanceModes), mode, true);

            switch (maintenanceMode)
            {
                case MaintenanceModes.General:
                    // The order of the Add calls is the order shown on screen. RunAll is inserted
                    // at index 0 afterwards, so every index here moves up by one.
                    items.Add(new System.Tuple<bool, bool, string[]>(false, false, new string[] { "Clean", "mgt.cleanDesc", "", "" }));

                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Prime\\DrainSingle", "mgt.prime_drain_singlesDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Prime\\DrainAll", "mgt.prime_drain_allDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Prime\\PrimeSingle", "mgt.prime_singlesDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Prime\\PrimeAll", "mgt.prime_allDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Prime\\Rinse", "mgt.rinseDesc", "", "" }));

                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Dispense", "mgt.dispDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Dispense ER", "mgt.disp_ERDesc", "", "" }));  
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Wash", "mgt.washDesc", "", "" }));

                    items.Add(new System.Tuple<bool, bool, string[]>(false, false, new string[] { "CleanTasks", "mgt.clean_tasksDesc", "", "" }));

                    items.Add(new System.Tuple<bool, bool, string[]>(false, false, new string[] { "ImportApp", "mgt.import_appDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(false, false, new string[] { "ExportLogs", "mgt.export_logsDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(false, false, new string[] { "TrackingLogs", "mgt.maintLogDesc", "", "" }));

                    // This goes in last but is placed first, so it always heads the General list.
                    items.Insert(0, new System.Tuple<bool, bool, string[]>(false, false, new string[] { "RunAll", "Run All Tasks", "", "" }));
                    break;

                case MaintenanceModes.PrimeDrain:

                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "PrimeSingles", "mgt.prime_singlesDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "PrimeAll", "mgt.prime_allDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Rinse", "mgt.rinseDesc", "", "" }));

                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "DrainSingles", "mgt.drain_singlesDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "DrainAll", "mgt.drain_allDesc", "", "" }));
                    // This entry uses the key "wasteLine", unlike the "mgt." keys around it.
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "DrainWasteLine", "wasteLine", "", "" }));

                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Dispense", "mgt.dispDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Dispense ER", "mgt.disp_ERDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Wash", "mgt.washDesc", "", "" }));

                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Armload", "mgt.armload", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "ArmUnload", "mgt.armUnload", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "ArmPrime", "mgt.armPrime", "", "" }));
                    break;
                case MaintenanceModes.Clean:
                    // A single CleanState supplies both the flags and the date texts below, so
                    // they agree within one call.
                    CleanState cs = new CleanState();
                    items.Add(new System.Tuple<bool, bool, string[]>(false, false, new string[] { "ClCleanDeepProbe", "mgt.ClCleanDesc1", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(false, false, new string[] { "ClCleanNoDeepProbe", "mgt.ClCleanDesc", "", "" }));
                    // The first flag is true whenever CleanNeedleDays is under 30, and that
                    // includes negative values.
                    items.Add(new System.Tuple<bool, bool, string[]>(cs.CleanNeedleDays < 30, false, new string[] { "ClCleanAdr", "mgt.ClCleanAdrDesc", "", "" }));
                    
                    // These flags are true only on the IOW_2_Atlas_Robot platform. Other platform
                    // types, including IOW_6, get false.
                    items.Add(new System.Tuple<bool, bool, string[]>(CyclopsInterface.PlatformType == CyclopsInterface.CyclopsPlatform.IOW_2_Atlas_Robot, false, new string[] { "ClCleanSPN_XY", "mgt.ClCleanSPN_XYDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(CyclopsInterface.PlatformType == CyclopsInterface.CyclopsPlatform.IOW_2_Atlas_Robot, false, new string[] { "ClCleanSPN_Z", "mgt.ClCleanSPN_ZDesc", "", "" }));

                    // These flags are true only on the IOW_6_Atlas_Robot platform, so IOW_2 and
                    // IOW_6 show complementary flags.
                    items.Add(new System.Tuple<bool, bool, string[]>(CyclopsInterface.PlatformType == CyclopsInterface.CyclopsPlatform.IOW_6_Atlas_Robot, false, new string[] { "ClCleanSPN_T", "mgt.ClCleanSPN_TDesc", "", "" }));

                    items.Add(new System.Tuple<bool, bool, string[]>(CyclopsInterface.PlatformType == CyclopsInterface.CyclopsPlatform.IOW_2_Atlas_Robot, false, new string[] { "ClCleanWashTankAsp", "mgt.ClCleanWashTankAspDesc", "", "" }));

                    items.Add(new System.Tuple<bool, bool, string[]>(CyclopsInterface.PlatformType == CyclopsInterface.CyclopsPlatform.IOW_6_Atlas_Robot, false, new string[] { "ClCleanStrip", "mgt.ClCleanStripDesc", "", "" }));  

                    items.Add(new System.Tuple<bool, bool, string[]>(CyclopsInterface.PlatformType == CyclopsInterface.CyclopsPlatform.IOW_2_Atlas_Robot, false, new string[] { "ClCleanWB", "mgt.ClCleanWBDesc", "", "" }));  
                    items.Add(new System.Tuple<bool, bool, string[]>(CyclopsInterface.PlatformType == CyclopsInterface.CyclopsPlatform.IOW_2_Atlas_Robot, false, new string[] { "ClCleanAccess", "mgt.ClCleanAccessDesc", "", "" })); 
                    // The Insert at 0 must come before the two index writes below. After it, index
                    // 1 is ClCleanDeepProbe, 2 is ClCleanNoDeepProbe and 3 is ClCleanAdr. Adding,
                    // removing or reordering Clean entries shifts these indexes.
                    items.Insert(0, new System.Tuple<bool, bool, string[]>(false, false, new string[] { "RunAll", "Run All Tasks", "", "" }));

                    // Update ADR Date
                    items[1].Item3[1] = cs.CleanNeedleRequired.ToString(StringTable.GetString("TrackingLogFormat"));
                    // Update DeepProbeNeedle Date
                    items[3].Item3[1] = cs.CleanNeedleDays >= 0 ? StringTable.GetString("mgt.clean_adr") + cs.CleanNeedleDays + StringTable.GetString("Days") + " " + StringTable.GetString("mgt.clean_measurements") + cs.CleanNeedleMeasurements + StringTable.GetString("mgt.clean_measurements_detail") : StringTable.GetString("TrackingLogNever");
                    // The writes above replace Item3[1], the description key, with finished text.
                    // When CleanNeedleDays is negative, the "TrackingLogNever" text is shown.
                    // Otherwise, with 12 days and 40 measurements, the text is the clean_adr text,
                    // then "12", the Days text, a space, the measurements text, "40" and the
                    // detail text.
                    break;
                case MaintenanceModes.Diagnose:

                    // The heading labels are posted to the display before the list is built, so
                    // they appear whatever the caller does with the returned items.
                    StringBuilder _buffer7 = new StringBuilder("mgt.label_left.1");
                    UIData _logWnd7 = new UIData();
                    _logWnd7.ID = UIDataIDs.DATAID_LABEL_WELL_ID_01;
                    _logWnd7.DataMain = "mgt.diagOptions";
                    _logWnd7.DataSub = UIItemTypes.UI_ITEM_LABEL.ToString();
                    _logWnd7.DataDetail = "mgt.diagOptions";
                    // The first two posts fill ID, DataMain, DataSub and DataDetail.
                    CyclopsInterface.PostMessage<UIData>(_buffer7, _logWnd7);

                    StringBuilder sb = new StringBuilder("mgt.label_left.22");

                    UIData info = new UIData();
                    info.ID = UIDataIDs.DATAID_LABEL_WELL_ID_02;
                    info.DataMain = "mgt.methodOption";
                    info.DataSub = UIItemTypes.UI_ITEM_LABEL.ToString();
                    info.DataDetail = "mgt.methodDesc";
                    CyclopsInterface.PostMessage<UIData>(sb, info);

                    StringBuilder sb1 = new StringBuilder("mgt.label_left.1");

                    UIData msg = new UIData();
                    msg.ID = UIDataIDs.DATAID_LABEL_WELL_ID_03;
                    msg.DataMain = "mgt.diagOptions2";
                    // This third post sets only ID and DataMain, and reuses the "mgt.label_left.1"
                    // target of the first post.
                    CyclopsInterface.PostMessage<UIData>(sb1, msg);

                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\RobotMotion", "mgt.robot_motionDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\TransferMotion", "mgt.transfer_motionDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\RScanTube", "mgt.read_tube_stateDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\RReagent", "mgt.read_reagentDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\MoveReagent", "mgt.mv_reagentDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\Asp3ml", "mgt.asp_singles3mlDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\AspRBC", "mgt.asp_singlesMLDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\Disp3ml", "mgt.disp_singles3mlDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\DispRBC", "mgt.disp_singlesMLDesc", "", "" }));

                    // The "RunBackup" entry heads the Diagnose list with fixed text rather than a
                    // string-table key.
                    items.Insert(0, new System.Tuple<bool, bool, string[]>(false, false, new string[] { "RunBackup", "Initialize Diagnosis", "", "" }));
                    break;
                default:
                    // This branch covers defined modes without their own case. It builds a mixed
                    // list with both flags true and no leading run entry.
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "ClCleanAdr", "mgt.clean_adrDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Prime\\DrainAll", "mgt.prime_drain_allDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Prime\\PrimeAll", "mgt.prime_allDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\RScanTube", "mgt.read_tube_stateDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\TransferST", "mgt.transfer_stationDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\TransferST2Reagent", "mgt.trans_st2reagentDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\DispWash", "mgt.disp_washDesc", "", "" }));
                    items.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { "Diag\\ZeroVol", "mgt.zero_volDesc", "", "" }));                   
                    break;
            }

            // The list is returned empty only when the mode is not defined.
            return items;
        }
    }
}
