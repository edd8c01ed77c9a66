using System;
using System.Collections.Generic;
using Braneza.Charon.Pneumatics;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.User_Interface;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Management
    {
        /// <summary>
        /// Reads the main board first, then each module in a fixed order, and returns one row per
        /// board in that order. A failed read is shown as text and never stops the list.
        /// </summary>
        public static List<UIData> GetMachineID()
        {
            string mcb, b51;
            bool ret2 = Fluidics.DoGetMachineIDFromD5ACQ(MachineIDTypes.MachineID, out mcb, out b51);
            // On a failed read both outputs are set to the translated error text, so every row
            // below still shows a value.
            if (ret2 == false)
                mcb = b51 = Strings.Ex.Translate();
            else
            {
                // save machine id
                Setting sett = Settings.Instance[SettingNames.D5MCBID];
                // The stored main-board identifier is overwritten only after a successful read
                // that differs from it, so a failed read never replaces the saved value with the
                // error text.
                if ((mcb == sett.Value) != true)
                {
                    // The log is written before the setting is modified, while sett.Value still
                    // holds the old identifier; the entry records "old new", separated by a space.
                    Braneza.Hephaestus.Data.Logs.Instance.Save(new Braneza.Hephaestus.Data.Log
                        {
                            Type = LogTypes.InformationMachineIDChanged,
                            DataToTranslate = Strings.Mx,
                            Data = string.Concat(sett.Value, " ", mcb),
                            Level = LogLevels.Critical
                        });

                    sett.Value = mcb;
                    Settings.Instance.Modify(sett);
                }
            }

            var mcbId = new UIData();
            mcbId.ID = UIDataIDs.McbId;
            mcbId.DataMain = "Mcb ID";
            mcbId.DataSub = UIItemTypes.TextBox.ToString();
            mcbId.DataDetail = mcb;
            // The B51 row shows the main-board identifier followed by b51, both from the same read
            // as the Mcb ID row.
            var idS = new List<UIData>()
                {
                    mcbId,
                    new UIData()
                        {
                            ID = UIDataIDs.M5Id,
                            DataMain = "B51",
                            DataSub = UIItemTypes.TextBox.ToString(),
                            DataDetail = string.Concat(mcb, " ", b51)
                        }
                };

            // mcb and b51 are reused for each module read. Each row is built from the values just
            // read, so a read must stay directly above the row that uses it.
            ret2 = Fluidics.DoGetMachineID(LINAddresses.ETHB50, out mcb, out b51);
            if (ret2 == false)
                mcb = b51 = Strings.Ex.Translate();
            idS.Add(new UIData()
                {
                    ID = UIDataIDs.B50,
                    DataMain = "B50",
                    DataSub = UIItemTypes.TextBox.ToString(),
                    DataDetail = string.Concat(mcb, " ", b51)
                });

            ret2 = Fluidics.DoGetMachineID(LINAddresses.ETHZ10, out mcb, out b51);
            if (ret2 == false)
                mcb = b51 = Strings.Ex.Translate();
            idS.Add(new UIData()
                {
                    ID = UIDataIDs.Z10,
                    DataMain = "Z10",
                    DataSub = UIItemTypes.TextBox.ToString(),
                    DataDetail = string.Concat(mcb, " ", b51)
                });

            ret2 = Fluidics.DoGetMachineID(LINAddresses.ETHZ11, out mcb, out b51);
            if (ret2 == false)
                mcb = b51 = Strings.Ex.Translate();
            idS.Add(new UIData()
                {
                    ID = UIDataIDs.Z11,
                    DataMain = "Z11",
                    DataSub = UIItemTypes.TextBox.ToString(),
                    DataDetail = string.Concat(mcb, " ", b51)
                });

            ret2 = Fluidics.DoGetMachineID(LINAddresses.ETHZ20, out mcb, out b51);
            if (ret2 == false)
                mcb = b51 = Strings.Ex.Translate();
            idS.Add(new UIData()
                {
                    ID = UIDataIDs.Z20,
                    DataMain = "Z20",
                    DataSub = UIItemTypes.TextBox.ToString(),
                    DataDetail = string.Concat(mcb, " ", b51)
                });

            ret2 = Fluidics.DoGetMachineID(LINAddresses.ETHZ30, out mcb, out b51);
            if (ret2 == false)
                mcb = b51 = Strings.Ex.Translate();
            idS.Add(new UIData()
                {
                    ID = UIDataIDs.Z30,
                    DataMain = "Z30",
                    DataSub = UIItemTypes.TextBox.ToString(),
                    DataDetail = string.Concat(mcb, " ", b51.Length > 0 ? b51 : "-")
                });

            ret2 = Fluidics.DoGetMachineID(LINAddresses.ETHZ31, out mcb, out b51);
            if (ret2 == false)
                mcb = b51 = Strings.Ex.Translate();
            idS.Add(new UIData()
                {
                    ID = UIDataIDs.Z31,
                    DataMain = "Z31",
                    DataSub = UIItemTypes.TextBox.ToString(),
                    DataDetail = string.Concat(mcb, " ", b51)
                });

            ret2 = Fluidics.DoGetMachineID(LINAddresses.ETHZ40, out mcb, out b51);
            if (ret2 == false)
                mcb = b51 = Strings.Ex.Translate();
            idS.Add(new UIData()
                {
                    ID = UIDataIDs.Z40,
                    DataMain = "Z40",
                    DataSub = UIItemTypes.TextBox.ToString(),
                    DataDetail = string.Concat(mcb, " ", b51)
                });

            ret2 = Fluidics.DoGetMachineID(LINAddresses.ETHZ41, out mcb, out b51);
            if (ret2 == false)
                mcb = b51 = Strings.Ex.Translate();
            idS.Add(new UIData()
                {
                    ID = UIDataIDs.Z41,
                    DataMain = "Z41",
                    DataSub = UIItemTypes.TextBox.ToString(),
                    DataDetail = string.Concat(mcb, " ", b51)
                });

            return idS;
        }


        /// <summary>
        /// Returns true only when a hint was sent. The erMode argument is not read here.
        /// </summary>
        public static bool SendCleaningRecommendedHintIfNeeded(bool erMode)
        {

            var cleanIfNeededDays2 = new CleanState();
            // With more days left than the warning limit the state is 3 and nothing is sent; at
            // the limit or below it is 5 and the hint goes out, as in Options.DeployBitmap.
            int state = cleanIfNeededDays2.CleanNeedleDays > CleanState.CleanNeedleDaysWarningLimit ? 3 : 5;
            if (state > 3)
            {
                string hint2 = string.Empty;

                // clean
                if (cleanIfNeededDays2.CleanNeedleDays < 30)
                    hint2 = string.Concat(hint2, "Clean is done", Strings.Recommended.Translate(), Environment.NewLine);


                // ActionButton takes the enum name of CleaningView, not its translation, while the
                // maintenance groups list shows the translated text.
                var hnt = new HintView()
                    {
                        Type = HintType.Warning,
                        Header = LogTypes.Maintenance,
                        DataToTranslate = Strings.clean,
                        Data = hint2,
                        IsTechnocratic = true,
                        ActionButton = Strings.CleaningView.ToString()
                    };

                // send clean hint
                MainPage.SendHint(hnt);

                return true;
            }
            else
                return false;
        }
        
        /// <summary>
        /// Each entry holds two flags and three strings, with the first string being the translated
        /// view name. Only the readiness entry's first flag varies: it is true only when the
        /// MenuFormat setting equals the AGKAM name. Entries are added in a fixed order: cleaning,
        /// diagnostic, readiness, rinse.
        /// </summary>
        public static List<System.Tuple<bool, bool, string[]>> GetMaintenanceGroups()
        {
            var l = new List<System.Tuple<bool, bool, string[]>>();

            // clean hint
            l.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { Strings.CleaningView.Translate(), "", ""}));


            // connection quality hint
            l.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { Strings.DiagnosticView.Translate(), "", ""}));
            

            // readiness hint
            l.Add(new System.Tuple<bool,bool,string[]>(Settings.Instance[SettingNames.MenuFormat].Value == MenuFormats.AGKAM.ToString(), 
                                          true, new string[]{Strings.ReadinessView.Translate(),"","" }));

            // rinse hint
            l.Add(new System.Tuple<bool, bool, string[]>(true, true, new string[] { Strings.RinseView.Translate(), "", ""}));

            return l;
        }
    }
}
