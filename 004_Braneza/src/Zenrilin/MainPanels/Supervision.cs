using Braneza.Charon.Communication;
using Braneza.Charon.Pneumatics;
using Braneza.Hephaestus.Data;
using Braneza.Hermes.IO;
using Braneza.Thalia.Globalization;
using Braneza.Thalia.CYSAFEN;
using Braneza.Zenrilin.External_Interfaces;
using Braneza.Zenrilin.User_Interface;
using Microsoft.Win32;
using OpenNETCF.Net.NetworkInformation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Supervision
    {
        #region Members

        private static List<LINClass> LINClasses = new List<LINClass>();

        /// <summary>
        /// Уровень детализации лога
        /// </summary>
        private static LogLevels logLevel = LogLevels.Full;

        private static LogGroups logGroup;

        /// <summary>
        /// Количество пропускаемых записей
        /// </summary>
        private static int takenCount = ProcessManager.PublishConfig(41068);

        /// <summary>
        /// Количество выдаваемых записей
        /// </summary>
        private static int logsCount = ProcessManager.PublishConfig(41072);

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the module list once, from the member names of LINAddresses; AddLINClass drops
        /// the ones marked hidden. Every module starts with an empty Version, which
        /// CheckMissingComponents reads as "not yet queried".
        /// </summary>
        static Supervision() {
            List<MemberInfo> lineAddressMembers = typeof(LINAddresses).GetMembers((BindingFlags)ProcessManager.PublishConfig(41076)).ToList();
            List<string> lineAddressNames = lineAddressMembers.Select(m => m.Name).ToList();
            lineAddressNames.ForEach(AddLINClass);
        }

        #endregion

        #region View

        public static List<UIData> GetAbout() {
            List<UIData> aboutViewList = new List<UIData>();

            string licList = DeploymentResolver.UncheckSymbol(CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323)));

            #region Лицензии.

            aboutViewList.Add(new UIData { ID = UIDataIDs.License, DataMain = StreamEditor.SelectIcon(17213), DataSub = UIItemTypes.Excite.ToString(), DataDetail = licList });

            #endregion

            #region Путь к конфигурации.

            aboutViewList.Add(new UIData { ID = UIDataIDs.ConfigPath, DataMain = StreamEditor.SelectIcon(17246), DataSub = UIItemTypes.Excite.ToString(), DataDetail = Settings.Instance[SettingNames.UTPConfigDirectory].Value });

            #endregion

            #region Информация о прошивках.

            string hydraTableFWInfo = string.Empty;
            try
            {
                byte[] hydraFW;

                DCent.ReadTableLine(SerialPortTypes.ControlRbc, (byte)ProcessManager.PublishConfig(39064), (byte)ProcessManager.PublishConfig(39068), out hydraFW);

                hydraTableFWInfo = hydraFW[ProcessManager.PublishConfig(39080)].ToString(StreamEditor.SelectIcon(8123))
                                   + StreamEditor.SelectIcon(33)
                                   + hydraFW[ProcessManager.PublishConfig(39092)].ToString(StreamEditor.SelectIcon(8123))
                                   + StreamEditor.SelectIcon(33)
                                   + hydraFW[ProcessManager.PublishConfig(39104)].ToString(StreamEditor.SelectIcon(8123));
            }
            catch(Exception)
            {
                hydraTableFWInfo = StreamEditor.SelectIcon(17285);
            }

            string washingTableFWInfo = string.Empty;
            try
            {
                byte[] washingFW;

                DCent.ReadTableLine(SerialPortTypes.ControlWbc, (byte)ProcessManager.PublishConfig(39112), (byte)ProcessManager.PublishConfig(39116), out washingFW);

                washingTableFWInfo = washingFW[ProcessManager.PublishConfig(39128)].ToString(StreamEditor.SelectIcon(8123))
                                     + StreamEditor.SelectIcon(33)
                                     + washingFW[ProcessManager.PublishConfig(39140)].ToString(StreamEditor.SelectIcon(8123))
                                     + StreamEditor.SelectIcon(33)
                                     + washingFW[ProcessManager.PublishConfig(39152)].ToString(StreamEditor.SelectIcon(8123));
            }
            catch(Exception)
            {
                washingTableFWInfo = StreamEditor.SelectIcon(17285);
            }

            AssemblyInformationalVersionAttribute assemblyInfo = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), ProcessManager.PublishConfig(39156) != 0).FirstOrDefault() as AssemblyInformationalVersionAttribute;
            if(assemblyInfo == null)
                aboutViewList.Add(new UIData { ID = UIDataIDs.PO, DataMain = StreamEditor.SelectIcon(17302), DataSub = UIItemTypes.Excite.ToString(), DataDetail = String.Concat(
                                                                                                                                                             Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                                                                                                                                                             StreamEditor.SelectIcon(1736),
                                                                                                                                                             hydraTableFWInfo,
                                                                                                                                                             StreamEditor.SelectIcon(17343),
                                                                                                                                                             washingTableFWInfo,
                                                                                                                                                             StreamEditor.SelectIcon(1741)) });
            else
                aboutViewList.Add(new UIData { ID = UIDataIDs.PO, DataMain = StreamEditor.SelectIcon(17302), DataSub = UIItemTypes.Excite.ToString(), DataDetail = String.Concat(
                                                                                                                                                             assemblyInfo.InformationalVersion,
                                                                                                                                                             StreamEditor.SelectIcon(1736),
                                                                                                                                                             hydraTableFWInfo,
                                                                                                                                                             StreamEditor.SelectIcon(17343),
                                                                                                                                                             washingTableFWInfo,
                                                                                                                                                             StreamEditor.SelectIcon(1741)) });
            aboutViewList.Add(new UIData { ID = UIDataIDs.Reagents, DataMain = StreamEditor.SelectIcon(17350), DataSub = UIItemTypes.Excite.ToString(), DataDetail = Translation.Version });

            string internalVersion = DeploymentResolver.UncheckSymbol(CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(16312)));
            aboutViewList.Add(new UIData { ID = UIDataIDs.HydraInternalVersion, DataMain = StreamEditor.SelectIcon(17391), DataSub = UIItemTypes.Excite.ToString(), DataDetail = internalVersion });
            aboutViewList.Add(new UIData { ID = UIDataIDs.WashingInternalVersion, DataMain = StreamEditor.SelectIcon(17426), DataSub = UIItemTypes.Excite.ToString(), DataDetail = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(39256)].Value });

            #endregion

            return aboutViewList;
        }

        #endregion

        #region History

        public static HistoryGroupView GetHistoryGroupView()
        {
            Dictionary<string, int> historyGroups = new Dictionary<string, int>();

            // Each group count uses exclusive lower and upper type bounds and the same level limit
            // as the history list. The last entry counts every record up to the level, whatever
            // its type.
            historyGroups.Add(StreamEditor.SelectIcon(7418), Logs.Instance.GetItems().Where(l => (int)l.Type > ProcessManager.PublishConfig(40664) && (int)l.Type < ProcessManager.PublishConfig(40668) && l.Level <= LogLevel).Count());
            historyGroups.Add(StreamEditor.SelectIcon(12129), Logs.Instance.GetItems().Where(l => (int)l.Type > ProcessManager.PublishConfig(40680) && (int)l.Type < ProcessManager.PublishConfig(40684) && l.Level <= LogLevel).Count());
            historyGroups.Add(StreamEditor.SelectIcon(12148), Logs.Instance.GetItems().Where(l => (int)l.Type > ProcessManager.PublishConfig(40696) && (int)l.Type < ProcessManager.PublishConfig(40700) && l.Level <= LogLevel).Count());
            historyGroups.Add(StreamEditor.SelectIcon(12159), Logs.Instance.GetItems().Where(l => (int)l.Type > ProcessManager.PublishConfig(40712) && (int)l.Type < ProcessManager.PublishConfig(40716) && l.Level <= LogLevel).Count());
            historyGroups.Add(StreamEditor.SelectIcon(12182), Logs.Instance.GetItems().Where(l => l.Level <= LogLevel).Count());
            return new HistoryGroupView(historyGroups);
        }

        public static LogLevels LogLevel
        {
            get { return logLevel; }
            // Besides storing the level, the setter tells the UI, so a change made here is shown
            // without a separate refresh.
            set
            {
                logLevel = value;

                StringBuilder logLevelChangeSb = new StringBuilder(StreamEditor.SelectIcon(806));
                CyclopsInterface.PostMessage(logLevelChangeSb, new UIData { ID = UIDataIDs.ChangeLevel, DataMain = logLevel.ToString() });
            }
        }

        public static LogGroups LogGroup
        {
            get { return logGroup; }
            set
            {
                logGroup = value;
                // Changing the group resets the offset, because an offset from the old filter
                // could lie past the end of the new, shorter list.
                takenCount = ProcessManager.PublishConfig(39416);
            }
        }

        private static HistoryListView GetHistoryListView() {
            List<Log> logs = new List<Log>();

            List<Log> resultLogs;
            if(LogGroup != LogGroups.All) {
                // Each group is an exclusive range of log type values above the group's own enum
                // value, so the group value itself never matches. Only records at or below the
                // current detail level are kept.
                resultLogs = Logs.Instance.GetItems().Where(l => (int)l.Type > (int)LogGroup && (int)l.Type < (int)LogGroup + ProcessManager.PublishConfig(40736) && l.Level <= LogLevel).ToList();
            } else {
                resultLogs = Logs.Instance.GetItems().Where(l => l.Level <= LogLevel).ToList();
            }

            List<Log> highestLogs = resultLogs;
            // An offset that is below the lower bound, or at or past the end of the filtered list,
            // gives an empty page rather than an out-of-range GetRange.
            if(takenCount < ProcessManager.PublishConfig(39424) || takenCount >= highestLogs.Count)
                return new HistoryListView(logs, ProcessManager.PublishConfig(39432), ProcessManager.PublishConfig(39436));

            // GetRange takes at most logsCount records and never runs past the end: with 45
            // records, offset 40 and logsCount 20 it takes Math.Min(20, 5) = 5.
            if(highestLogs.Count > ProcessManager.PublishConfig(39440))
                logs.AddRange(highestLogs.GetRange(takenCount, Math.Min(logsCount, highestLogs.Count - takenCount)));
            // The page count and the current page come from integer division. With 45 records and
            // logsCount 20, the count is 2 plus the configured offset and offset 40 is page 2 plus
            // the same offset.
            return new HistoryListView(logs, highestLogs.Count / logsCount + ProcessManager.PublishConfig(39448), takenCount / logsCount + ProcessManager.PublishConfig(39452));
        }

        /// <summary>
        /// Выдает ряд записей из текущего лога
        /// </summary>
        /// <returns>Список юайдатанных записей лога</returns>
        public static HistoryListView GetCurrentHistories()
        {
            return GetHistoryListView();
        }

        /// <summary>
        /// Выдает ряд записей в конец лога
        /// </summary>
        /// <returns>Список юайдатанных записей лога</returns>
        public static HistoryListView GetNextHistories()
        {
            List<Log> resultLogs;

            if(LogGroup != LogGroups.All) {
                // Must use the same filter as GetHistoryListView; otherwise the forward limit is
                // computed on a list of a different length from the one that is paged.
                resultLogs = Logs.Instance.GetItems().Where(l => (int)l.Type > (int)LogGroup && (int)l.Type < (int)LogGroup + ProcessManager.PublishConfig(40752) && l.Level <= LogLevel).ToList();
            } else {
                resultLogs = Logs.Instance.GetItems().Where(l => l.Level <= LogLevel).ToList();
            }

            List<Log> lowestLogs = resultLogs;
            // The offset moves forward only while a full page still lies beyond it. With 45
            // records and logsCount 20, offset 20 moves to 40, but offset 40 stays put because 40
            // < 25 is false, so paging stops at the last page.
            if(takenCount < lowestLogs.Count - logsCount)
                takenCount += logsCount;
            return GetHistoryListView();
        }

        /// <summary>
        /// Выдает ряд записей лога, предшествующий текущему
        /// </summary>
        /// <returns>Список юайдатанных записей лога</returns>
        public static HistoryListView GetPreviousHistories()
        {
            // Steps back one page when a whole page lies before the offset, otherwise clamps to
            // the configured start, so the offset never goes negative.
            if(takenCount >= logsCount)
                takenCount -= logsCount;
            else if(takenCount > ProcessManager.PublishConfig(39464))
                takenCount = ProcessManager.PublishConfig(39472);
            return GetHistoryListView();
        }

        public static Log GetLastError()
        {
            // Newest error by ID rather than by date. Returns null when the log holds no record in
            // the range.
            return Logs.Instance.GetItems().Where(l => (int)l.Type > ProcessManager.PublishConfig(40764) && (int)l.Type < ProcessManager.PublishConfig(40768)).OrderByDescending(d => d.ID).FirstOrDefault();
        }
        #endregion

        #region Setup

        /// <summary>
        /// Проверить наличие недостающих компонентов системы
        /// </summary>
        public static bool CheckMissingComponents()
        {
            HintView dclHintView;
            // The check runs only when this setting holds the expected value; otherwise the method
            // returns at once without querying any module.
            if(Settings.Instance[(SettingNames)ProcessManager.PublishConfig(39476)].Value != StreamEditor.SelectIcon(885))
                return ProcessManager.PublishConfig(39484) != 0;
            StringBuilder failedDevices = new StringBuilder();
            // Versions are requested only while at least one module still has an empty Version, so
            // repeated checks do not query the bus again once all have answered.
            if(LINClasses.Where(f => f.Version == string.Empty).Count() > ProcessManager.PublishConfig(39488))
                GetVersions();
            LINClasses.ForEach(f => {
                // Two addresses are left out of the report even if they return no version. A
                // version that is null or empty counts as missing.
                if(String.IsNullOrEmpty(f.Version) && (int)f.Address != ProcessManager.PublishConfig(92596) && (int)f.Address != ProcessManager.PublishConfig(92600))
                    failedDevices.AppendLine(f.Address.ToString());
            });
            // Any missing module raises one window hint that lists all failed addresses, one per
            // line.
            if(failedDevices.Length != ProcessManager.PublishConfig(39496))
            {
                dclHintView = new HintView { Type = HintType.Window, Header = LogTypes.ErroCommunication, DataToTranslate = Strings.FailurOfLINAddrsses_DataToTranslate,
                           Data = failedDevices.ToString(), IsTechnocratic = ProcessManager.PublishConfig(39520) != 0 };
                MainPage.SendHint(dclHintView);
                return ProcessManager.PublishConfig(39524) != 0;
            }
            else
                return ProcessManager.PublishConfig(39504) != 0;
        }

        internal static void RemoveSolution(string username, string domain, Func<bool> longProcessCancelled) {
            try {
                // GetDiagnosis returns null when the user cancels; in that case nothing is sent,
                // but the cancel hint below is still shown.
                MemoryStream tableFiles = GetDiagnosis(ReportSendingProgress, longProcessCancelled);
                if(tableFiles != null)
                {
                    MainPage.PrintPackage(StreamEditor.SelectIcon(16801), StreamEditor.SelectIcon(16860), username, domain,
                                          String.Concat(StreamEditor.SelectIcon(16877),
                                                        DeploymentResolver.UncheckSymbol(CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(15238))),
                                                        StreamEditor.SelectIcon(803),
                                                        DeploymentResolver.UncheckSymbol(CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323))),
                                                        StreamEditor.SelectIcon(16912),
                                                        Settings.Instance[SettingNames.Username].Value),
                                          String.Concat(StreamEditor.SelectIcon(16933),
                                                        DeploymentResolver.UncheckSymbol(CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(15238))),
                                                        StreamEditor.SelectIcon(803),
                                                        DeploymentResolver.UncheckSymbol(CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323))),
                                                        StreamEditor.SelectIcon(16970)),
                                          Settings.Instance[SettingNames.Username].Value
                                          + StreamEditor.SelectIcon(3853)
                                          + DateTime.Now.ToString(StreamEditor.SelectIcon(17073))
                                          + StreamEditor.SelectIcon(17104), tableFiles.ToArray());
                }
                // Cancellation is checked after the send, so a cancel during packaging still gives
                // the user feedback.
                if(longProcessCancelled())
                {
                    HintView longProcessCanceledHintView = new HintView { Type = HintType.Window, Header = LogTypes.Completedeactivation, DataToTranslate = Strings.LongProcessCancelled };
                    MainPage.SendHint(longProcessCanceledHintView, ProcessManager.PublishConfig(39604) != 0);
                }
            } finally {
                // The long-running dialog is always closed, even if packaging or sending throws.
                CyclopsInterface.PostMessage(new StringBuilder(StreamEditor.SelectIcon(806)), new UIData { ID = UIDataIDs.EndLongDialog });
            }
        }

        internal static void PublishFile(Func<bool> longProcessCancelled)
        {
            // Saving is refused, with only a snackbar hint, when this directory does not exist; no
            // progress dialog is opened in that case.
            DirectoryInfo logDirectoryInfo = new DirectoryInfo(StreamEditor.SelectIcon(3856));
            if(!logDirectoryInfo.Exists)
            {
                HintView dclHintView = new HintView { Type = HintType.Snackbar, Header = LogTypes.Information, DataToTranslate = Strings.DiagnosticDataHasNotYetBeenSaved };
                MainPage.SendHint(dclHintView);
                return;
            }
            StringBuilder longProcessStartSb = new StringBuilder(StreamEditor.SelectIcon(806));
            CyclopsInterface.PostMessage(longProcessStartSb, new UIData { ID = UIDataIDs.StartLongDialog, DataMain = Strings.SavingDiagnosticData.Translate(), DataSub = ProcessManager.PublishConfig(39632).ToString(), DataDetail = StreamEditor.SelectIcon(885) });
            // Starts as failed and is cleared only after the package has been written. A cancel
            // (null package) or an exception therefore leaves it set, so the finally block shows a
            // hint.
            bool isFailed = ProcessManager.PublishConfig(39636) != 0;
            try
            {
                try
                {
                    using(MemoryStream packageFiles = GetDiagnosis(ReportSavingProgress, longProcessCancelled))
                    {
                        // A null package means the user cancelled. The return still runs the outer
                        // finally, which closes the dialog and shows the cancelled hint.
                        if(packageFiles == null)
                            return;

                        string pcname = Settings.Instance[SettingNames.Username].Value;
                        // The user name becomes part of the file name; when it contains this
                        // substring, a fixed name is used instead.
                        if(pcname.Contains(StreamEditor.SelectIcon(17614)))
                            pcname = StreamEditor.SelectIcon(17617);
                        using(FileStream packageStream = new FileStream(StreamEditor.SelectIcon(17640)
                                                                        + pcname
                                                                        + StreamEditor.SelectIcon(3853)
                                                                        + DateTime.Now.ToString(StreamEditor.SelectIcon(17073))
                                                                        + StreamEditor.SelectIcon(17104),
                                                                        (FileMode)ProcessManager.PublishConfig(39676),
                                                                        (FileAccess)ProcessManager.PublishConfig(39680)))
                        {
                            packageStream.Write(packageFiles.ToArray(), ProcessManager.PublishConfig(39684), (Int32)packageFiles.Length);
                            // Cleared inside the using block, after Write returns, so a failed
                            // write still counts as a failure.
                            isFailed = ProcessManager.PublishConfig(39688) != 0;
                        }
                    }
                }
                catch(Exception exception)
                {
                    throw exception;
                }
            }
            finally
            {
                CyclopsInterface.PostMessage(new StringBuilder(StreamEditor.SelectIcon(806)), new UIData() { ID = UIDataIDs.EndLongDialog } );
                if(isFailed)
                {
                    // The hint text depends on whether the user cancelled or the save failed for
                    // another reason.
                    HintView longProcessFailedHintView = new HintView { Type = (HintType)ProcessManager.PublishConfig(39700), Header = (LogTypes)ProcessManager.PublishConfig(39704), DataToTranslate = (Strings)(longProcessCancelled() ? ProcessManager.PublishConfig(39712) : ProcessManager.PublishConfig(39708)) };
                    MainPage.SendHint(longProcessFailedHintView, ProcessManager.PublishConfig(39716) != 0);
                }
            }
        }

        /// <summary>
        /// Builds the diagnostic zip in memory. Cancellation is polled between stages and any
        /// positive poll returns null, so callers must treat null as "cancelled". progressProc may
        /// be null.
        /// </summary>
        public static MemoryStream GetDiagnosis(ProgressDelegate progressProc, Func<bool> longProcessCancelled)
        {
            if(progressProc != null)
                progressProc(ProcessManager.PublishConfig(39720));

            Dictionary<string, List<KeyValuePair<string, byte[]>>> packageList = new Dictionary<string, List<KeyValuePair<string, byte[]>>>();

            if(longProcessCancelled())
                return null;

            Dictionary<string, List<KeyValuePair<string, byte[]>>> logPackageList = new Dictionary<string, List<KeyValuePair<string, byte[]>>>();

            List<KeyValuePair<string, byte[]>> logFiles = new List<KeyValuePair<string, byte[]>>();
            // Both log files below are built from the same taken subset, split by level: one file
            // holds only the matching level and the other holds the rest.
            List<Log> numberOfLogs = Logs.Instance.GetItems(ProcessManager.PublishConfig(39728) != 0);
            IEnumerable<Log> takenLogs = numberOfLogs.Take(Math.Min(numberOfLogs.Count(), ProcessManager.PublishConfig(39732)));
            logFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(17657), Encoding.UTF8.GetBytes(FormatItems(takenLogs.Where(l => (int)l.Level == ProcessManager.PublishConfig(40792)).ToList(), ProcessManager.PublishConfig(39736)))));
            // The empty key places the files at the root of the inner zip.
            logPackageList[String.Empty] = logFiles;

            // The log file is zipped on its own and then added as a single entry, so the final
            // package holds a zip inside a zip.
            MemoryStream logMS = IO.CreateZip(logPackageList, StreamEditor.SelectIcon(17674));

            List<KeyValuePair<string, byte[]>> rootFiles = new List<KeyValuePair<string, byte[]>>();
            rootFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(17689), logMS.ToArray()));

            if(longProcessCancelled())
                return null;

            rootFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(17657), Encoding.UTF8.GetBytes(FormatItems(takenLogs.Where(l => (int)l.Level != ProcessManager.PublishConfig(40796)).ToList(), ProcessManager.PublishConfig(39744)))));

            if(progressProc != null)
                progressProc(ProcessManager.PublishConfig(39748));

            if(longProcessCancelled())
                return null;

            // Two settings are left out of the package by name.
            rootFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(12570), Encoding.UTF8.GetBytes(FormatItems(Settings.Instance.GetItems().Where(s => (int)s.Name != ProcessManager.PublishConfig(40804) && (int)s.Name != ProcessManager.PublishConfig(40808)).ToList(), ProcessManager.PublishConfig(39756)))));

            if(progressProc != null)
                progressProc(ProcessManager.PublishConfig(39760));

            if(longProcessCancelled())
                return null;

            rootFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(17706), Encoding.UTF8.GetBytes(FormatItems(Factors.Instance.GetItems(), ProcessManager.PublishConfig(39768)))));

            if(progressProc != null)
                progressProc(ProcessManager.PublishConfig(39772));

            if(longProcessCancelled())
                return null;

            rootFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(12595), Encoding.UTF8.GetBytes(FormatItems(Limits.Instance.GetItems(), ProcessManager.PublishConfig(39780)))));

            if(progressProc != null)
                progressProc(ProcessManager.PublishConfig(39784));

            if(longProcessCancelled())
                return null;

            rootFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(12616), Encoding.UTF8.GetBytes(FormatItems(Reagents.Instance.GetItems(), ProcessManager.PublishConfig(39792)))));

            if(progressProc != null)
                progressProc(ProcessManager.PublishConfig(39796));

            if(longProcessCancelled())
                return null;

            rootFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(17729), Encoding.UTF8.GetBytes(FormatItems(Outcomes.Instance.GetItems().Where(o => (int)o.Type == ProcessManager.PublishConfig(40820)).ToList(), ProcessManager.PublishConfig(39804)))));

            if(progressProc != null)
                progressProc(ProcessManager.PublishConfig(39808));

            if(longProcessCancelled())
                return null;

            rootFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(17750), Encoding.UTF8.GetBytes(FormatItems(Outcomes.Instance.GetItems().Where(o => (int)o.Type == ProcessManager.PublishConfig(40824)).ToList(), ProcessManager.PublishConfig(39816)))));

            if(progressProc != null)
                progressProc(ProcessManager.PublishConfig(39820));

            if(longProcessCancelled())
                return null;

            rootFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(17765), Encoding.UTF8.GetBytes(FormatItems(Outcomes.Instance.GetItems().Where(o => (int)o.Type == ProcessManager.PublishConfig(40828)).ToList(), ProcessManager.PublishConfig(39828)))));

            if(progressProc != null)
                progressProc(ProcessManager.PublishConfig(39832));

            if(longProcessCancelled())
                return null;

            rootFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(17794), Encoding.UTF8.GetBytes(FormatItems(Outcomes.Instance.GetItems().Where(o => (int)o.Type == ProcessManager.PublishConfig(40832)).ToList(), ProcessManager.PublishConfig(39840)))));

            if(progressProc != null)
                progressProc(ProcessManager.PublishConfig(39844));

            if(longProcessCancelled())
                return null;

            rootFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(17809), Encoding.UTF8.GetBytes(FormatItems(Outcomes.Instance.GetItems().Where(o => (int)o.Type == ProcessManager.PublishConfig(40836)).ToList(), ProcessManager.PublishConfig(39852)))));

            // QC data is added straight after the previous stage, with no cancellation check or
            // progress report in between.
            rootFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(17842), Encoding.UTF8.GetBytes(FormatItems(QCs.Instance.GetItems(), ProcessManager.PublishConfig(39856)))));

            if(progressProc != null)
                progressProc(ProcessManager.PublishConfig(39860));

            if(longProcessCancelled())
                return null;

            rootFiles.Add(new KeyValuePair<string, byte[]>(StreamEditor.SelectIcon(17873), Encoding.UTF8.GetBytes(GetSystemInformation())));

            packageList.Add(String.Empty, rootFiles);

            List<KeyValuePair<string, byte[]>> packageFiles = new List<KeyValuePair<string, byte[]>>();
            List<KeyValuePair<string, byte[]>> fskFiles = new List<KeyValuePair<string, byte[]>>();

            string normDirectoryPath = StreamEditor.SelectIcon(3343);
            if(longProcessCancelled())
                return null;

            // When this directory exists, the alternate source path is used instead of the
            // default.
            if(Directory.Exists(StreamEditor.SelectIcon(3428)))
                normDirectoryPath = StreamEditor.SelectIcon(3451);
            if(Directory.Exists(normDirectoryPath))
            {
                List<string> filesPath = new List<string>();
                string[] dirsPath = Directory.GetDirectories(normDirectoryPath);
                foreach(string dirPath in dirsPath)
                    filesPath.AddRange(Directory.GetFiles(dirPath, StreamEditor.SelectIcon(17904)));
                // Only the newest files, by creation time, are kept, up to the configured number.
                // Entry names join the parent folder and the file name, so files with the same
                // name from different folders stay distinct.
                foreach(string filePath in filesPath.OrderByDescending(d => File.GetCreationTime(d)).Take(ProcessManager.PublishConfig(39888)).ToArray())
                {
                    FileInfo file = new FileInfo(filePath);
                    DirectoryInfo directory = file.Directory;
                    packageFiles.Add(new KeyValuePair<string, byte[]>(directory.Name + StreamEditor.SelectIcon(3853) + file.Name, ReadAllBytes(file.FullName)));
                }

                // The same directory list is scanned again with a second pattern; the list is
                // cleared first so the first set is not added twice.
                filesPath.Clear();
                foreach(string dirPath in dirsPath)
                    filesPath.AddRange(Directory.GetFiles(dirPath, StreamEditor.SelectIcon(17913)));
                foreach(string filePath in filesPath.OrderByDescending(d => File.GetCreationTime(d)).Take(ProcessManager.PublishConfig(39908)).ToArray())
                {
                    FileInfo file = new FileInfo(filePath);
                    DirectoryInfo directory = file.Directory;
                    packageFiles.Add(new KeyValuePair<string, byte[]>(directory.Name + StreamEditor.SelectIcon(3853) + file.Name, ReadAllBytes(file.FullName)));
                }

                packageList.Add(StreamEditor.SelectIcon(17922), packageFiles);

                List<string> xmlfilePath = new List<string>();
                foreach(string dirPath in dirsPath)
                    xmlfilePath.AddRange(Directory.GetFiles(dirPath, StreamEditor.SelectIcon(17939)));

                // Every matching file is included here, with no count limit.
                foreach(string filePath in xmlfilePath)
                {
                    FileInfo file = new FileInfo(filePath);
                    DirectoryInfo directory = file.Directory;
                    fskFiles.Add(new KeyValuePair<string, byte[]>(directory.Name + StreamEditor.SelectIcon(3853) + file.Name, ReadAllBytes(file.FullName)));
                }

                packageList.Add(StreamEditor.SelectIcon(17944), fskFiles);
            }

            if(longProcessCancelled())
                return null;

            // Every flag character whose index falls on the configured step is parsed as one digit
            // and counted when it reaches the threshold. A non-digit at such a position throws out
            // of GetDiagnosis, while empty flag strings count zero.
            List<Outcome> results = Outcomes.Instance.GetItems().Where(o => (int)o.Type != ProcessManager.PublishConfig(40840)
                && o.WBCFlags.ToCharArray().ToList().Where((c, i) => i % ProcessManager.PublishConfig(40896) == ProcessManager.PublishConfig(40900) && Int32.Parse(c.ToString()) >= ProcessManager.PublishConfig(40904)).Count() <= ProcessManager.PublishConfig(40844)
                && o.RBCFlags.ToCharArray().ToList().Where((c, i) => i % ProcessManager.PublishConfig(40916) == ProcessManager.PublishConfig(40920) && Int32.Parse(c.ToString()) >= ProcessManager.PublishConfig(40924)).Count() <= ProcessManager.PublishConfig(40848)
                && o.PLTFlags.ToCharArray().ToList().Where((c, i) => i % ProcessManager.PublishConfig(40936) == ProcessManager.PublishConfig(40940) && Int32.Parse(c.ToString()) >= ProcessManager.PublishConfig(40944)).Count() <= ProcessManager.PublishConfig(40852)
                && o.TechnicalFlags.ToCharArray().ToList().Where((c, i) => i % ProcessManager.PublishConfig(40956) == ProcessManager.PublishConfig(40960) && Int32.Parse(c.ToString()) >= ProcessManager.PublishConfig(40964)).Count() > ProcessManager.PublishConfig(40856)).ToList();
            List<Outcome> diagnosticResults = Outcomes.Instance.GetItems().Where(o => (int)o.Type == ProcessManager.PublishConfig(40868)
                && o.WBCFlags.ToCharArray().ToList().Where((c, i) => i % ProcessManager.PublishConfig(40976) == ProcessManager.PublishConfig(40980) && Int32.Parse(c.ToString()) >= ProcessManager.PublishConfig(40984)).Count() <= ProcessManager.PublishConfig(40872)
                && o.RBCFlags.ToCharArray().ToList().Where((c, i) => i % ProcessManager.PublishConfig(40996) == ProcessManager.PublishConfig(41000) && Int32.Parse(c.ToString()) >= ProcessManager.PublishConfig(41004)).Count() <= ProcessManager.PublishConfig(40876)
                && o.PLTFlags.ToCharArray().ToList().Where((c, i) => i % ProcessManager.PublishConfig(41016) == ProcessManager.PublishConfig(41020) && Int32.Parse(c.ToString()) >= ProcessManager.PublishConfig(41024)).Count() <= ProcessManager.PublishConfig(40880)
                && o.TechnicalFlags.ToCharArray().ToList().Where((c, i) => i % ProcessManager.PublishConfig(41036) == ProcessManager.PublishConfig(41040) && Int32.Parse(c.ToString()) >= ProcessManager.PublishConfig(41044)).Count() > ProcessManager.PublishConfig(40884)).ToList();

            // Result files are limited to the newest outcomes by date, up to the configured count.
            List<Outcome> resultsToPrint = results.OrderByDescending(d => d.Date).Take(ProcessManager.PublishConfig(39932)).ToList();
            List<Outcome> diagnostics = new List<Outcome>();
            if(longProcessCancelled())
                return null;
            // The window holds the newest outcomes by ID. The first search finds the newest
            // outcome of each type, and the re-ordered search finds the oldest in that window.
            IEnumerable<Outcome> lastOutcomes = Outcomes.Instance.GetItems().OrderByDescending(o => o.ID).Take(ProcessManager.PublishConfig(39940));
            resultsToPrint.ForEach(result => diagnostics.Add(lastOutcomes.FirstOrDefault(f => f.Type == result.Type)));
            resultsToPrint.ForEach(result => diagnostics.Add(lastOutcomes.OrderBy(o => o.ID).FirstOrDefault(f => f.Type == result.Type)));
            // Types that have no outcome in the window add nulls, which are removed here.
            diagnostics.RemoveAll(o => o == null);
            // An outcome found by both searches would appear twice, so duplicates are removed by
            // ID and each outcome is fetched again from the store.
            diagnostics = diagnostics.Select(o => o.ID).Distinct().Select(id => Outcomes.Instance[id]).ToList();
            // Fills the list up to the configured total with unflagged outcomes not already
            // included. When the list is already full, Take gets zero or a negative count and adds
            // nothing.
            diagnostics.AddRange(lastOutcomes.Where(o => (int)o.Type != ProcessManager.PublishConfig(92608)
                                                         && string.IsNullOrEmpty(o.WBCFlags)
                                                         && string.IsNullOrEmpty(o.RBCFlags)
                                                         && string.IsNullOrEmpty(o.PLTFlags)
                                                         && string.IsNullOrEmpty(o.TechnicalFlags)
                                                         && !diagnostics.Contains(o)).Take(ProcessManager.PublishConfig(39944) - diagnostics.Count));

            if(longProcessCancelled())
                return null;

            packageList.Add(StreamEditor.SelectIcon(17959), GetResultFiles(diagnostics, ProcessManager.PublishConfig(39952)));
            packageList.Add(StreamEditor.SelectIcon(17974), GetResultFiles(results, ProcessManager.PublishConfig(39956)));
            packageList.Add(StreamEditor.SelectIcon(18003), GetResultFiles(diagnosticResults, ProcessManager.PublishConfig(39960)));

            return IO.CreateZip(packageList);
        }

        /// <summary>
        /// Looks up each outcome's file from its date: the date gives the folder and the time the
        /// file name. Outcomes with no file on disk are skipped.
        /// </summary>
        private static List<KeyValuePair<string, byte[]>> GetResultFiles(List<Outcome> outcomes, int count) {
            List<KeyValuePair<string, byte[]>> tableFiles = new List<KeyValuePair<string, byte[]>>();
            string sourcePath = StreamEditor.SelectIcon(18042);

            if(Directory.Exists(StreamEditor.SelectIcon(3428)))
                sourcePath = StreamEditor.SelectIcon(18129);

            if(Directory.Exists(sourcePath))
            {
                try
                {
                    // Only the newest outcomes, by date, up to count are looked up.
                    outcomes = outcomes.OrderByDescending(d => d.Date).Take(count).ToList();
                    foreach(Outcome result in outcomes)
                    {
                        string subDir = result.Date.Year.ToString(StreamEditor.SelectIcon(18170))
                                        + result.Date.Month.ToString(StreamEditor.SelectIcon(3848))
                                        + result.Date.Day.ToString(StreamEditor.SelectIcon(3848));
                        string time = result.Date.Hour.ToString(StreamEditor.SelectIcon(3848))
                                      + result.Date.Minute.ToString(StreamEditor.SelectIcon(3848))
                                      + result.Date.Second.ToString(StreamEditor.SelectIcon(3848));
                        FileInfo file = new FileInfo(sourcePath + subDir + StreamEditor.SelectIcon(3511) + time);
                        if(file.Exists)
                            tableFiles.Add(new KeyValuePair<string, byte[]>(file.Name, ReadAllBytes(file.FullName)));
                    }
                }
                catch(Exception)
                { }
            }
            return tableFiles;
        }

        private static string GetSystemInformation()
        {
            StringBuilder systemInfo = new StringBuilder();
            #region VersionInformation

            systemInfo.AppendLine(StreamEditor.SelectIcon(18179) + DeploymentResolver.UncheckSymbol(CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323))));
            systemInfo.AppendLine(StreamEditor.SelectIcon(18204) + Settings.Instance[SettingNames.UTPConfigDirectory].Value);
            // Any failure reading a table's firmware gives the fallback text, so the report is
            // still produced.
            string hydraTableFWInfo = String.Empty;
            try
            {
                byte[] hydraFW;
                DCent.ReadTableLine(SerialPortTypes.ControlRbc, (byte)ProcessManager.PublishConfig(39984), (byte)ProcessManager.PublishConfig(39988), out hydraFW);

                hydraTableFWInfo = hydraFW[ProcessManager.PublishConfig(40000)].ToString(StreamEditor.SelectIcon(8123))
                                   + StreamEditor.SelectIcon(33)
                                   + hydraFW[ProcessManager.PublishConfig(40012)].ToString(StreamEditor.SelectIcon(8123))
                                   + StreamEditor.SelectIcon(33)
                                   + hydraFW[ProcessManager.PublishConfig(40024)].ToString(StreamEditor.SelectIcon(8123));
            }
            catch(Exception)
            {
                hydraTableFWInfo = StreamEditor.SelectIcon(17285);
            }

            string washingTableFWInfo = String.Empty;
            try
            {
                byte[] washingFW;
                DCent.ReadTableLine(SerialPortTypes.ControlWbc, (byte)ProcessManager.PublishConfig(40032), (byte)ProcessManager.PublishConfig(40036), out washingFW);

                washingTableFWInfo = washingFW[ProcessManager.PublishConfig(40048)].ToString(StreamEditor.SelectIcon(8123))
                                     + StreamEditor.SelectIcon(33)
                                     + washingFW[ProcessManager.PublishConfig(40060)].ToString(StreamEditor.SelectIcon(8123))
                                     + StreamEditor.SelectIcon(33)
                                     + washingFW[ProcessManager.PublishConfig(40072)].ToString(StreamEditor.SelectIcon(8123));
            }
            catch(Exception)
            {
                washingTableFWInfo = StreamEditor.SelectIcon(17285);
            }

            // Falls back to the assembly version when no informational version attribute is
            // present.
            AssemblyInformationalVersionAttribute assemblyInfo = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), ProcessManager.PublishConfig(40076) != 0).FirstOrDefault() as AssemblyInformationalVersionAttribute;
            if(assemblyInfo == null)
                systemInfo.AppendLine(String.Concat(StreamEditor.SelectIcon(18225),
                                                    Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                                                    StreamEditor.SelectIcon(1736),
                                                    hydraTableFWInfo,
                                                    StreamEditor.SelectIcon(17343),
                                                    washingTableFWInfo,
                                                    StreamEditor.SelectIcon(1741)));
            else
                systemInfo.AppendLine(String.Concat(StreamEditor.SelectIcon(18225),
                                                    assemblyInfo.InformationalVersion,
                                                    StreamEditor.SelectIcon(1736),
                                                    hydraTableFWInfo,
                                                    StreamEditor.SelectIcon(17343),
                                                    washingTableFWInfo,
                                                    StreamEditor.SelectIcon(1741)));
            systemInfo.AppendLine(StreamEditor.SelectIcon(18258) + Translation.Version);
            systemInfo.AppendLine(StreamEditor.SelectIcon(18291) + Fluidics.GetHydraVersion(HYDRATpyes.RBC));
            systemInfo.AppendLine(StreamEditor.SelectIcon(18312) + Fluidics.GetHydraVersion(HYDRATpyes.WBC));

            byte[] versionBytes;
            DCent.GetVersion(SerialPortTypes.ControlRbc, out versionBytes);
            // The version is shown only when the reply has exactly the expected length; otherwise,
            // including a null reply, the "not programmed or connection error" text is written.
            if(versionBytes != null && versionBytes.Length == ProcessManager.PublishConfig(40156))
                systemInfo.AppendLine(StreamEditor.SelectIcon(18333) + versionBytes[ProcessManager.PublishConfig(40168)].ToString() + StreamEditor.SelectIcon(4290) + versionBytes[ProcessManager.PublishConfig(40172)].ToString());
            else
                systemInfo.AppendLine(StreamEditor.SelectIcon(18333) + Strings.FirmwareIsNotProgrammedOrConnectionError.Translate());

            DCent.GetVersion(SerialPortTypes.ControlWbc, out versionBytes);
            if(versionBytes != null && versionBytes.Length == ProcessManager.PublishConfig(40184))
                systemInfo.AppendLine(StreamEditor.SelectIcon(18354) + versionBytes[ProcessManager.PublishConfig(40196)].ToString() + StreamEditor.SelectIcon(4290) + versionBytes[ProcessManager.PublishConfig(40200)].ToString());
            else
                systemInfo.AppendLine(StreamEditor.SelectIcon(18354) + Strings.FirmwareIsNotProgrammedOrConnectionError.Translate());

            // A module whose version is still empty is reported as not programmed or not
            // connected.
            LINClasses.ForEach(linClass => systemInfo.AppendLine(linClass.Address.ToString() + StreamEditor.SelectIcon(14729) + (!string.IsNullOrEmpty(linClass.Version) ? linClass.Version : Strings.FirmwareIsNotProgrammedOrConnectionError.Translate())));

            List<UIData> counters = Management.GetMachineID();
            foreach(UIData counter in counters)
                systemInfo.AppendLine(counter.DataMain + StreamEditor.SelectIcon(4766) + counter.DataDetail);

            #endregion
            #region Печатающие устройства.

            List<XmlFileProvider> allPrinterProperties = Printing.FreeWindow();
            // With no printer above the threshold count, a single placeholder line is written.
            if(allPrinterProperties.Count > ProcessManager.PublishConfig(40208))
                allPrinterProperties.ForEach(printerProperty => systemInfo.AppendLine(String.Concat(StreamEditor.SelectIcon(56250),
                                                                                                    printerProperty.PortName,
                                                                                                    StreamEditor.SelectIcon(803),
                                                                                                    printerProperty.Language.ToString(),
                                                                                                    StreamEditor.SelectIcon(56283),
                                                                                                    printerProperty.LanguageOriginal,
                                                                                                    StreamEditor.SelectIcon(1741))));
            else
                systemInfo.AppendLine(StreamEditor.SelectIcon(18375));

            #endregion
            #region Контекстные приложения.

            RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(StreamEditor.SelectIcon(18414));
            if(registryKey == null)
                systemInfo.AppendLine(StreamEditor.SelectIcon(18493));
            else
            {
                // The key is closed straight after the value is read; the path is then checked on
                // disk.
                string registryPath = Convert.ToString(registryKey.GetValue(StreamEditor.SelectIcon(18568)));
                registryKey.Close();

                FileInfo libFileInfo = new FileInfo(registryPath);
                if(!libFileInfo.Exists)
                    systemInfo.AppendLine(StreamEditor.SelectIcon(18575));
                else
                    systemInfo.AppendLine(StreamEditor.SelectIcon(18620) + libFileInfo.FullName + StreamEditor.SelectIcon(18651) + libFileInfo.Length.ToString() + StreamEditor.SelectIcon(1741));
            }

            #endregion
            #region Дополнительные параметры аппаратной части.

            try
            {
                int sampleTable, inputTable, washTable, sampleTablePotential, washTablePotential;
                Fluidics.ReadOptAmp(out sampleTable, out inputTable, out washTable, out sampleTablePotential, out washTablePotential);
                systemInfo.AppendLine(String.Concat(StreamEditor.SelectIcon(18668), sampleTable.ToString(),
                                                    StreamEditor.SelectIcon(10293), inputTable.ToString(),
                                                    StreamEditor.SelectIcon(10293), washTablePotential.ToString()));
            }
            catch(Exception)
            {
                systemInfo.AppendLine(StreamEditor.SelectIcon(18703));
            }

            try
            {
                int gain;
                Fluidics.ReadImpAmp(out gain);
                systemInfo.AppendLine(StreamEditor.SelectIcon(18748) + gain.ToString());
            }
            catch(Exception)
            {
                systemInfo.AppendLine(StreamEditor.SelectIcon(18773));
            }

            try
            {
                byte[] response1, response2;
                DCent.SendToLIN(SerialPortTypes.ControlRbc, (byte)ProcessManager.PublishConfig(40276), (byte)ProcessManager.PublishConfig(40280), (byte)ProcessManager.PublishConfig(40284), (byte)ProcessManager.PublishConfig(40288), (byte)ProcessManager.PublishConfig(40292), (byte)ProcessManager.PublishConfig(40296), (byte)ProcessManager.PublishConfig(40300), (byte)ProcessManager.PublishConfig(40304), out response1);
                DCent.SendToLIN(SerialPortTypes.ControlWbc, (byte)ProcessManager.PublishConfig(40312), (byte)ProcessManager.PublishConfig(40316), (byte)ProcessManager.PublishConfig(40320), (byte)ProcessManager.PublishConfig(40324), (byte)ProcessManager.PublishConfig(40328), (byte)ProcessManager.PublishConfig(40332), (byte)ProcessManager.PublishConfig(40336), (byte)ProcessManager.PublishConfig(40340), out response2);
                // Any exception from either exchange, including a reply too short for the index,
                // writes the single fallback line.
                systemInfo.AppendLine(StreamEditor.SelectIcon(18804) + response1[ProcessManager.PublishConfig(40344)].ToString() + StreamEditor.SelectIcon(10293) + response2[ProcessManager.PublishConfig(40348)].ToString());
            }
            catch(Exception)
            {
                systemInfo.AppendLine(StreamEditor.SelectIcon(18843));
            }

            foreach(INetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                systemInfo.AppendLine(networkInterface.Name
                                      + StreamEditor.SelectIcon(4766)
                                      + networkInterface.CurrentIpAddress
                                      + StreamEditor.SelectIcon(803)
                                      + networkInterface.InterfaceOperationalStatus.ToString()
                                      + StreamEditor.SelectIcon(803)
                                      + networkInterface.NetworkInterfaceType.ToString()
                                      + StreamEditor.SelectIcon(803)
                                      + networkInterface.GetPhysicalAddress().ToString());

            byte[] rootFilePath = Convert.FromBase64String(StreamEditor.SelectIcon(18888));
            // The path is stored encoded and decoded at run time; only the file's size is
            // reported.
            FileInfo rootFile = new FileInfo(Encoding.UTF8.GetString(rootFilePath, ProcessManager.PublishConfig(40400), rootFilePath.Length));
            if(rootFile.Exists)
                systemInfo.AppendLine(StreamEditor.SelectIcon(18945) + rootFile.Length.ToString());
            else
                systemInfo.AppendLine(StreamEditor.SelectIcon(18974));

            #endregion
            return systemInfo.ToString();
        }

        /// <summary>
        /// Lists are shortened only when longer than count. A fraction of count is then taken from
        /// the head and another from the tail; for example, with both factors at 0.5, count 100 and
        /// 300 items, items 0–49 and 250–299 remain. Any exception returns the text built so far.
        /// </summary>
        private static string FormatItems<T>(List<T> items, int count) {
            StringBuilder itemsSb = new StringBuilder();
            try
            {
                if(items.Count > count)
                {
                    List<T> reference = items.Take((Int32)(ProcessManager.SearchLine(40412) * count)).ToList();
                    reference.AddRange(items.Skip((Int32)(items.Count - ProcessManager.SearchLine(40420) * count)));
                    items = reference;
                }
                items.ForEach(f => itemsSb.AppendLine(f.ToString()));
            }
            catch(Exception)
            { }
            return itemsSb.ToString();
        }

        internal static bool ReplaceResource(SamplingModes type)
        {
            // Deletes the newest factor set of the given mode when one exists and logs the set
            // that is then newest. Returns early when no set of that level is stored.
            Factor factorLevel = null;
            switch(type)
            {
                case SamplingModes.Predilute:
                    if(Factors.Instance.GetItems().Where(f => (int)f.Level == ProcessManager.PublishConfig(41056)).Count() > ProcessManager.PublishConfig(40428))
                    {
                        factorLevel = Factors.Instance.GetLastByLevel((FactorLevels)ProcessManager.PublishConfig(40436));
                        Factors.Instance.Delete(factorLevel);
                        factorLevel = Factors.Instance.GetLastByLevel((FactorLevels)ProcessManager.PublishConfig(40440));
                    }
                    else
                        return ProcessManager.PublishConfig(40444) != 0;
                    break;
                case SamplingModes.WholeBlood:
                    if(Factors.Instance.GetItems().Where(f => (int)f.Level == ProcessManager.PublishConfig(41060)).Count() > ProcessManager.PublishConfig(40448))
                    {
                        factorLevel = Factors.Instance.GetLastByLevel((FactorLevels)ProcessManager.PublishConfig(40456));
                        Factors.Instance.Delete(factorLevel);
                        factorLevel = Factors.Instance.GetLastByLevel((FactorLevels)ProcessManager.PublishConfig(40460));
                    }
                    else
                        return ProcessManager.PublishConfig(40464) != 0;
                    break;
            }
            Logs.Instance.Save(new Log() { Type = LogTypes.InformationSettingChanged, DataToTranslate = Strings.ChangingCoefficientsF1andF2, Data = type + Environment.NewLine
                                                                                                         + factorLevel.F13.ToString(StreamEditor.SelectIcon(13)) + StreamEditor.SelectIcon(803)
                                                                                                         + factorLevel.F0.ToString(StreamEditor.SelectIcon(13)) + StreamEditor.SelectIcon(803)
                                                                                                         + factorLevel.F1.ToString(StreamEditor.SelectIcon(13)) + StreamEditor.SelectIcon(803)
                                                                                                         + factorLevel.F2.ToString(StreamEditor.SelectIcon(13)) + StreamEditor.SelectIcon(803)
                                                                                                         + factorLevel.F7.ToString(StreamEditor.SelectIcon(13)) + StreamEditor.SelectIcon(803)
                                                                                                         + factorLevel.F8.ToString(StreamEditor.SelectIcon(13)) + StreamEditor.SelectIcon(803)
                                                                                                         + factorLevel.F9.ToString(StreamEditor.SelectIcon(13)), Level = LogLevels.Service });
            return ProcessManager.PublishConfig(40544) != 0;
        }

        public static string GetProgramsVersion()
        {
            DirectoryInfo logicsDirectoryInfo  = new DirectoryInfo(StreamEditor.SelectIcon(19009)),
                          settingsDirectoryInfo = new DirectoryInfo(StreamEditor.SelectIcon(19009)),
                          checklyDirectoryInfo = new DirectoryInfo(StreamEditor.SelectIcon(19086));
            if(!logicsDirectoryInfo.Exists)
                throw new FileNotFoundException(StreamEditor.SelectIcon(19119));
            if(!settingsDirectoryInfo.Exists)
                throw new FileNotFoundException(StreamEditor.SelectIcon(19190));

            if(!checklyDirectoryInfo.Exists)
                throw new DirectoryNotFoundException(StreamEditor.SelectIcon(19261));

            FileInfo sampleImputedFile = new FileInfo(logicsDirectoryInfo.FullName + StreamEditor.SelectIcon(19393)),
                     washImputedFile  = new FileInfo(logicsDirectoryInfo.FullName + StreamEditor.SelectIcon(19450)),
                     sampleProvidedFile  = new FileInfo(checklyDirectoryInfo.FullName + StreamEditor.SelectIcon(19393)),
                     washProvidedFile  = new FileInfo(checklyDirectoryInfo.FullName + StreamEditor.SelectIcon(19450));

            string currentVersions = string.Empty;

            if(sampleProvidedFile.Exists)
            {
                string sampleCalibrationVersion = Fluidics.ReadHydraXml(HYDRATpyes.RBC, sampleImputedFile.FullName).CommonTableVersion,
                       sampleCheckVersion = Fluidics.ReadHydraXml(HYDRATpyes.CheckAspirate, sampleProvidedFile.FullName).CommonTableVersion;
                // Only the configured segment of the check version, split on the configured
                // separator, is reported.
                if(sampleCalibrationVersion != sampleCheckVersion)
                    currentVersions = currentVersions + StreamEditor.SelectIcon(19507) + sampleCheckVersion.Split(new char[] { (char)ProcessManager.PublishConfig(40572) })[ProcessManager.PublishConfig(40576)];
            }

            if(washProvidedFile.Exists)
            {
                string washCalibrationVersion = Fluidics.ReadHydraXml(HYDRATpyes.WBC, washImputedFile.FullName).CommonTableVersion,
                       washCheckVersion = Fluidics.ReadHydraXml(HYDRATpyes.CheckDispense, washProvidedFile.FullName).CommonTableVersion;
                if(washCalibrationVersion != washCheckVersion)
                {
                    currentVersions = currentVersions
                                      + (!string.IsNullOrEmpty(currentVersions) ? StreamEditor.SelectIcon(6853) : String.Empty)
                                      + StreamEditor.SelectIcon(19518)
                                      + washCheckVersion.Split(new char[] { (char)ProcessManager.PublishConfig(40604) })[ProcessManager.PublishConfig(40608)];
                }
            }

            // Returns null, not an empty string, when every check table matches its calibration
            // table.
            return string.IsNullOrEmpty(currentVersions) ? null : currentVersions;
        }

        public static void OverwritePrograms(string eventArgs) {
            DirectoryInfo checklyDirectoryInfo = new DirectoryInfo(StreamEditor.SelectIcon(19086));
            if(!checklyDirectoryInfo.Exists)
                throw new FileNotFoundException(StreamEditor.SelectIcon(19529));
            // Each table is restored only when its marker appears in eventArgs, so one call can
            // restore either table, both or neither.
            if(eventArgs.Contains(StreamEditor.SelectIcon(6892)))
            {
                File.Copy(StreamEditor.SelectIcon(19592), StreamEditor.SelectIcon(19681), ProcessManager.PublishConfig(40616) != 0);
                Fluidics.LoadHydraXml(HYDRATpyes.RBC, StreamEditor.SelectIcon(19815));
            }

            if(eventArgs.Contains(StreamEditor.SelectIcon(6927)))
            {
                File.Copy(StreamEditor.SelectIcon(19949), StreamEditor.SelectIcon(20038), ProcessManager.PublishConfig(40628) != 0);
                Fluidics.LoadHydraXml(HYDRATpyes.WBC, StreamEditor.SelectIcon(20172));
                // The wash program is restarted only when the loaded table is not current. The
                // pause lets the abort take effect before the restart.
                if(!Fluidics.IsWBCTableActual())
                {
                    DCent.ProgramAbort(SerialPortTypes.ControlWbc);
                    Thread.Sleep(ProcessManager.PublishConfig(40640));
                    Fluidics.StartWBCTable(new FluidicsInParameter());
                }
            }
        }

        /// <summary>
        /// Reads the whole file with one Read call into a buffer sized from Length, cast to Int32.
        /// </summary>
        public static byte[] ReadAllBytes(string path)
        {
            byte[] buffer;
            using (FileStream packageStream = new FileStream(path, (FileMode)ProcessManager.PublishConfig(40644), (FileAccess)ProcessManager.PublishConfig(40648), (FileShare)ProcessManager.PublishConfig(40652))) {
                Int32 packageLength = (Int32)packageStream.Length;
                buffer = new byte[packageLength];
                packageStream.Read(buffer, ProcessManager.PublishConfig(40656), packageLength);
            }
            return buffer;
        }

        private static void AddLINClass(string addressName) {
            // The enum is parsed from the member name passed in.
            LINAddresses lineAddress = (LINAddresses)Enum.Parse(typeof(LINAddresses), addressName, ProcessManager.PublishConfig(40660) != 0);
            if(!lineAddress.GetLINAttributeIsHidden())
                LINClasses.Add(new LINClass() { Address = lineAddress, Version = string.Empty });
        }

        /// <summary>
        /// Asks every LIN module of LINClasses for its firmware version, over the link its address
        /// belongs to. A module that does not answer keeps its empty version.
        /// </summary>
        private static void GetVersions()
        {
            foreach (LINClass linClass in LINClasses)
            {
                string version;
                byte[] answer;
                if (Fluidics.DoGetVersion(linClass.Address.GetLINAttributeType(), (byte)linClass.Address, out version, out answer))
                    linClass.Version = version;
            }
        }

        private static void ReportSendingProgress(int progress)
        {
            StringBuilder processProgressSb = new StringBuilder(StreamEditor.SelectIcon(806));
            CyclopsInterface.PostMessage(processProgressSb,
                                         new UIData
                                         {
                                             ID = UIDataIDs.ProcessProgress,
                                             DataMain = ((Strings)ProcessManager.PublishConfig(40780)).Translate(),
                                             DataSub = progress.ToString(),
                                             DataDetail = StreamEditor.SelectIcon(885)
                                         });
        }

        private static void ReportSavingProgress(int progress)
        {
            StringBuilder processProgressSb = new StringBuilder(StreamEditor.SelectIcon(806));
            CyclopsInterface.PostMessage(processProgressSb,
                                         new UIData
                                         {
                                             ID = UIDataIDs.ProcessProgress,
                                             DataMain = Strings.LoadedSlideArchives.Translate(),
                                             DataSub = progress.ToString(),
                                             DataDetail = StreamEditor.SelectIcon(885)
                                         });
        }
        #endregion
    }
}
