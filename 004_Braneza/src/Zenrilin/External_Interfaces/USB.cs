namespace Braneza.Zenrilin.External_Interfaces
{
    using Braneza.Hephaestus.Data;
    using Braneza.Hephaestus.Misc;
    using Braneza.Thalia.Globalization;
    using Braneza.Zenrilin.MainPanels;
    using Braneza.Zenrilin.User_Interface;
    using Ionic.Zip;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using CYSAFEN = Braneza.Thalia.CYSAFEN.CYSAFEN;

    /// <summary>
    /// USB 조작 클래스
    /// 
    /// Braneza.Zenrilin.External_Interface
    /// USB.cs
    /// 
    /// 1. 용도
    ///   1) Zenrilin 설치 파일이 있는지 확인한다.
    ///   2) 업무 폴더 백업
    ///   3) 설치 파일 폴더에 있는 프로그램을 화면에 표시하고 사용자가 실행할 수 있도록 한다.
    ///   4) 설치 파일 폴더에 있는 펌퍼웨어를 화면에 표시하고 사용자가 실행할 수 있도록 한다.
    /// </summary>
    public class USB
    {
        #region Constructors

        /// <summary>
        /// Page sizes are read once, when the class is first used; a zero page size would make the
        /// page-bound divisions throw.
        /// </summary>
        static USB()
        {
            programPageSize = ProcessManager.PublishConfig(22140);
            firmwarePageSize = ProcessManager.PublishConfig(22144);
            Programs = new List<FileInfo>();
            Firmwares = new List<FileInfo>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// 펌웨어 목록을 가진다.
        /// </summary>
        private static List<FileInfo> Firmwares
        {
            get { return firmwares; }
            set { firmwares = value; }
        }

        /// <summary>
        /// 프로그램 목록을 가진다.
        /// </summary>
        private static List<FileInfo> Programs
        {
            get { return programs; }
            set { programs = value; }
        }

        /// <summary>
        /// Page 인덱스를 가진다.
        /// </summary>
        private static int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Application 실행 파일을 불러온다.
        /// 
        /// [Parameters]
        /// 없음
        /// 
        /// [Return]
        /// ProgramTableListView
        /// </summary>
        internal static ProgramTableListView ExitPlugin()
        {
            var directory = new DirectoryInfo(StreamEditor.SelectIcon(12396));
            if (!directory.Exists)
                throw new DirectoryNotFoundException();

            var files = directory.GetFiles(StreamEditor.SelectIcon(12429));

            // The page index is shared with the firmware list, so loading programs resets it for
            // both lists.
            PageIndex = ProcessManager.PublishConfig(21132);

            Programs.Clear();
            Programs.AddRange(files);
            Programs = Programs.OrderBy(x => x.Name).ToList();

            return ClearVector();
        }

        /// <summary>
        /// Application 실행 파일을 화면에 표시한다.
        /// 
        /// [parameters]
        /// 없음
        /// 
        /// [Return]
        /// ProgramTableListView
        /// </summary>
        internal static ProgramTableListView ClearVector()
        {
            // The last page index is (count minus a configured offset) divided by page size, using
            // integer division. The next-page and previous-page methods clamp to this same bound,
            // so all three must use matching offsets.
            var tableListView = new ProgramTableListView(Programs.Skip(PageIndex * programPageSize).Take(programPageSize).ToList(), 
                PageIndex, (Programs.Count - ProcessManager.PublishConfig(21136)) / programPageSize);
            return tableListView;
        }

        /// <summary>
        /// 다음 Application 실행 파일을 표시한다.
        /// 
        /// [Parameters]
        /// 없음
        /// 
        /// [Return]
        /// ProgramTableListView
        /// </summary>
        internal static ProgramTableListView ExtractContext()
        {
            // Moving to the next page never goes past the last page index computed in ClearVector.
            PageIndex = Math.Min(PageIndex + ProcessManager.PublishConfig(21140), (Programs.Count - ProcessManager.PublishConfig(21144)) / programPageSize);
            return ClearVector();
        }

        /// <summary>
        /// 이전 Application 실행 파일을 표시한다.
        /// 
        /// [Parameters]
        /// 없음
        /// 
        /// [Return]
        /// ProgramTableListView
        /// </summary>
        internal static ProgramTableListView HidePane()
        {
            // The index goes down only while it is above the configured floor, and it is also
            // clamped to the last page index.
            if (PageIndex > ProcessManager.PublishConfig(21148))
                PageIndex = Math.Min(PageIndex - ProcessManager.PublishConfig(21156), (Programs.Count - ProcessManager.PublishConfig(21160)) / programPageSize);
            return ClearVector();
        }

        /// <summary>
        /// Firmware 파일을 불러온다.
        /// 
        /// [Parameters]
        /// 없음
        /// 
        /// [Return]
        /// FirmwareListView
        /// </summary>
        internal static FirmwareListView ReduceRegistry()
        {
            var directory = new DirectoryInfo(StreamEditor.SelectIcon(3856));
            if (!directory.Exists)
                throw new DirectoryNotFoundException();

            var files = directory.GetFiles(StreamEditor.SelectIcon(12448));

            // The page index is shared with the program list, so loading firmware resets it for
            // both lists.
            PageIndex = ProcessManager.PublishConfig(21164);

            Firmwares.Clear();
            Firmwares.AddRange(files);
            Firmwares = Firmwares.OrderBy(x => x.Name).ToList();

            return EditAction();
        }

        /// <summary>
        /// Firmware 파일을 화면에 표시한다.
        /// 
        /// [parameters]
        /// 없음
        /// 
        /// [Return]
        /// FirmwareListView
        /// </summary>
        internal static FirmwareListView EditAction()
        {
            var tableListView = new FirmwareListView(Firmwares.Skip(PageIndex * firmwarePageSize).Take(firmwarePageSize).ToList(), 
                PageIndex, (Firmwares.Count - ProcessManager.PublishConfig(21168)) / firmwarePageSize);
            return tableListView;
        }

        /// <summary>
        /// 다음 Firmware 파일을 표시한다.
        /// 
        /// [Parameters]
        /// 없음
        /// 
        /// [Return]
        /// FirmwareListView
        /// </summary>
        internal static FirmwareListView ReduceStream()
        {
            PageIndex = Math.Min(PageIndex + ProcessManager.PublishConfig(21172), (Firmwares.Count - ProcessManager.PublishConfig(21176)) / firmwarePageSize);
            return EditAction();
        }

        /// <summary>
        /// 이전 Firmware 파일을 표시한다.
        /// 
        /// [Parameters]
        /// 없음
        /// 
        /// [Return]
        /// FirmwareListView
        /// </summary>
        internal static FirmwareListView ResolvePartition()
        {
            if (PageIndex > ProcessManager.PublishConfig(21180))
                PageIndex = Math.Min(PageIndex - ProcessManager.PublishConfig(21188), (Firmwares.Count - ProcessManager.PublishConfig(21192)) / firmwarePageSize);
            return EditAction();
        }

        /// <summary>
        /// 업무 폴더를 백업 한다.
        /// </summary>
        /// <param name="callback">업무 폴더 백업</param>
        internal static void PublishXmlFile(ProgressEndlessDelegate callback)
        {
            try
            {
                var inDirectoryInfo = new DirectoryInfo(StreamEditor.SelectIcon(3856));
                if (!inDirectoryInfo.Exists)
                    throw new DirectoryNotFoundException();

                var outDirectoryInfo = new DirectoryInfo(StreamEditor.SelectIcon(12459));
                if (!outDirectoryInfo.Exists)
                    outDirectoryInfo.Create();

                // The backup path setting is updated before the archive is written, so it changes
                // even when the backup fails later.
                var setting = Settings.Instance[SettingNames.BackupPath];
                setting.Value = StreamEditor.SelectIcon(875);
                var result = Settings.Instance.Modify(setting);

                if (File.Exists(StreamEditor.SelectIcon(12494)))
                    File.Delete(StreamEditor.SelectIcon(12494));

                using (var zip = new ZipFile(StreamEditor.SelectIcon(12494)))
                {
                    zip.Password = StreamEditor.SelectIcon(12557);

                    if (callback != null)
                        callback(Strings.PreparingSettings.Translate(), string.Empty);

                    var settings = Settings.Instance.GetItems();
                    zip.AddEntry(StreamEditor.SelectIcon(12570), Encoding.UTF8.GetBytes(Combine(settings, i =>
                    {
                        if (callback != null)
                            callback(Strings.WritingSettings.Translate(), string.Concat(new string[]
                            {
                                (i + ProcessManager.PublishConfig(91968)).ToString(),
                                StreamEditor.SelectIcon(803),
                                Strings.Count.Translate(),
                                StreamEditor.SelectIcon(803),
                                settings.Count().ToString()
                            }));
                    })));

                    if (callback != null)
                        callback(Strings.PreparingLimits.Translate(), string.Empty);

                    var limits = Limits.Instance.GetItems();
                    zip.AddEntry(StreamEditor.SelectIcon(12595), Encoding.UTF8.GetBytes(Combine(limits, i =>
                    {
                        if (callback != null)
                            callback(Strings.WritingLimits.Translate(), string.Concat(new string[]
                            {
                                (i + ProcessManager.PublishConfig(92004)).ToString(),
                                StreamEditor.SelectIcon(803),
                                Strings.Count.Translate(),
                                StreamEditor.SelectIcon(803),
                                limits.Count().ToString()
                            }));
                    })));

                    if (callback != null)
                        callback(Strings.PreparingReagents.Translate(), string.Empty);

                    // Only browsable reagents are backed up; hidden ones are left out of the
                    // archive.
                    var reagents = Reagents.Instance.GetItems().Where(x => x.Browsable).ToList();
                    zip.AddEntry(StreamEditor.SelectIcon(12616), Encoding.UTF8.GetBytes(Combine(reagents, i =>
                    {
                        if (callback != null)
                            callback(Strings.WritingReagents.Translate(), string.Concat(new string[]
                            {
                                (i + ProcessManager.PublishConfig(92040)).ToString(),
                                StreamEditor.SelectIcon(803),
                                Strings.Count.Translate(),
                                StreamEditor.SelectIcon(803),
                                reagents.Count().ToString()
                            }));
                    })));

                    zip.AddDirectoryByName(StreamEditor.SelectIcon(12641));
                    zip.Save();
                }

                // The results are ordered by date and cut into fixed-size pages. Each page is
                // written by reopening the same archive and saving it again, so one page that
                // fails leaves the earlier pages in the archive.
                var outcomes = Outcomes.Instance.GetItems().Where(x => x.Type != OutcomeTypes.Initializing &&
                    x.Type != OutcomeTypes.Versatile && x.RecycleBin == (OutcomeTypes)MyConstants.None).OrderBy(x => x.Date);

                for (var page = ProcessManager.PublishConfig(21212); page * ProcessManager.PublishConfig(21232) < outcomes.Count(); page += ProcessManager.PublishConfig(21228))
                {
                    using (var zip = new ZipFile(StreamEditor.SelectIcon(12494)))
                    {
                        zip.Password = StreamEditor.SelectIcon(12557);

                        if (callback != null)
                            callback(Strings.PreparingOutcomes.Translate(), string.Empty);

                        zip.SaveProgress += (sender, e) =>
                        {
                            if (callback != null)
                                callback(Strings.BackingUp.Translate(), string.Concat(new string[]
                                {
                                    (e.BytesTransferred / ProcessManager.PublishConfig(91916) / ProcessManager.PublishConfig(91920)).ToString(StreamEditor.SelectIcon(6)),
                                    StreamEditor.SelectIcon(56238),
                                    Strings.Size.Translate(),
                                    StreamEditor.SelectIcon(803),
                                    (e.TotalBytesToTransfer / ProcessManager.PublishConfig(91944) / ProcessManager.PublishConfig(91948)).ToString(StreamEditor.SelectIcon(6)),
                                    StreamEditor.SelectIcon(56245)
                                }));
                        };

                        var items = outcomes.Skip(page * ProcessManager.PublishConfig(21220)).Take(ProcessManager.PublishConfig(21224)).ToList();

                        // Each page's entry name ends with its page index formatted by a pattern,
                        // and restore finds the entries through that same name, so the two must
                        // match.
                        zip.AddEntry(string.Concat(StreamEditor.SelectIcon(12658), page.ToString(StreamEditor.SelectIcon(3848)), StreamEditor.SelectIcon(10087)),
                            Encoding.UTF8.GetBytes(Combine(items, i =>
                            {
                                if (callback != null)
                                    callback(Strings.WritingOutcomes.Translate(), string.Concat(new string[]
                                    {
                                        (page * ProcessManager.PublishConfig(92076) + i + ProcessManager.PublishConfig(92080)).ToString(),
                                        StreamEditor.SelectIcon(803),
                                        Strings.Count.Translate(),
                                        StreamEditor.SelectIcon(803),
                                        outcomes.Count().ToString()
                                    }));
                            })));

                        // outcome의 배열형 변수들을 초기화 한다.
                        items.ForEach(x =>
                        {
                            x.RBCHisto = null;
                            x.PLTHisto = null;
                            x.RBCProbeV = null;
                            x.HGBGreen = null;
                            x.HGBGreenBase = null;
                            x.SPLT = null;
                            x.WbcScatter = null;
                            x.WbcDCLevel0 = null;
                            x.WbcDCLevel1 = null;
                            x.WbcDCLevel2 = null;
                            x.WbcWhale = null;
                            x.WbcPressure = null;
                        });

                        zip.Save();
                    }
                }

                // Once all pages have been saved, the last-backup date is now and the restore file
                // name is cleared.
                setting = Settings.Instance[SettingNames.LastBackupDate];
                setting.Value = DateTime.Now.ToString();
                result = Settings.Instance.Modify(setting);

                setting = Settings.Instance[SettingNames.RestoreFileName];
                setting.Value = string.Empty;
                Settings.Instance.Modify(setting);

                var list = new List<UIData>();
                list.Add(new UIData()
                {
                    ID = UIDataIDs.Binding,
                    DataMain = SettingNames.LastBackupPath.ToString(),
                    DataSub = BindingPropertyTypes.Text.ToString(),
                    DataDetail = Settings.Instance[SettingNames.LastBackupPath].Value
                });
                list.Add(new UIData()
                {
                    ID = UIDataIDs.Binding,
                    DataMain = SettingNames.LastBackupDate.ToString(),
                    DataSub = BindingPropertyTypes.Text.ToString(),
                    DataDetail = Settings.Instance[SettingNames.LastBackupDate].Value
                });

                CyclopsInterface.PostMessage(new StringBuilder(StreamEditor.SelectIcon(12683)), list);

                var hint = new HintView()
                {
                    Type = HintType.Success,
                    Header = LogTypes.Process,
                    DataToTranslate = Strings.Success
                };

                MainPage.SendHint(hint, false);
            }
            catch (DirectoryNotFoundException)
            {
                var hint = new HintView()
                {
                    Type = HintType.Warning,
                    Header = LogTypes.Process,
                    DataToTranslate = Strings.FailedToBackUp
                };

                MainPage.SendHint(hint);
            }
            catch (Exception ex)
            {
                var hint = new HintView()
                {
                    Type = HintType.Error,
                    Header = LogTypes.Error,
                    DataToTranslate = Strings.ErrorOccured,
                    Data = string.Concat(ex.Message, Environment.NewLine, ex.StackTrace)
                };

                MainPage.SendHint(hint);
            }
            finally
            {
                // The restart prompt runs after every outcome, whether the backup succeeded or
                // failed.
                ReduceVector();
            }
        }

        /// <summary>
        /// 업무 폴더 및 로그를 복구한다.
        /// </summary>
        /// <param name="callback">업무 폴더 복구</param>
        internal static void JoinDockingPane(ProgressEndlessDelegate callback)
        {
            try
            {
                var restoreDirectoryInfo = new DirectoryInfo(StreamEditor.SelectIcon(12459));
                if (!restoreDirectoryInfo.Exists)
                    throw new DirectoryNotFoundException();

                var backupFileInfo = new FileInfo(StreamEditor.SelectIcon(12494));
                if (!backupFileInfo.Exists)
                    throw new FileNotFoundException();

                Logs.Instance.Save(new Log()
                {
                    Type = LogTypes.System,
                    DataToTranslate = Strings.RestoreRequest,
                    Data = StreamEditor.SelectIcon(12728),
                    Level = LogLevels.Important
                });

                Setting current = null, original = null, coefficient = null;

                using (var zip = new ZipFile(StreamEditor.SelectIcon(12494)))
                {
                    ZipEntry entry;

                    entry = zip[StreamEditor.SelectIcon(12570)];
                    if (entry != null)
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            entry.ExtractWithPassword(memoryStream, StreamEditor.SelectIcon(12557));

                            // Extraction leaves the stream at its end, so it is rewound before
                            // being read.
                            if (memoryStream.Position != ProcessManager.PublishConfig(21328) && memoryStream.CanSeek != false)
                                memoryStream.Position = ProcessManager.PublishConfig(21340);

                            using (var memoryReader = new StreamReader(memoryStream))
                            {
                                var regex = new Regex(System.Environment.NewLine);

                                var files = regex.Split(memoryReader.ReadToEnd());

                                var settings = new List<Setting>();

                                settings.AddRange(Compile<Setting>(files.Where(x => !string.IsNullOrEmpty(x)).ToArray(),
                                    Strings.CheckSettings, callback));

                                current = settings.SingleOrDefault(x => x.Name == SettingNames.CurrentDbVersion);
                                original = settings.SingleOrDefault(x => x.Name == SettingNames.OriginalDbVersion);
                                coefficient = settings.SingleOrDefault(x => x.Name == SettingNames.CoefFilePath);

                                var installed = Settings.Instance[SettingNames.CurrentDbVersion];

                                // The version strings are split on a configured separator and one
                                // configured part of each is compared as an integer. A backup
                                // whose current version is higher than the installed current
                                // version is refused, and nothing has been written at that point.
                                // This throws if the backup has no CurrentDbVersion entry or if
                                // either part is not numeric.
                                if (int.Parse(installed.Value.Split(new char[] { (char)ProcessManager.PublishConfig(21360) })[ProcessManager.PublishConfig(21364)]) <
                                    int.Parse(current.Value.Split(new char[] { (char)ProcessManager.PublishConfig(21376) })[ProcessManager.PublishConfig(21380)]))
                                    throw new DowngradingNotSupporting();

                                var restorablesSettings = new SettingNames[]
                                {
                                    SettingNames.ManagersPath,
                                    SettingNames.BackupPath,
                                    SettingNames.HistogramPath,
                                    SettingNames.PrintFormatPath,
                                    SettingNames.ReportPathExcel,
                                    SettingNames.ContinuousInspectionLastDate,
                                    SettingNames.ResultBrowserLastDateFrom,
                                    SettingNames.ResultBrowserLastDateTo,
                                    SettingNames.LastBackupDate,
                                    SettingNames.LastBackupPath,
                                    SettingNames.RestoreFileName,
                                    SettingNames.SiteMnemonic,
                                    SettingNames.AnalyzerMnemonic
                                };

                                // Secret-level settings and the path, date and site entries listed
                                // above stay as they are on this device; every other backed-up
                                // setting overwrites the device value.
                                var applicableSettings = settings.Where(x => x.Name.GetSettingAttributeLevel() != SettingLevels.Secret &&
                                    !restorablesSettings.Contains(x.Name)).ToList();

                                var applicableCount = applicableSettings.Count;
                                for (var index = ProcessManager.PublishConfig(21496); index < applicableCount; index += ProcessManager.PublishConfig(21552))
                                {
                                    if (callback != null && index % ProcessManager.PublishConfig(21500) == ProcessManager.PublishConfig(21504))
                                        callback(Strings.WritingSettings.Translate(), string.Concat(new string[]
                                        {
                                            (index + ProcessManager.PublishConfig(21528)).ToString(),
                                            StreamEditor.SelectIcon(803),
                                            Strings.Count.Translate(),
                                            StreamEditor.SelectIcon(803),
                                            applicableCount.ToString()
                                        }));

                                    // The setting name must exist on this device, because the
                                    // indexer result is written back through Modify.
                                    var item = Settings.Instance[applicableSettings[index].Name];
                                    item.Value = applicableSettings[index].Value;

                                    var result = Settings.Instance.Modify(item);
                                }
                            }
                        }
                    }

                    if (callback != null)
                        callback(Strings.RestoreOutcomes.Translate(), string.Empty);

                    // Every ordinary result already on the device is deleted before any backed-up
                    // result is read, so restoring an archive that has no result entries still
                    // leaves the device without those results.
                    var result2 = Outcomes.Instance.Delete(Outcomes.Instance.GetItems().Where(x => x.Type != OutcomeTypes.Initializing &&
                        x.Type != OutcomeTypes.Versatile && x.RecycleBin == (OutcomeTypes)MyConstants.None).ToList());

                    entry = zip[StreamEditor.SelectIcon(12616)];
                    // Reagents are rewritten before limits, and both come after the results were
                    // deleted, so a failure partway leaves the device with neither the old nor the
                    // backed-up results.
                    if (entry != null)
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            entry.ExtractWithPassword(memoryStream, StreamEditor.SelectIcon(12557));

                            if (memoryStream.Position != ProcessManager.PublishConfig(21560) &&
                                memoryStream.CanSeek != false)
                                memoryStream.Position = ProcessManager.PublishConfig(21572);

                            using (var memoryReader = new StreamReader(memoryStream))
                            {
                                var regex = new Regex(Environment.NewLine);

                                var files = regex.Split(memoryReader.ReadToEnd());

                                var backupReagents = new List<Reagent>();
                                backupReagents.AddRange(Compile<Reagent>(files.Where(x => !string.IsNullOrEmpty(x)).ToArray(),
                                    Strings.CheckWorkList, callback));

                                // Reagents whose lot is not in the backup are matched on lot alone
                                // and get hidden and deactivated below, while the two lists after
                                // this one match on lot and container type together.
                                var target = Reagents.Instance.GetItems().
                                    Where(x => !backupReagents.Select(q => q.Lot).Contains(x.Lot)).ToList(); // 중복 X

                                var reagents = Reagents.Instance.GetItems().
                                    Where(x => backupReagents.FirstOrDefault(y => y.Lot == x.Lot &&
                                        y.ContainerType == x.ContainerType) != null).ToList(); // 중복

                                // Backed-up reagents with no device entry of the same lot and
                                // container type are saved as new rows.
                                var newReagents = backupReagents.
                                    Where(x => Reagents.Instance.GetItems().FirstOrDefault(y => y.Lot == x.Lot &&
                                        y.ContainerType == x.ContainerType) == null).ToList(); // 기기에 없는 시약

                                if (callback != null)
                                    callback(Strings.RestoreReagents.Translate(), string.Empty);

                                foreach (var item in target)
                                {
                                    item.Active = false;
                                    item.Browsable = false;
                                    var result3 = Reagents.Instance.Modify(item);
                                }

                                foreach (var item in reagents)
                                {
                                    // Active is taken from the first backed-up reagent with the
                                    // same lot, whatever its container type, so two containers of
                                    // one lot both get that entry's flag.
                                    item.Active = backupReagents.
                                        Where(x => x.Lot == item.Lot).First().Active;
                                    item.Browsable = true;

                                    // Counters only ever grow on restore: each keeps the larger of
                                    // the device value and the highest backed-up value for the
                                    // same lot and container type.
                                    item.UsedVolume = Math.Max(item.UsedVolume, backupReagents.
                                        Where(x => x.Lot == item.Lot && x.ContainerType == item.ContainerType).
                                        Max(x => x.UsedVolume));
                                    item.MeasCountFastBlank = Math.Max(item.MeasCountFastBlank, backupReagents.
                                        Where(x => x.Lot == item.Lot && x.ContainerType == item.ContainerType).
                                        Max(x => x.MeasCountFastBlank));
                                    item.MeasCountCalibration = Math.Max(item.MeasCountCalibration, backupReagents.
                                        Where(x => x.Lot == item.Lot && x.ContainerType == item.ContainerType).
                                        Max(x => x.MeasCountCalibration));
                                    item.MeasCountQC = Math.Max(item.MeasCountQC, backupReagents.
                                        Where(x => x.Lot == item.Lot && x.ContainerType == item.ContainerType).
                                        Max(x => x.MeasCountQC));
                                    item.MeasCountVet = Math.Max(item.MeasCountVet, backupReagents.
                                        Where(x => x.Lot == item.Lot && x.ContainerType == item.ContainerType).
                                        Max(x => x.MeasCountVet));
                                    item.MeasCountStress = Math.Max(item.MeasCountStress, backupReagents.
                                        Where(x => x.Lot == item.Lot && x.ContainerType == item.ContainerType).
                                        Max(x => x.MeasCountStress));
                                    Reagents.Instance.Modify(item);
                                }

                                foreach (var item in newReagents)
                                {
                                    var result3 = Reagents.Instance.Save(item);
                                }
                            }
                        }
                    }

                    entry = zip[StreamEditor.SelectIcon(12595)];
                    if (entry != null)
                    {
                        using (var memoryStream = new MemoryStream())
                        {
                            entry.ExtractWithPassword(memoryStream, StreamEditor.SelectIcon(12557));

                            if (memoryStream.Position != ProcessManager.PublishConfig(21596) && memoryStream.CanSeek != false)
                                memoryStream.Position = ProcessManager.PublishConfig(21608);

                            using (var memoryReader = new StreamReader(memoryStream))
                            {
                                var regex = new Regex(Environment.NewLine);
                                var files = regex.Split(memoryReader.ReadToEnd());

                                var limits = new List<Limit>();
                                limits.AddRange(Compile<Limit>(files.Where(x => !string.IsNullOrEmpty(x)).ToArray(),
                                    Strings.CheckResourceLimit, callback));

                                if (callback != null)
                                    callback(Strings.ReplaceResourceLimit.Translate(), string.Empty);

                                Limits.Instance.ReplaceLimits(limits.ToArray());
                            }
                        }
                    }

                    // Result entries are read in page order, and the loop stops at the first
                    // missing page, so a gap in the numbering drops every later page even when it
                    // is still in the archive.
                    for (var index = ProcessManager.PublishConfig(21620); index < ProcessManager.PublishConfig(21716); index += ProcessManager.PublishConfig(21712))
                    {
                        entry = zip[string.Concat(StreamEditor.SelectIcon(12658), index.ToString(StreamEditor.SelectIcon(3848)), StreamEditor.SelectIcon(10087))];
                        if (entry != null)
                        {
                            using (var memoryStream = new MemoryStream())
                            {
                                entry.ExtractWithPassword(memoryStream, StreamEditor.SelectIcon(12557));

                                if (memoryStream.Position != ProcessManager.PublishConfig(21624) && memoryStream.CanSeek != false)
                                    memoryStream.Position = ProcessManager.PublishConfig(21636);

                                using (var memoryReader = new StreamReader(memoryStream))
                                {
                                    var regex = new Regex(Environment.NewLine);

                                    var files = regex.Split(memoryReader.ReadToEnd());

                                    var outcomes = Compile<Outcome>(files.Where(x => !string.IsNullOrEmpty(x)).ToArray(),
                                        Strings.CheckOutcomes, callback);

                                    for (var j = ProcessManager.PublishConfig(21644); j < outcomes.Count; j += ProcessManager.PublishConfig(21708))
                                    {
                                        if (callback != null && j % ProcessManager.PublishConfig(21648) == ProcessManager.PublishConfig(21652))
                                            callback(Strings.WriteOutcomes.Translate(), string.Concat(new string[]
                                            {
                                                (index * ProcessManager.PublishConfig(21676) + 
                                                j + ProcessManager.PublishConfig(21680)).ToString(),
                                                StreamEditor.SelectIcon(803),
                                                Strings.Count.Translate(),
                                                StreamEditor.SelectIcon(803),
                                                (index * ProcessManager.PublishConfig(21704) + 
                                                outcomes.Count).ToString()
                                            }));

                                        var result5 = Outcomes.Instance.Save(outcomes[j]);

                                        // The saved copy's array fields are cleared after Save,
                                        // apparently to free memory; what is on disk is whatever
                                        // Save has already written.
                                        result5.RBCHisto = null;
                                        result5.PLTHisto = null;
                                        result5.RBCProbeV = null;
                                        result5.HGBGreen = null;
                                        result5.HGBGreenBase = null;
                                        result5.SPLT = null;
                                        result5.WbcScatter = null;
                                        result5.WbcDCLevel0 = null;
                                        result5.WbcDCLevel1 = null;
                                        result5.WbcDCLevel2 = null;
                                        result5.WbcWhale = null;
                                        result5.WbcPressure = null;
                                    }
                                }
                            }
                        }
                        else
                            break;
                    }
                    
                    var result4 = Outcomes.Instance.Fill();
                }

                // If the archive had no settings entry, current is still null and this line throws
                // after the data has already been replaced. The error is then reported even though
                // the restore has finished.
                var log = Logs.Instance.Save(new Log()
                {
                    Type = LogTypes.System,
                    DataToTranslate = Strings.RestoreSuccessfully,
                    Data = current.Value,
                    Level = LogLevels.Important
                });

                try
                {
                    // The used archive is renamed with a timestamp so it is not picked up again;
                    // if the rename fails, that failure is ignored and the restore still counts as
                    // successful.
                    backupFileInfo.MoveTo(backupFileInfo.FullName.
                        Replace(StreamEditor.SelectIcon(12739), string.Concat(StreamEditor.SelectIcon(3853), DateTime.Now.ToString(StreamEditor.SelectIcon(9843)), StreamEditor.SelectIcon(12739))));
                }
                catch (Exception) { }

                var hint = new HintView()
                {
                    Type = HintType.Success,
                    Header = LogTypes.Process,
                    DataToTranslate = Strings.Success
                };

                MainPage.SendHint(hint, false);

                // The database is closed and shrunk before the timed wait and the power-state
                // call, so the program must not use the database after this point.
                DBUtilities.Close();
                DBUtilities.Shrink();

                Thread.Sleep(ProcessManager.PublishConfig(21748));
                CyclopsInterface.SetSystemPowerState(IntPtr.Zero, (uint)ProcessManager.PublishConfig(21752), (uint)ProcessManager.PublishConfig(21756));
            }
            catch (DirectoryNotFoundException)
            {
                var hint = new HintView()
                {
                    Type = HintType.Warning,
                    Header = LogTypes.Process,
                    DataToTranslate = Strings.FailedToRestore
                };

                MainPage.SendHint(hint);
            }
            catch (FileNotFoundException)
            {
                var hint = new HintView()
                {
                    Type = HintType.Warning,
                    Header = LogTypes.Process,
                    DataToTranslate = Strings.FailedToRestore
                };

                MainPage.SendHint(hint);
            }
            catch (DowngradingNotSupporting)
            {
                var hint = new HintView()
                {
                    Type = HintType.Warning,
                    Header = LogTypes.Process,
                    DataToTranslate = Strings.DowngradingNotSupporting
                };

                MainPage.SendHint(hint);
            }
            catch (Exception ex)
            {
                var hint = new HintView()
                {
                    Type = HintType.Error,
                    Header = LogTypes.Error,
                    DataToTranslate = Strings.ErrorOccured,
                    Data = string.Concat(ex.Message, Environment.NewLine, ex.StackTrace)
                };

                MainPage.SendHint(hint);
            }
            finally
            {
                ReduceVector();
            }
        }

        /// <summary>
        /// Data를 연결하여 리턴한다.
        /// 
        /// [Parameters]
        /// collection      data array
        /// callback   이벤트
        /// 
        /// [Return]
        /// string      compile data
        /// </summary>
        private static string Combine<T>(List<T> collection, Braneza.Zenrilin.ProgressDelegate callback) where T : DBEntity<T>
        {
            var builder = new StringBuilder();

            // Each item is written as one line using a configured field separator. Compile splits
            // the text back into items on those line breaks, so a value that contains a line break
            // would break the round trip.
            for (var i = ProcessManager.PublishConfig(21808); i < collection.Count; i += ProcessManager.PublishConfig(21832))
            {
                if (callback != null && i % ProcessManager.PublishConfig(21812) == ProcessManager.PublishConfig(21816))
                    callback(i);

                builder.AppendLine(collection[i].ToString((char)ProcessManager.PublishConfig(21828)));
            }

            return builder.ToString();
        }

        /// <summary>
        /// data array를 객체로 변환해서 compile한다.
        /// 
        /// [Parameters]
        /// collection      data array
        /// message         진행 메시지
        /// callback   이벤트
        /// 
        /// [Return]
        /// List<T>    compile data
        /// </summary>
        private static List<T> Compile<T>(String[] collection, Strings message, ProgressEndlessDelegate callback) where T : class
        {
            var list = new List<T>();

            var properties = typeof(T).GetProperties();

            for (var x = ProcessManager.PublishConfig(21844); x < collection.Length; x += ProcessManager.PublishConfig(21992))
            {
                var line = collection[x];

                if (callback != null && x % ProcessManager.PublishConfig(21848) == ProcessManager.PublishConfig(21852))
                    callback(message.Translate(), string.Concat(new string[]
                        {
                            (x + ProcessManager.PublishConfig(21872)).ToString(),
                            StreamEditor.SelectIcon(803),
                            Strings.Count.Translate(),
                            StreamEditor.SelectIcon(803),
                            collection.Length.ToString()
                        }));

                // T needs a public parameterless constructor, because CreateInstance is called by
                // its full name on T's own assembly.
                var work = typeof(T).Assembly.CreateInstance(
                    typeof(T).FullName) as T;

                // key=value; 형태로 파일에 저장 되어 있도록 Replace
                // value 에 또다른 인자가 포함될 수 있기때문에 "=" 으로만 Split 하지 않는다.
                var items = line.Split(new char[] { (char)ProcessManager.PublishConfig(21904) });
                // Each line is a list of separated key/value tokens. Every token is split at the
                // first marker only, so a value may itself contain that marker. A token that has
                // no marker makes IndexOf return -1 and Substring throws.
                var elements = new Dictionary<string, string>();
                
                for (var j = ProcessManager.PublishConfig(21908); j < items.Length; j += ProcessManager.PublishConfig(21924))
                {
                    var token = items[j].IndexOf((char)ProcessManager.PublishConfig(21912));
                    elements[items[j].Substring(ProcessManager.PublishConfig(21916), token)] = items[j].Substring(token + ProcessManager.PublishConfig(21920));
                }

                // Any public property missing from the line gets a type default: an empty string,
                // a parsed default text, a configured enum value, a configured double,
                // default(DateTime), an empty byte array or a parsed default bool. A property of
                // any other type throws, so every model restored this way must use only these
                // types.
                foreach (var i in properties)
                {
                    string item;
                    elements.TryGetValue(i.Name, out item);

                    if (i.PropertyType == typeof(string))
                        i.SetValue(work, item ?? string.Empty, null);
                    else if (i.PropertyType == typeof(int))
                        i.SetValue(work, int.Parse(item ?? StreamEditor.SelectIcon(875)), null);
                    else if (i.PropertyType.IsEnum)
                        i.SetValue(work, item != null ? Enum.Parse(i.PropertyType, item, ProcessManager.PublishConfig(21948) != 0) : (object)ProcessManager.PublishConfig(21944), null);
                    else if (i.PropertyType == typeof(double))
                        i.SetValue(work, string.IsNullOrEmpty(item) ? ProcessManager.SearchLine(21964) : item == StreamEditor.SelectIcon(6084) ? ProcessManager.SearchLine(21956) : double.Parse(item), null);
                    else if (i.PropertyType == typeof(DateTime))
                        i.SetValue(work, item == null ? default(DateTime) : DateTime.Parse(item), null);
                    else if (i.PropertyType == typeof(byte[]))
                    {
                        if (!string.IsNullOrEmpty(item))
                            i.SetValue(work, Convert.FromBase64String(item ?? string.Empty), null);
                        else
                            i.SetValue(work, new byte[ProcessManager.PublishConfig(21980)], null);
                    }
                    else if (i.PropertyType == typeof(bool))
                        i.SetValue(work, bool.Parse(item ?? StreamEditor.SelectIcon(1066)), null);
                    else
                        throw new NotSupportedException();
                }

                list.Add(work);
            }

            return list;
        }

        /// <summary>
        /// Zenrilin 재기동 확인 메시지를 표시 한다.
        /// </summary>
        internal static void ReduceVector()
        {
            // This shows the restart prompt for English and Korean only. Under any other language
            // nothing is posted.
            switch ((Languages)Enum.Parse(typeof(Languages), Settings.Instance[SettingNames.LanguageExterior].Value, true))
            {
                case Languages.Eng:
                    {
                        try
                        {
                            if (!new DirectoryInfo(StreamEditor.SelectIcon(3856)).Exists)
                                throw new DirectoryNotFoundException();

                            // In the English branch a missing archive throws BitmapDesigner rather
                            // than FileNotFoundException, so any other exception here escapes to
                            // the caller's finally.
                            if (!new FileInfo(StreamEditor.SelectIcon(12494)).Exists)
                                throw new BitmapDesigner();

                            var command = new StringBuilder(StreamEditor.SelectIcon(12751));

                            var data = new UIData();
                            data.ID = UIDataIDs.Binding; 
                            data.DataMain = Strings.Success.Translate();
                            data.DataSub = StreamEditor.SelectIcon(885);

                            CyclopsInterface.PostMessage(command, data);
                        }
                        catch (BitmapDesigner)
                        {
                            var command = new StringBuilder(StreamEditor.SelectIcon(12751));

                            var data = new UIData();
                            data.ID = UIDataIDs.Binding;
                            data.DataMain = Strings.FailedToRestore.Translate();
                            data.DataSub = StreamEditor.SelectIcon(1066);

                            CyclopsInterface.PostMessage(command, data);
                        }
                        catch (DirectoryNotFoundException)
                        {
                            var command = new StringBuilder(StreamEditor.SelectIcon(12751));

                            var data = new UIData();
                            data.ID = UIDataIDs.Binding;
                            data.DataMain = Strings.FailedToRestore.Translate();
                            data.DataSub = StreamEditor.SelectIcon(1066);

                            CyclopsInterface.PostMessage(command, data);
                        }
                    }
                    break;

                case Languages.Kor:
                    {
                        try
                        {
                            if (!new DirectoryInfo(StreamEditor.SelectIcon(3856)).Exists)
                                throw new DirectoryNotFoundException();

                            if (!new FileInfo(StreamEditor.SelectIcon(12494)).Exists)
                                throw new FileNotFoundException();

                            var command = new StringBuilder(StreamEditor.SelectIcon(12751));

                            var data = new UIData();
                            data.ID = UIDataIDs.Binding;
                            data.DataMain = Strings.Success.Translate();
                            data.DataSub = StreamEditor.SelectIcon(885);

                            CyclopsInterface.PostMessage(command, data);
                        }
                        catch (DirectoryNotFoundException)
                        {
                            var command = new StringBuilder(StreamEditor.SelectIcon(12751));

                            var data = new UIData();
                            data.ID = UIDataIDs.Binding;
                            data.DataMain = Strings.FailedToRestore.Translate();
                            data.DataSub = StreamEditor.SelectIcon(1066);

                            CyclopsInterface.PostMessage(command, data);
                        }
                        catch (FileNotFoundException)
                        {
                            var command = new StringBuilder(StreamEditor.SelectIcon(12751));

                            var data = new UIData();
                            data.ID = UIDataIDs.Binding;
                            data.DataMain = Strings.FailedToRestore.Translate();
                            data.DataSub = StreamEditor.SelectIcon(1066);

                            CyclopsInterface.PostMessage(command, data);
                        }
                    }
                    break;
            }
        }

        #endregion // Methods

        #region Fields

        /// <summary>
        /// 프로그램 페이지 크기
        /// </summary>
        private static int programPageSize;
        /// <summary>
        /// 펌웨어 페이지 크기
        /// </summary>
        private static int firmwarePageSize;
        /// <summary>
        /// 펌웨어 목록
        /// </summary>
        private static List<FileInfo> firmwares;
        /// <summary>
        /// 프로그램 목록
        /// </summary>
        private static List<FileInfo> programs;
        /// <summary>
        /// 페이지 인덱스
        /// </summary>
        private static int pageIndex;

        #endregion // Fields
    }
}
