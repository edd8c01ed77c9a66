namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Scheduler
    {
        /// <summary>
        /// The timer is created when the class is first touched, so the callback can start before
        /// StartSchedule runs. Its due time and period come from configuration, and StartSchedule
        /// and PauseSchedule later replace both with Change.
        /// </summary>
        private static System.Threading.Timer sessionInitialized = new System.Threading.Timer(new System.Threading.TimerCallback(ThreadProc), null, ProcessManager.PublishConfig(38264), ProcessManager.PublishConfig(38268));
        private static System.DateTime parentTimer = System.DateTime.MinValue;
        private static System.Drawing.Color logLength = System.Drawing.Color.Transparent;
        private static int keywordsDisposed = ProcessManager.PublishConfig(38272);
        private static int rootManager = ProcessManager.PublishConfig(38276);
        private static int fontInitialized = ProcessManager.PublishConfig(38280);
        private static int categorySet = ProcessManager.PublishConfig(38284);
        private static int childName = ProcessManager.PublishConfig(38288);
        private static int currentId = ProcessManager.PublishConfig(38292);
        private static bool keywordsInstance = ProcessManager.PublishConfig(38296) != 0;
        private static System.Threading.ThreadStart nodeToken;
        private static System.Func<Braneza.Hephaestus.Data.Log, bool> parentFilter;
        private static System.Func<Braneza.Hephaestus.Data.Log, System.DateTime> addressList;
        private static System.Func<Braneza.Hephaestus.Data.Log, bool> windowCount;
        private static System.Func<Braneza.Hephaestus.Data.Log, System.DateTime> syncObjectEnabled;
        private static System.Func<bool> valuesID;
        private static ProgressDelegate logMap;
        private static System.Func<bool> lastWrapper;

        internal static System.DateTime LastOperation { get; set; } = System.DateTime.MinValue;

        internal static bool WatchdogEnabled { get; set; } = ProcessManager.PublishConfig(38300) != 0;

        public static void StartSchedule()
        {
            keywordsInstance = ProcessManager.PublishConfig(37088) != 0;

            if (!((keywordsDisposed > ProcessManager.PublishConfig(37092) ? 1 : 0) == ProcessManager.PublishConfig(37096)))
            {
                sessionInitialized.Change(keywordsDisposed * ProcessManager.PublishConfig(37100), ProcessManager.PublishConfig(37104));
            }
        }

        public static void StopSchedule()
        {
            keywordsDisposed = ProcessManager.PublishConfig(37108);
        }

        /// <summary>
        /// Timer callback for one pass of the schedule: heater warnings, display energy saving,
        /// last-communication stamp, screen check for remote support, diagnostic mail, switch-off
        /// and remote-session planning, LIS sending and the timed send or switch-off. It ends by
        /// re-arming the timer unless a pause flag is set, so each pass schedules the next one.
        /// </summary>
        public static void ThreadProc(object state)
        {
            float exhaustTemperature, safetyTemperature, incubatorTemperature;
            bool heaterStatus;
            float safetyMax, safetyMin, exhaustMax, exhaustMin, incubatorMax, incubatorMin;
            Braneza.Hephaestus.Data.Log lastLog;
            Braneza.Zenrilin.User_Interface.HintView waterHint, exhaustHint, safetyHint, incubatorHint;
            Braneza.Hephaestus.Data.EnergySavings energySavings;
            Braneza.Zenrilin.User_Interface.UIData displayOffData;
            Braneza.Hephaestus.Data.Setting communicationSetting;
            System.Drawing.Color pixelColor;
            Braneza.Hephaestus.Data.Setting remoteCommandSetting;
            string remoteCommand;
            uint bytesReturned, ioControlCode;
            int argb;
            Braneza.Hephaestus.Data.Log lastIdleLog;
            int idleLogCount;
            Braneza.Hephaestus.Data.Log lastDiagnosticLog;
            System.DateTime lastDiagnosticDate;
            int showDiagnosticHint;
            Braneza.Zenrilin.User_Interface.HintView diagnosticHint;
            Braneza.Hephaestus.Data.Log switchOnLog;
            System.DateTime nextDiagnosisDate;
            Braneza.Hephaestus.Data.Log lastDiagnosisLog;
            Braneza.Hephaestus.Data.DiagnosticalInformationFrequencies frequency;
            System.DateTime switchOffDate;
            Braneza.Hephaestus.Data.Log switchOffLog;
            bool[] switchOffDays;
            Braneza.Hephaestus.Data.SettingNames[] daySettings;
            int dayIndex;
            System.DayOfWeek today;
            System.DateTime lisSendDate;
            int idleHours;
            Braneza.Hephaestus.Data.Log deviceLog;
            System.DateTime lastActivity;
            bool cleaned;
            Braneza.Zenrilin.User_Interface.UIData cleaningData;
            int skipRemoteSession;
            int sendHour;
            System.DateTime now, sendTime;
            GroupCollection idleInfo;
            Braneza.Hephaestus.Data.Log errorLog;
            Braneza.Zenrilin.User_Interface.HintView errorHint;
            Braneza.Charon.Pneumatics.HeaterTypes heaterType;
            bool condition;

            // The outer handlers split failures by type. InvalidOperationException goes to the log
            // through SaveAsync, and any other exception becomes a hint with message and stack
            // trace. Either way the pass is left, but re-arming after the try still runs.
            try
            {
                idleInfo = new GroupCollection();
                string[] hintParts;

                // check temperature of incubator:
                try
                {
                    heaterType = Braneza.Charon.Pneumatics.Fluidics.GetHeaterType();
                    // Temperatures are read and checked only for the one heater type tested here.
                    // Other heater types skip every warning in this block.
                    if ((int)heaterType == ProcessManager.PublishConfig(37112))
                    {
                        Braneza.Charon.Pneumatics.Fluidics.ReadHeaterTemperature(out exhaustTemperature, out safetyTemperature, out incubatorTemperature, out heaterStatus);
                        safetyMax = ProcessManager.QuoteProcess(37116);
                        safetyMin = ProcessManager.QuoteProcess(37120);
                        exhaustMax = ProcessManager.QuoteProcess(37124);
                        exhaustMin = ProcessManager.QuoteProcess(37128);
                        incubatorMax = ProcessManager.QuoteProcess(37132);
                        incubatorMin = ProcessManager.QuoteProcess(37136);
                        // The water check comes first, and each later check sits in the else
                        // branch of the one before. At most one heater hint is sent per pass, and
                        // water has priority over exhaust, exhaust over safety, and safety over
                        // incubator.
                        condition = (heaterStatus ? 1 : 0) == ProcessManager.PublishConfig(37140);
                        if (!condition)
                        {
                            // water missing in heater
                            lastLog = Braneza.Hephaestus.Data.Logs.Instance.GetLastByType((Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37144));
                            waterHint = new Braneza.Zenrilin.User_Interface.HintView();
                            waterHint.Type = (Braneza.Zenrilin.User_Interface.HintType)ProcessManager.PublishConfig(37148);
                            waterHint.Header = (Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37152);
                            waterHint.DataToTranslate = (Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(37156);
                            // The second SendHint argument depends on the last log of this type.
                            // With no such log a configured flag is passed; otherwise it is true
                            // only when more minutes than a configured limit have passed since
                            // that log. The three temperature hints below use the same rule with
                            // their own keys.
                            MainPage.SendHint(waterHint, ((object)lastLog == null ? ProcessManager.PublishConfig(37172) : (ReferenceHelper.EnableReference(System.DateTime.Now, lastLog.Date).TotalMinutes > ProcessManager.SearchLine(37160) ? 1 : 0)) != 0);
                        }
                        else
                        {
                            // The range test is split in two. A value above the maximum takes a
                            // configured result directly, and only a value not above it is
                            // compared with the minimum. Keep this order if the limits change, so
                            // an inverted range still reports the upper breach.
                            condition = (exhaustTemperature > exhaustMax ? ProcessManager.PublishConfig(37180) : ((exhaustTemperature < exhaustMin ? 1 : 0) == ProcessManager.PublishConfig(37176) ? 1 : 0)) != 0;
                            if (!condition)
                            {
                                // exhaust temp
                                lastLog = Braneza.Hephaestus.Data.Logs.Instance.GetLastByType((Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37184));
                                exhaustHint = new Braneza.Zenrilin.User_Interface.HintView();
                                exhaustHint.Type = (Braneza.Zenrilin.User_Interface.HintType)ProcessManager.PublishConfig(37188);
                                exhaustHint.Header = (Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37192);
                                exhaustHint.DataToTranslate = (Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(37196);

                                // The hint text is built from parts. Every part shows all three
                                // readings with the same format string, so a service user sees the
                                // whole heater state, not only the reading that left its range.
                                hintParts = ImageContext.EnableReference(ProcessManager.PublishConfig(37200));
                                hintParts[ProcessManager.PublishConfig(37204)] = exhaustTemperature.ToString(StreamEditor.SelectIcon(16602));
                                hintParts[ProcessManager.PublishConfig(37208)] = StreamEditor.SelectIcon(806);
                                hintParts[ProcessManager.PublishConfig(37212)] = safetyTemperature.ToString(StreamEditor.SelectIcon(16602));
                                hintParts[ProcessManager.PublishConfig(37216)] = StreamEditor.SelectIcon(806);
                                hintParts[ProcessManager.PublishConfig(37220)] = incubatorTemperature.ToString(StreamEditor.SelectIcon(16602));
                                hintParts[ProcessManager.PublishConfig(37224)] = StreamEditor.SelectIcon(13069);
                                exhaustHint.Data = AssemblyType.EnableReference(hintParts);
                                exhaustHint.IsTechnocratic = ProcessManager.PublishConfig(37228) != 0;
                                MainPage.SendHint(exhaustHint, ((object)lastLog == null ? ProcessManager.PublishConfig(37244) : (ReferenceHelper.EnableReference(System.DateTime.Now, lastLog.Date).TotalMinutes > ProcessManager.SearchLine(37232) ? 1 : 0)) != 0);
                            }
                            else
                            {
                                condition = (safetyTemperature > safetyMax ? ProcessManager.PublishConfig(37252) : ((safetyTemperature < safetyMin ? 1 : 0) == ProcessManager.PublishConfig(37248) ? 1 : 0)) != 0;
                                if (!condition)
                                {
                                    // safety temp
                                    lastLog = Braneza.Hephaestus.Data.Logs.Instance.GetLastByType((Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37256));
                                    safetyHint = new Braneza.Zenrilin.User_Interface.HintView();
                                    safetyHint.Type = (Braneza.Zenrilin.User_Interface.HintType)ProcessManager.PublishConfig(37260);
                                    safetyHint.Header = (Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37264);
                                    safetyHint.DataToTranslate = (Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(37268);

                                    hintParts = ImageContext.EnableReference(ProcessManager.PublishConfig(37272));
                                    hintParts[ProcessManager.PublishConfig(37276)] = exhaustTemperature.ToString(StreamEditor.SelectIcon(16602));
                                    hintParts[ProcessManager.PublishConfig(37280)] = StreamEditor.SelectIcon(806);
                                    hintParts[ProcessManager.PublishConfig(37284)] = safetyTemperature.ToString(StreamEditor.SelectIcon(16602));
                                    hintParts[ProcessManager.PublishConfig(37288)] = StreamEditor.SelectIcon(806);
                                    hintParts[ProcessManager.PublishConfig(37292)] = incubatorTemperature.ToString(StreamEditor.SelectIcon(16602));
                                    hintParts[ProcessManager.PublishConfig(37296)] = StreamEditor.SelectIcon(13069);
                                    safetyHint.Data = AssemblyType.EnableReference(hintParts);
                                    safetyHint.IsTechnocratic = ProcessManager.PublishConfig(37300) != 0;
                                    MainPage.SendHint(safetyHint, ((object)lastLog == null ? ProcessManager.PublishConfig(37316) : (ReferenceHelper.EnableReference(System.DateTime.Now, lastLog.Date).TotalMinutes > ProcessManager.SearchLine(37304) ? 1 : 0)) != 0);
                                }
                                else
                                {
                                    condition = (incubatorTemperature > incubatorMax ? ProcessManager.PublishConfig(37324) : ((incubatorTemperature < incubatorMin ? 1 : 0) == ProcessManager.PublishConfig(37320) ? 1 : 0)) != 0;
                                    if (!condition)
                                    {
                                        // incubator temp
                                        lastLog = Braneza.Hephaestus.Data.Logs.Instance.GetLastByType((Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37328));
                                        incubatorHint = new Braneza.Zenrilin.User_Interface.HintView();
                                        incubatorHint.Type = (Braneza.Zenrilin.User_Interface.HintType)ProcessManager.PublishConfig(37332);
                                        incubatorHint.Header = (Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37336);
                                        incubatorHint.DataToTranslate = (Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(37340);

                                        hintParts = ImageContext.EnableReference(ProcessManager.PublishConfig(37344));
                                        hintParts[ProcessManager.PublishConfig(37348)] = exhaustTemperature.ToString(StreamEditor.SelectIcon(16602));
                                        hintParts[ProcessManager.PublishConfig(37352)] = StreamEditor.SelectIcon(806);
                                        hintParts[ProcessManager.PublishConfig(37356)] = safetyTemperature.ToString(StreamEditor.SelectIcon(16602));
                                        hintParts[ProcessManager.PublishConfig(37360)] = StreamEditor.SelectIcon(806);
                                        hintParts[ProcessManager.PublishConfig(37364)] = incubatorTemperature.ToString(StreamEditor.SelectIcon(16602));
                                        hintParts[ProcessManager.PublishConfig(37368)] = StreamEditor.SelectIcon(13069);
                                        incubatorHint.Data = AssemblyType.EnableReference(hintParts);
                                        incubatorHint.IsTechnocratic = ProcessManager.PublishConfig(37372) != 0;
                                        MainPage.SendHint(incubatorHint, ((object)lastLog == null ? ProcessManager.PublishConfig(37388) : (ReferenceHelper.EnableReference(System.DateTime.Now, lastLog.Date).TotalMinutes > ProcessManager.SearchLine(37376) ? 1 : 0)) != 0);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (System.Exception)
                {
                }

                // get energy saving setting
                energySavings = (Braneza.Hephaestus.Data.EnergySavings)System.Enum.Parse(typeof(Braneza.Hephaestus.Data.EnergySavings), Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37392)].Value, ProcessManager.PublishConfig(37396) != 0);

                condition = ((int)energySavings == ProcessManager.PublishConfig(37400) ? 1 : 0) == ProcessManager.PublishConfig(37404);
                if (!condition)
                {
                    // get display energysavings setting
                    fontInitialized = (int)(Braneza.Hephaestus.Data.DisplayEnergySavings)System.Enum.Parse(typeof(Braneza.Hephaestus.Data.DisplayEnergySavings), Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37408)].Value, ProcessManager.PublishConfig(37412) != 0);

                    // check idle time
                    condition = (NetworkInvoker.EnableReference(LastOperation.AddMinutes((double)fontInitialized), System.DateTime.Now) ? 1 : 0) == ProcessManager.PublishConfig(37416);
                    if (!condition)
                    {
                        // if idle then switch off display
                        System.Text.StringBuilder sb = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
                        displayOffData = new Braneza.Zenrilin.User_Interface.UIData();
                        displayOffData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(37420);
                        displayOffData.DataMain = StreamEditor.SelectIcon(16607);
                        CyclopsInterface.PostMessage(sb, displayOffData);
                    }
                }

                // check last communication timestamp:
                communicationSetting = Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37424)];
                // A null setting takes the configured short-circuit value.
                condition = ((object)communicationSetting == null ? ProcessManager.PublishConfig(37432) : (ReferenceHelper.EnableReference(System.DateTime.Now, communicationSetting.Date).TotalMinutes < ProcessManager.PublishConfig(37428) ? 1 : 0)) != 0;
                if (!condition)
                {
                    // Modify is called with the setting looked up again by name, not the instance
                    // checked above, so it stores whatever value that setting holds now.
                    Braneza.Hephaestus.Data.Settings.Instance.Modify(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37436)]);
                }

                // screenshot and remote command
                condition = (ReferenceHelper.EnableReference(System.DateTime.Now, parentTimer).TotalMinutes < ProcessManager.PublishConfig(37440) ? ProcessManager.PublishConfig(37448) : ((WatchdogEnabled ? 1 : 0) == ProcessManager.PublishConfig(37444) ? 1 : 0)) != 0;
                if (!condition)
                {
                    pixelColor = Braneza.Hermes.Screen.CaptureScreen.GetPixelColor();
                    // A pixel colour that differs from the last one recorded, or a remote-side
                    // timestamp later than parentTimer, leads to the else branch. That branch
                    // records the colour and requests a new screen state. Otherwise the device is
                    // treated as unresponsive and the reset path runs.
                    condition = (MenuItemEventArgs.EnableReference(logLength, pixelColor) ? ProcessManager.PublishConfig(37456) : ((NetworkInvoker.EnableReference(SolutionList.currentAddress, parentTimer) ? 1 : 0) == ProcessManager.PublishConfig(37452) ? 1 : 0)) != 0;
                    if (!condition)
                    {
                        remoteCommandSetting = Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37460)];
                        remoteCommand = string.Empty;
                        // The remote command records which of the two checks failed. The colour
                        // text comes first and may be replaced by the timestamp text below, so
                        // when both apply only the timestamp text is kept.
                        condition = (MenuItemEventArgs.EnableReference(logLength, pixelColor) ? 1 : 0) == ProcessManager.PublishConfig(37464);
                        if (!condition)
                        {
                            string colorPrefix = StreamEditor.SelectIcon(16614);

                            argb = logLength.ToArgb();
                            // Both colours are formatted with the same format string, so old and
                            // new ARGB values appear side by side in the stored setting.
                            string oldColor = argb.ToString(StreamEditor.SelectIcon(16639));
                            string colorSeparator = StreamEditor.SelectIcon(16642);

                            argb = pixelColor.ToArgb();
                            remoteCommand = ToolbarResolver.EnableReference(colorPrefix, oldColor, colorSeparator, argb.ToString(StreamEditor.SelectIcon(16639)));
                        }

                        condition = (NetworkInvoker.EnableReference(SolutionList.currentAddress, parentTimer) ? 1 : 0) == ProcessManager.PublishConfig(37468);
                        if (!condition)
                        {
                            remoteCommand = ToolbarResolver.EnableReference(StreamEditor.SelectIcon(16653), SolutionList.currentAddress.ToString(StreamEditor.SelectIcon(16678)), StreamEditor.SelectIcon(16721), parentTimer.ToString(StreamEditor.SelectIcon(16678)));
                        }

                        // The command is stored before the sleep and the kernel call below. A
                        // restart caused by that call then still leaves the reason in the
                        // settings.
                        remoteCommandSetting.Value = remoteCommand;
                        Braneza.Hephaestus.Data.Settings.Instance.Modify(remoteCommandSetting);

                        // The pause gives the settings store time to persist the value before the
                        // device control call.
                        System.Threading.Thread.Sleep(ProcessManager.PublishConfig(37472));

                        condition = (keywordsDisposed > ProcessManager.PublishConfig(37476) ? 1 : 0) == ProcessManager.PublishConfig(37480);
                        if (!condition)
                        {
                            bytesReturned = (uint)ProcessManager.PublishConfig(37484);
                            // The control code is built from four configured parts with CTL_CODE
                            // and sent with no input or output buffers, so only the code itself
                            // carries the request.
                            ioControlCode = CyclopsInterface.CTL_CODE((uint)ProcessManager.PublishConfig(37488), (uint)ProcessManager.PublishConfig(37492), (uint)ProcessManager.PublishConfig(37496), (uint)ProcessManager.PublishConfig(37500));
                            CyclopsInterface.KernelIoControl(ioControlCode, System.IntPtr.Zero, (uint)ProcessManager.PublishConfig(37504), System.IntPtr.Zero, (uint)ProcessManager.PublishConfig(37508), ref bytesReturned);

                            // The timer is re-armed here as well, in case the control call returns
                            // and the device keeps running.
                            sessionInitialized.Change(keywordsDisposed * ProcessManager.PublishConfig(37512), ProcessManager.PublishConfig(37516));
                        }
                    }
                    else
                    {
                        logLength = pixelColor;
                        // The delegate is cached in a static field so repeated passes do not
                        // allocate a new one. A new thread is still started on every such pass.
                        if (nodeToken == null)
                        {
                            nodeToken = new System.Threading.ThreadStart(NavigateFile);
                        }
                        new System.Threading.Thread(nodeToken).Start();
                    }
                }

                // check diagnostic information about idle time
                System.Collections.Generic.List<Braneza.Hephaestus.Data.Log> logs = Braneza.Hephaestus.Data.Logs.Instance.GetItems();

                if (parentFilter == null)
                {
                    parentFilter = new System.Func<Braneza.Hephaestus.Data.Log, bool>(ClearActivity);
                }

                System.Collections.Generic.IEnumerable<Braneza.Hephaestus.Data.Log> idleLogs = System.Linq.Enumerable.Where(logs, parentFilter);

                if (addressList == null)
                {
                    addressList = new System.Func<Braneza.Hephaestus.Data.Log, System.DateTime>(SelectMemory);
                }

                lastIdleLog = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OrderByDescending(idleLogs, addressList));

                // With no matching log the date stays MinValue, so the date test below sees it as
                // long past.
                idleInfo.sessionInitialized = (object)lastIdleLog != null ? lastIdleLog.Date : System.DateTime.MinValue;

                // The count uses a predicate on the helper object, which holds the latest idle
                // date, so the predicate can compare each log against that date.
                idleLogCount = System.Linq.Enumerable.Count(Braneza.Hephaestus.Data.Logs.Instance.GetItems(), new System.Func<Braneza.Hephaestus.Data.Log, bool>(idleInfo.SelectIcon));

                System.Collections.Generic.List<Braneza.Hephaestus.Data.Log> allLogs = Braneza.Hephaestus.Data.Logs.Instance.GetItems();

                if (windowCount == null)
                {
                    windowCount = new System.Func<Braneza.Hephaestus.Data.Log, bool>(ExitPlugin);
                }

                System.Collections.Generic.IEnumerable<Braneza.Hephaestus.Data.Log> diagnosticLogs = System.Linq.Enumerable.Where(allLogs, windowCount);

                if (syncObjectEnabled == null)
                {
                    syncObjectEnabled = new System.Func<Braneza.Hephaestus.Data.Log, System.DateTime>(ClearVector);
                }

                lastDiagnosticLog = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OrderByDescending(diagnosticLogs, syncObjectEnabled));
                // MinValue with no diagnostic log means "never sent", so the age test below passes
                // on a fresh device.
                lastDiagnosticDate = (object)lastDiagnosticLog != null ? lastDiagnosticLog.Date : System.DateTime.MinValue;

                // The diagnostic hint needs both the last diagnostic log and the last idle log to
                // be older than their configured day limits. The count then decides; when either
                // date is too recent, a configured value is used instead.
                if (SolutionProvider.EnableReference(System.DateTime.Now, lastDiagnosticDate.AddDays(ProcessManager.SearchLine(37520))) && SolutionProvider.EnableReference(System.DateTime.Now, idleInfo.sessionInitialized.AddDays(ProcessManager.SearchLine(37528))))
                    showDiagnosticHint = idleLogCount < ProcessManager.PublishConfig(37536) ? 1 : 0;
                else
                    showDiagnosticHint = ProcessManager.PublishConfig(37540);

                condition = showDiagnosticHint != 0;
                if (!condition)
                {
                    // send diagnostic information
                    diagnosticHint = new Braneza.Zenrilin.User_Interface.HintView();
                    diagnosticHint.Type = (Braneza.Zenrilin.User_Interface.HintType)ProcessManager.PublishConfig(37544);
                    diagnosticHint.Header = (Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37548);
                    diagnosticHint.DataToTranslate = (Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(37552);
                    MainPage.SendHint(diagnosticHint, ProcessManager.PublishConfig(37556) != 0);
                }

                // let's check the last switch-on and switch-off action:
                switchOnLog = Braneza.Hephaestus.Data.Logs.Instance.GetLastByType((Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37560));
                nextDiagnosisDate = System.DateTime.MinValue;
                lastDiagnosisLog = Braneza.Hephaestus.Data.Logs.Instance.GetLastByType((Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37564));
                // A bad or missing frequency setting throws and ends the pass through the outer
                // handler.
                frequency = (Braneza.Hephaestus.Data.DiagnosticalInformationFrequencies)System.Enum.Parse(typeof(Braneza.Hephaestus.Data.DiagnosticalInformationFrequencies), Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37568)].Value, ProcessManager.PublishConfig(37572) != 0);

                // With no earlier diagnosis log, the first due date is the last switch-on, or now
                // when there is none, unless the frequency equals the configured "off" value. In
                // that case the date stays MinValue and DeleteAddin skips the mail.
                condition = ((object)lastDiagnosisLog == (object)DeploymentSite.sessionInitialized ? 1 : 0) == ProcessManager.PublishConfig(37576);
                if (!condition)
                {
                    condition = (int)frequency == ProcessManager.PublishConfig(37580);
                    if (!condition)
                        nextDiagnosisDate = (object)switchOnLog == null ? System.DateTime.Now : switchOnLog.Date;
                }
                else
                {
                    nextDiagnosisDate = lastDiagnosisLog.Date;
                    // The frequency is shifted by a configured base, so only three consecutive
                    // enum values get an interval. Any other value sets MinValue, which means no
                    // mail is planned.
                    switch ((int)frequency - ProcessManager.PublishConfig(37584))
                    {
                        case 0:
                            nextDiagnosisDate = nextDiagnosisDate.AddDays(ProcessManager.SearchLine(37588));
                            break;
                        case 1:
                            nextDiagnosisDate = nextDiagnosisDate.AddDays(ProcessManager.SearchLine(37596));
                            break;
                        case 2:
                            nextDiagnosisDate = nextDiagnosisDate.AddDays(ProcessManager.SearchLine(37604));
                            break;
                        default:
                            nextDiagnosisDate = System.DateTime.MinValue;
                            break;
                    }
                }

                // check for switch-off date:
                switchOffDate = System.DateTime.MinValue;
                switchOffLog = Braneza.Hephaestus.Data.Logs.Instance.GetLastByType((Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37612));
                // The day flags are filled from seven settings, one per weekday, compared in lower
                // case with a fixed text. A setting that is missing from the store throws and ends
                // the pass.
                switchOffDays = ProcessSerializer.EnableReference(ProcessManager.PublishConfig(37616));

                daySettings = DatabaseLoader.EnableReference(ProcessManager.PublishConfig(37620));
                daySettings[ProcessManager.PublishConfig(37624)] = (Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37628);
                daySettings[ProcessManager.PublishConfig(37632)] = (Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37636);
                daySettings[ProcessManager.PublishConfig(37640)] = (Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37644);
                daySettings[ProcessManager.PublishConfig(37648)] = (Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37652);
                daySettings[ProcessManager.PublishConfig(37656)] = (Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37660);
                daySettings[ProcessManager.PublishConfig(37664)] = (Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37668);
                daySettings[ProcessManager.PublishConfig(37672)] = (Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37676);

                dayIndex = ProcessManager.PublishConfig(37680);
                // The loop bound is the length of the settings array, so the flags array must be
                // at least that long.
                while (dayIndex < (int)SolutionQueue.EnableReference(daySettings))
                {
                    switchOffDays[dayIndex] = EmulatorTable.EnableReference(Braneza.Hephaestus.Data.Settings.Instance[daySettings[dayIndex]].Value.ToLower(), StreamEditor.SelectIcon(885));
                    dayIndex += ProcessManager.PublishConfig(37684);
                }

                today = System.DateTime.Now.DayOfWeek;

                // The loop looks ahead from today over a configured number of days. The first
                // enabled day whose switch-off time is neither already logged nor past ends the
                // search.
                for (dayIndex = ProcessManager.PublishConfig(37688); (dayIndex > ProcessManager.PublishConfig(37736) ? 1 : 0) == ProcessManager.PublishConfig(37740); dayIndex += ProcessManager.PublishConfig(37732))
                {
                    // The index turns today's DayOfWeek into the position used by the flags array
                    // and adds the day offset, both taken modulo the array size, so the lookahead
                    // wraps from the end of the week to its start.
                    condition = (switchOffDays[(((int)today + ProcessManager.PublishConfig(37692)) % ProcessManager.PublishConfig(37696) + dayIndex) % ProcessManager.PublishConfig(37700)] ? 1 : 0) == ProcessManager.PublishConfig(37704);
                    if (!condition)
                    {
                        switchOffDate = System.DateTime.Now.Date.AddDays((double)dayIndex);
                        try
                        {
                            // The hour setting is added to midnight of the chosen day. When it
                            // cannot be parsed, the catch sets MinValue and the break below stops
                            // the search, so no session is planned.
                            switchOffDate = switchOffDate.AddHours((double)int.Parse(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37708)].Value));

                            // check switch-off time: is it today?
                            condition = ((object)switchOffLog == null ? ProcessManager.PublishConfig(37716) : ((SelectionQueue.EnableReference(switchOffDate, switchOffLog.Date) ? 1 : 0) == ProcessManager.PublishConfig(37712) ? 1 : 0)) != 0;
                            if (!condition)
                                continue;

                            // check switch-off time: is it in future?
                            condition = (SolutionProvider.EnableReference(System.DateTime.Now, switchOffDate.AddHours(ProcessManager.SearchLine(37720))) ? 1 : 0) == ProcessManager.PublishConfig(37728);
                            if (!condition)
                                continue;
                        }
                        catch (System.Exception)
                        {
                            switchOffDate = System.DateTime.MinValue;
                        }

                        break;
                    }
                }

                // check LIS communication:
                lisSendDate = System.DateTime.MinValue;
                // LIS sending is due a configured number of minutes after the last send. With
                // outstanding results the send date is set. With none, the last send date is moved
                // to now, so the next check waits the full interval again.
                condition = (SolutionProvider.EnableReference(System.DateTime.Now, global::Braneza.Zenrilin.External_Interfaces.LIS.LastSendDate.AddMinutes((double)currentId)) ? 1 : 0) == ProcessManager.PublishConfig(37744);
                if (!condition)
                {
                    condition = (Braneza.Hephaestus.Data.Outcomes.Instance.GetLISUnsent().Count > ProcessManager.PublishConfig(37748) ? 1 : 0) == ProcessManager.PublishConfig(37752);
                    if (!condition)
                        lisSendDate = global::Braneza.Zenrilin.External_Interfaces.LIS.LastSendDate.AddMinutes((double)currentId);
                    else
                        global::Braneza.Zenrilin.External_Interfaces.LIS.LastSendDate = System.DateTime.Now;
                }

                // An idle-hours value that does not parse, or is not above the configured minimum,
                // turns the idle cleaning step off.
                condition = (Extensions.TryParse(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37756)].Value, out idleHours) ? 1 : 0) == ProcessManager.PublishConfig(37760);
                if (!condition)
                {
                    condition = (idleHours > ProcessManager.PublishConfig(37764) ? 1 : 0) == ProcessManager.PublishConfig(37768);
                    if (!condition)
                    {
                        // check for activities
                        condition = (NetworkInvoker.EnableReference(LastOperation.AddMinutes((double)rootManager), System.DateTime.Now) ? 1 : 0) == ProcessManager.PublishConfig(37772);
                        if (!condition)
                        {
                            deviceLog = Braneza.Hephaestus.Data.Logs.Instance.GetLastByType((Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37776));

                            // check idle time
                            lastActivity = new System.DateTime(System.Math.Max((object)switchOnLog == null ? ProcessManager.PublishConfig(37780) : switchOnLog.Date.Ticks, (object)deviceLog == null ? ProcessManager.PublishConfig(37784) : deviceLog.Date.Ticks));
                            condition = (SolutionProvider.EnableReference(System.DateTime.Now, lastActivity.AddHours((double)idleHours)) ? 1 : 0) == ProcessManager.PublishConfig(37788);
                            if (!condition)
                            {
                                // at least one our no device activyty
                                Options.ProcessDevice((Options.FluidicsState)ProcessManager.PublishConfig(37792), ProcessManager.PublishConfig(37796) != 0);
                                cleaned = Options.FreeGroup();

                                System.Text.StringBuilder cleaningMessage = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));

                                cleaningData = new Braneza.Zenrilin.User_Interface.UIData();
                                cleaningData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(37800);
                                cleaningData.DataMain = cleaned ? StreamEditor.SelectIcon(1044) : StreamEditor.SelectIcon(1027);
                                CyclopsInterface.PostMessage(cleaningMessage, cleaningData);
                            }
                        }
                    }
                }

                // send outstanding outcomes to lis
                SelectServer(lisSendDate);

                if (valuesID == null)
                {
                    valuesID = new System.Func<bool>(ExtractContext);
                }

                DeleteAddin(nextDiagnosisDate, valuesID);

                // The remote session is planned only for the device variants that pass this test.
                // The default variant and three configured ones never get one.
                if (Braneza.Thalia.CYSAFEN.CYSAFEN.Current != default(Braneza.Thalia.CYSAFEN.IWNs) && (int)Braneza.Thalia.CYSAFEN.CYSAFEN.Current != ProcessManager.PublishConfig(37804) && (int)Braneza.Thalia.CYSAFEN.CYSAFEN.Current != ProcessManager.PublishConfig(37808) && (int)Braneza.Thalia.CYSAFEN.CYSAFEN.Current != ProcessManager.PublishConfig(37812))
                    skipRemoteSession = ((int)Braneza.Thalia.CYSAFEN.CYSAFEN.Current == ProcessManager.PublishConfig(37816) ? 1 : 0) == ProcessManager.PublishConfig(37820) ? 1 : 0;
                else
                    skipRemoteSession = ProcessManager.PublishConfig(37824);

                condition = skipRemoteSession != 0;
                if (!condition)
                    FreeWindow(switchOffDate);

                // send data
                condition = (NetworkInvoker.EnableReference(LastOperation.AddMinutes((double)rootManager), System.DateTime.Now) ? 1 : 0) == ProcessManager.PublishConfig(37828);
                if (!condition)
                {
                    // get hour to send
                    sendHour = ProcessManager.PublishConfig(37832);
                    condition = (Extensions.TryParse(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37836)].Value, out sendHour) ? 1 : 0) == ProcessManager.PublishConfig(37840);
                    if (!condition)
                    {
                        now = System.DateTime.Now;
                        // The send time is today at the configured hour. An hour outside 0 to 23
                        // makes the DateTime constructor throw, which ends the pass through the
                        // outer handler.
                        sendTime = new System.DateTime(now.Year, now.Month, now.Day, sendHour, ProcessManager.PublishConfig(37844), ProcessManager.PublishConfig(37848));

                        // check sending time
                        condition = (!SolutionProvider.EnableReference(now, sendTime) ? ProcessManager.PublishConfig(37856) : ((NetworkInvoker.EnableReference(now, sendTime.AddMinutes((double)rootManager)) ? 1 : 0) == ProcessManager.PublishConfig(37852) ? 1 : 0)) != 0;
                        if (!condition)
                        {
                            MainPage.SetLED((Braneza.Charon.Pneumatics.LEDPositions)ProcessManager.PublishConfig(37860), (Braneza.Charon.Pneumatics.LEDColors)ProcessManager.PublishConfig(37864));

                            // When the fluidics cannot reach the requested state the machine is
                            // not switched off; a fluidics function runs instead.
                            condition = (Options.ClearDisk((Options.FluidicsState)ProcessManager.PublishConfig(37868)) ? 1 : 0) == ProcessManager.PublishConfig(37872);
                            if (!condition)
                            {
                                MainPage.ViewProject();
                            }
                            else
                            {
                                // switch off machine
                                Braneza.Charon.Pneumatics.Fluidics.DoSwitchOffMachine();
                            }
                        }
                    }
                }
            }
            catch (System.InvalidOperationException ioe)
            {
                Braneza.Hephaestus.Data.Logs logs = Braneza.Hephaestus.Data.Logs.Instance;
                errorLog = new Braneza.Hephaestus.Data.Log();
                errorLog.Type = (Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37876);
                errorLog.DataToTranslate = (Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(37880);
                errorLog.Data = ContextLoader.EnableReference(ioe.Message, System.Environment.NewLine, ioe.StackTrace);
                errorLog.Level = (Braneza.Hephaestus.Data.LogLevels)ProcessManager.PublishConfig(37884);
                logs.SaveAsync(errorLog);
            }
            catch (System.Exception ex)
            {
                errorHint = new Braneza.Zenrilin.User_Interface.HintView();
                errorHint.Type = (Braneza.Zenrilin.User_Interface.HintType)ProcessManager.PublishConfig(37888);
                errorHint.Header = (Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(37892);
                errorHint.DataToTranslate = (Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(37896);
                errorHint.Data = ContextLoader.EnableReference(ex.Message, System.Environment.NewLine, ex.StackTrace);
                errorHint.IsTechnocratic = ProcessManager.PublishConfig(37900) != 0;

                MainPage.SendHint(errorHint);
            }

            // The timer is re-armed only when the pause flag is not set and the interval is
            // positive. StopSchedule sets the interval, so one more pass may still run after it.
            condition = keywordsInstance;
            if (!condition)
            {
                condition = (keywordsDisposed > ProcessManager.PublishConfig(37904) ? 1 : 0) == ProcessManager.PublishConfig(37908);
                if (!condition)
                {
                    sessionInitialized.Change(keywordsDisposed * ProcessManager.PublishConfig(37912), ProcessManager.PublishConfig(37916));
                }
            }
        }

        /// <summary>
        /// Sets the flag that keeps ThreadProc from re-arming the timer, and changes the timer to
        /// configured values.
        /// </summary>
        public static void PauseSchedule()
        {
            keywordsInstance = ProcessManager.PublishConfig(37920) != 0;
            sessionInitialized.Change(ProcessManager.PublishConfig(37924), ProcessManager.PublishConfig(37928));
        }

        /// <summary>
        /// Posts a UI message once the configured number of minutes has passed since the last
        /// operator action.
        /// </summary>
        private static void FreeAspect()
        {
            Braneza.Zenrilin.User_Interface.UIData uiData;

            if ((SolutionProvider.EnableReference(LastOperation.AddMinutes((double)childName), System.DateTime.Now) ? 1 : 0) == ProcessManager.PublishConfig(37932))
            {
                System.Text.StringBuilder valueMap = new System.Text.StringBuilder(StreamEditor.SelectIcon(16736));

                uiData = new Braneza.Zenrilin.User_Interface.UIData();
                uiData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(37936);
                uiData.DataMain = StreamEditor.SelectIcon(16751);
                CyclopsInterface.PostMessage(valueMap, uiData);
            }
        }

        /// <summary>
        /// Builds the diagnostic package and mails it when dueDate is set, the device has been idle
        /// for rootManager minutes, the date is reached and the recipient address is valid. Any
        /// failed check returns before a UI message is sent.
        /// </summary>
        private static void DeleteAddin(System.DateTime dueDate, System.Func<bool> isAborted)
        {
            bool result;
            System.IO.MemoryStream diagnosis;
            Braneza.Hephaestus.Data.Log errorLog, resultLog;
            Braneza.Zenrilin.User_Interface.UIData finishedData, startData, progressData;
            bool condition;
            System.DateTime timestamp;

            condition = (BitmapDictionary.EnableReference(dueDate, System.DateTime.MinValue) ? 1 : 0) == ProcessManager.PublishConfig(37940);
            if (!condition)
            {
                return;
            }

            timestamp = LastOperation;
            condition = (SolutionProvider.EnableReference(timestamp.AddMinutes((double)rootManager), System.DateTime.Now) ? 1 : 0) == ProcessManager.PublishConfig(37944);
            if (!condition)
            {
                return;
            }

            condition = (SolutionProvider.EnableReference(dueDate, System.DateTime.Now) ? 1 : 0) == ProcessManager.PublishConfig(37948);
            if (!condition)
            {
                return;
            }

            // create diagnostic log and send it via e-mail
            condition = Braneza.Hermes.Email.IsValidEmailAddress(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37952)].Value.Trim());
            if (!condition)
            {
                return;
            }

            System.Text.StringBuilder sb0 = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
            startData = new Braneza.Zenrilin.User_Interface.UIData();
            startData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(37956);
            startData.DataMain = StreamEditor.SelectIcon(16796);
            CyclopsInterface.PostMessage(sb0, startData);

            System.Text.StringBuilder sb1 = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
            progressData = new Braneza.Zenrilin.User_Interface.UIData();
            progressData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(37960);
            progressData.DataMain = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(37964));
            progressData.DataSub = ProcessManager.PublishConfig(37968).ToString();
            progressData.DataDetail = StreamEditor.SelectIcon(885);
            CyclopsInterface.PostMessage(sb1, progressData);

            // The result starts at a configured value and is overwritten only by SendMail, so a
            // failure before sending logs that start value.
            result = ProcessManager.PublishConfig(37972) != 0;

            // The sentinel marks "no package". The finally block logs a result only when a package
            // was built.
            diagnosis = BuilderService.sessionInitialized;
            try
            {
                if (logMap == null)
                    logMap = new ProgressDelegate(HidePane);
                diagnosis = Supervision.GetDiagnosis(logMap, isAborted);
                condition = (object)diagnosis == (object)BuilderService.sessionInitialized;
                if (!condition)
                {
                    string sender = StreamEditor.SelectIcon(16801);
                    string account = StreamEditor.SelectIcon(16860);
                    string recipient = Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(37976)].Value;
                    string carbonCopy = string.Empty;
                    string replyTo = StreamEditor.SelectIcon(15642);

                    string[] parts = ImageContext.EnableReference(ProcessManager.PublishConfig(37980));
                    parts[ProcessManager.PublishConfig(37984)] = StreamEditor.SelectIcon(16877);
                    parts[ProcessManager.PublishConfig(37988)] = DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, System.Text.Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(15238)));
                    parts[ProcessManager.PublishConfig(37992)] = StreamEditor.SelectIcon(803);
                    parts[ProcessManager.PublishConfig(37996)] = DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, System.Text.Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323)));
                    parts[ProcessManager.PublishConfig(38000)] = StreamEditor.SelectIcon(16912);
                    parts[ProcessManager.PublishConfig(38004)] = Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(38008)].Value;
                    string subject = AssemblyType.EnableReference(parts);

                    parts = ImageContext.EnableReference(ProcessManager.PublishConfig(38012));
                    parts[ProcessManager.PublishConfig(38016)] = StreamEditor.SelectIcon(16933);
                    parts[ProcessManager.PublishConfig(38020)] = DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, System.Text.Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(15238)));
                    parts[ProcessManager.PublishConfig(38024)] = StreamEditor.SelectIcon(803);
                    parts[ProcessManager.PublishConfig(38028)] = DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, System.Text.Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323)));
                    parts[ProcessManager.PublishConfig(38032)] = StreamEditor.SelectIcon(16970);
                    string body = AssemblyType.EnableReference(parts);

                    string attachmentPrefix = Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(38036)].Value;
                    string attachmentSeparator = StreamEditor.SelectIcon(3853);
                    timestamp = System.DateTime.Now;
                    result = Braneza.Hermes.Email.SendMail(sender, account, recipient, carbonCopy, replyTo, subject, body, ToolbarResolver.EnableReference(attachmentPrefix, attachmentSeparator, timestamp.ToString(StreamEditor.SelectIcon(17073)), StreamEditor.SelectIcon(17104)), diagnosis.ToArray());
                }
            }
            catch (System.Exception ex)
            {
                Braneza.Hephaestus.Data.Logs logs = Braneza.Hephaestus.Data.Logs.Instance;
                errorLog = new Braneza.Hephaestus.Data.Log();
                errorLog.Type = (Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(38040);
                // The log text depends on whether the abort callback reports an abort at the time
                // of the failure.
                errorLog.DataToTranslate = (Braneza.Thalia.Globalization.Strings)(isAborted() ? ProcessManager.PublishConfig(38048) : ProcessManager.PublishConfig(38044));
                errorLog.Data = ContextLoader.EnableReference(ex.Message, System.Environment.NewLine, ex.StackTrace);
                errorLog.Level = (Braneza.Hephaestus.Data.LogLevels)ProcessManager.PublishConfig(38052);
                logs.Save(errorLog);
            }
            finally
            {
                // The finished message is posted in every case, so the UI always leaves the
                // progress display, even after an early failure.
                condition = (object)diagnosis == (object)BuilderService.sessionInitialized;
                if (!condition)
                {
                    Braneza.Hephaestus.Data.Logs logs = Braneza.Hephaestus.Data.Logs.Instance;
                    resultLog = new Braneza.Hephaestus.Data.Log();
                    resultLog.Type = (Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(38056);
                    resultLog.Data = result.ToString();
                    resultLog.Level = (Braneza.Hephaestus.Data.LogLevels)ProcessManager.PublishConfig(38060);
                    logs.Save(resultLog);
                }

                System.Text.StringBuilder sb3 = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
                finishedData = new Braneza.Zenrilin.User_Interface.UIData();
                finishedData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(38064);
                CyclopsInterface.PostMessage(sb3, finishedData);
            }
        }

        /// <summary>
        /// Opens a remote session at sessionDate when the device is idle. It then waits until the
        /// session is closed or times out, polling at the configured interval, and so blocks the
        /// timer thread for the whole wait.
        /// </summary>
        private static void FreeWindow(System.DateTime sessionDate)
        {
            Braneza.Zenrilin.User_Interface.UIData loginData, waitData, returnData;
            Braneza.Hephaestus.Data.Log sessionLog;
            Braneza.Zenrilin.User_Interface.UIData finishedData, logoutData, startData, progressData;
            bool condition;

            condition = (BitmapDictionary.EnableReference(sessionDate, System.DateTime.MinValue) ? 1 : 0) == ProcessManager.PublishConfig(38068);
            if (!condition)
                return;
            condition = (SolutionProvider.EnableReference(LastOperation.AddMinutes((double)rootManager), System.DateTime.Now) ? 1 : 0) == ProcessManager.PublishConfig(38072);
            if (!condition)
                return;
            condition = (SolutionProvider.EnableReference(sessionDate, System.DateTime.Now) ? 1 : 0) == ProcessManager.PublishConfig(38076);
            if (!condition)
                return;

            System.Text.StringBuilder sb0 = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
            startData = new Braneza.Zenrilin.User_Interface.UIData();
            startData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(38080);
            startData.DataMain = StreamEditor.SelectIcon(16796);
            CyclopsInterface.PostMessage(sb0, startData);

            System.Text.StringBuilder sb1 = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
            progressData = new Braneza.Zenrilin.User_Interface.UIData();
            progressData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(38084);
            progressData.DataMain = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(38088));
            progressData.DataSub = ProcessManager.PublishConfig(38092).ToString();
            CyclopsInterface.PostMessage(sb1, progressData);

            try
            {
                System.Threading.Thread.Sleep(ProcessManager.PublishConfig(38096));

                System.Text.StringBuilder sb2 = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
                waitData = new Braneza.Zenrilin.User_Interface.UIData();
                waitData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(38100);
                waitData.DataMain = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(38104));
                waitData.DataSub = ProcessManager.PublishConfig(38108).ToString();
                CyclopsInterface.PostMessage(sb2, waitData);

                // re-login in remote system
                condition = ((object)SolutionList.firstMessage == (object)ClientService.sessionInitialized ? 1 : 0) == ProcessManager.PublishConfig(38112);
                if (!condition)
                {
                    // A new session is created only when none is open. Its handlers are attached
                    // before the login, so events raised during the login are seen.
                    SolutionList.firstMessage = new RemoteManagement.RemoteManagement(Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(38116)].Value.Trim(), Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(38120)].Value.Trim(), Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(38124)].Value.Trim());
                    SolutionList.firstMessage.ExceptionThrower += new EmulatorManager(SolutionList.BuildStream);
                    SolutionList.firstMessage.m_updateConfig += new MemoryScope(SolutionList.GenerateDevice);

                    condition = (SolutionList.firstMessage.UpdateWindow(BookmarkProvider.sessionInitialized) ? 1 : 0) == ProcessManager.PublishConfig(38128);
                    if (!condition)
                    {
                        System.Text.StringBuilder sb3 = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
                        loginData = new Braneza.Zenrilin.User_Interface.UIData();
                        loginData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(38132);
                        loginData.DataMain = StreamEditor.SelectIcon(17115);
                        CyclopsInterface.PostMessage(sb3, loginData);
                    }
                }

                System.Threading.Thread.Sleep(ProcessManager.PublishConfig(38136));

                System.Text.StringBuilder sb4 = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
                returnData = new Braneza.Zenrilin.User_Interface.UIData();
                returnData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(38140);
                returnData.DataMain = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(38144));
                returnData.DataSub = ProcessManager.PublishConfig(38148).ToString();
                CyclopsInterface.PostMessage(sb4, returnData);

                System.Threading.Thread.Sleep(ProcessManager.PublishConfig(38152));
            }
            catch (System.Exception)
            {
            }
            finally
            {
                Braneza.Hephaestus.Data.Logs logs = Braneza.Hephaestus.Data.Logs.Instance;
                sessionLog = new Braneza.Hephaestus.Data.Log();
                sessionLog.Type = (Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(38156);
                sessionLog.Level = (Braneza.Hephaestus.Data.LogLevels)ProcessManager.PublishConfig(38160);
                // The session log is written even when the setup failed.
                logs.Save(sessionLog);

                System.Text.StringBuilder sb5 = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
                finishedData = new Braneza.Zenrilin.User_Interface.UIData();
                finishedData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(38164);
                CyclopsInterface.PostMessage(sb5, finishedData);
            }

            // With no session open the loop is skipped. Otherwise it polls until the configured
            // hours after sessionDate have passed and the remote side has been quiet for
            // rootManager minutes.
            while (((object)SolutionList.firstMessage == (object)ClientService.sessionInitialized ? 1 : 0) == ProcessManager.PublishConfig(38200))
            {
                condition = (keywordsDisposed > ProcessManager.PublishConfig(38168) ? 1 : 0) == ProcessManager.PublishConfig(38172);
                // With a zero interval there is no sleep, and the loop spins without pause.
                if (!condition)
                    System.Threading.Thread.Sleep(keywordsDisposed * ProcessManager.PublishConfig(38176));

                condition = (NetworkInvoker.EnableReference(System.DateTime.Now, sessionDate.AddHours(ProcessManager.SearchLine(38180))) ? 1 : 0) == ProcessManager.PublishConfig(38188);
                if (condition)
                {
                    condition = (SolutionProvider.EnableReference(SolutionList.firstMessage.LastOperation.AddMinutes((double)rootManager), System.DateTime.Now) ? 1 : 0) == ProcessManager.PublishConfig(38192);
                    if (!condition)
                        continue;

                    condition = (object)SolutionList.firstMessage == (object)ClientService.sessionInitialized;
                    if (!condition)
                    {
                        // The handlers are removed before Close so no late event reaches the UI.
                        // The shared reference is then reset, so the next pass can open a new
                        // session.
                        SolutionList.firstMessage.ExceptionThrower -= new EmulatorManager(SolutionList.BuildStream);
                        SolutionList.firstMessage.m_updateConfig -= new MemoryScope(SolutionList.GenerateDevice);
                        SolutionList.firstMessage.Close();
                        SolutionList.firstMessage = ClientService.sessionInitialized;
                        CyclopsInterface.RemoteUserinterface = SolutionList.firstMessage;
                        SolutionList.TestGroup();
                    }

                    System.Text.StringBuilder sb6 = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));

                    logoutData = new Braneza.Zenrilin.User_Interface.UIData();
                    logoutData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(38196);
                    logoutData.DataMain = StreamEditor.SelectIcon(17142);
                    CyclopsInterface.PostMessage(sb6, logoutData);
                    return;
                }
            }
        }

        /// <summary>
        /// Sends outstanding LIS results when sendDate is set, the device is idle and the date has
        /// passed. The finally block always posts the finished message, even when Send throws; the
        /// exception then reaches ThreadProc.
        /// </summary>
        private static void SelectServer(System.DateTime sendDate)
        {
            Braneza.Zenrilin.User_Interface.UIData finishedData, startData, progressData;
            bool condition;

            condition = (BitmapDictionary.EnableReference(sendDate, System.DateTime.MinValue) ? 1 : 0) == ProcessManager.PublishConfig(38204);
            if (!condition)
            {
                return;
            }

            condition = (SolutionProvider.EnableReference(LastOperation.AddMinutes((double)rootManager), System.DateTime.Now) ? 1 : 0) == ProcessManager.PublishConfig(38208);
            if (!condition)
            {
                return;
            }

            condition = (NetworkInvoker.EnableReference(System.DateTime.Now, sendDate) ? 1 : 0) == ProcessManager.PublishConfig(38212);
            if (!condition)
            {
                return;
            }

            System.Text.StringBuilder sb0 = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));

            startData = new Braneza.Zenrilin.User_Interface.UIData();
            startData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(38216);
            startData.DataMain = StreamEditor.SelectIcon(16796);
            CyclopsInterface.PostMessage(sb0, startData);

            System.Text.StringBuilder sb1 = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));

            progressData = new Braneza.Zenrilin.User_Interface.UIData();
            progressData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(38220);
            progressData.DataMain = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(38224));
            progressData.DataSub = ProcessManager.PublishConfig(38228).ToString();
            CyclopsInterface.PostMessage(sb1, progressData);
            try
            {
                Braneza.Hephaestus.Data.Outcome[] outcomes = FormToken.EnableReference(ProcessManager.PublishConfig(38232));
                if (lastWrapper == null)
                {
                    lastWrapper = new System.Func<bool>(ReduceRegistry);
                }
                global::Braneza.Zenrilin.External_Interfaces.LIS.Send(outcomes, lastWrapper);
            }
            finally
            {
                System.Text.StringBuilder sb2 = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
                finishedData = new Braneza.Zenrilin.User_Interface.UIData();
                finishedData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(38236);
                CyclopsInterface.PostMessage(sb2, finishedData);
            }
        }

        /// <summary>
        /// Runs on its own thread. It stamps parentTimer, which delays the next screen check, and
        /// asks the UI for a new screen state.
        /// </summary>
        private static void NavigateFile()
        {
            parentTimer = System.DateTime.Now;

            System.Text.StringBuilder sb = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
            Braneza.Zenrilin.User_Interface.UIData uiData = new Braneza.Zenrilin.User_Interface.UIData();
            uiData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(38240);

            CyclopsInterface.PostMessage(sb, uiData);
        }

        /// <summary>
        /// Filter for idle logs: the log data must match a fixed text.
        /// </summary>
        private static bool ClearActivity(Braneza.Hephaestus.Data.Log log) => EmulatorTable.EnableReference(log.Data, StreamEditor.SelectIcon(17167));

        private static System.DateTime SelectMemory(Braneza.Hephaestus.Data.Log log) => log.Date;

        /// <summary>
        /// Filter for diagnostic-mail logs, selected by their translation key.
        /// </summary>
        private static bool ExitPlugin(Braneza.Hephaestus.Data.Log log) => (int)log.DataToTranslate == ProcessManager.PublishConfig(38244);

        private static System.DateTime ClearVector(Braneza.Hephaestus.Data.Log log) => log.Date;

        /// <summary>
        /// Abort callback for the diagnostic package. It returns a configured constant, so the mail
        /// cannot be aborted from here.
        /// </summary>
        private static bool ExtractContext() => ProcessManager.PublishConfig(38248) != 0;

        /// <summary>
        /// Progress callback for building the package. It posts the percentage to the UI.
        /// </summary>
        private static void HidePane(int progress)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder(StreamEditor.SelectIcon(806));
            Braneza.Zenrilin.User_Interface.UIData uiData = new Braneza.Zenrilin.User_Interface.UIData();
            uiData.ID = (Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(38252);
            uiData.DataMain = Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(38256));
            uiData.DataSub = progress.ToString();
            uiData.DataDetail = StreamEditor.SelectIcon(885);
            CyclopsInterface.PostMessage(sb, uiData);
        }

        /// <summary>
        /// Abort callback for LIS sending, which likewise returns a configured constant.
        /// </summary>
        private static bool ReduceRegistry() => ProcessManager.PublishConfig(38260) != 0;

        private sealed partial class GroupCollection
        {
            /// <summary>
            /// Date of the latest idle log for the current pass. It is MinValue when there is none.
            /// </summary>
            public System.DateTime sessionInitialized;

            /// <summary>
            /// A log written after the latest idle log.
            /// </summary>
            public bool SelectIcon(Braneza.Hephaestus.Data.Log log)
            {
                return log.Date > this.sessionInitialized;
            }
        }
    }
}
