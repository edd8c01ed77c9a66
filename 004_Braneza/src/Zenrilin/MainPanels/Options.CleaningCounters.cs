namespace Braneza.Zenrilin.MainPanels
{
    using Braneza.Hephaestus.Data;
    using Braneza.Thalia.Globalization;
    using Braneza.Thalia.CYSAFEN;
    using Braneza.Zenrilin.User_Interface;
    using System;
    using System.Linq;

    public static partial class Options
    {
        /// <summary>
        /// Edit assistant.
        /// </summary>
        internal static void EditAssistant()
        {

        }

        /// <summary>
        /// Extracts a node.
        /// </summary>
        /// <param name="sessionInitialized">Setting type.</param>
        /// <returns>True if node is extracted, false otherwise.</returns>
        private static bool ExtractNode(RecommendedCleanings sessionInitialized)
        {
            // Reads the setting on every call, so the result always reflects the last value
            // written by CheckReference or OrderMemory.
            Setting setting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(71312)];

            // The stored setting is a decimal string of a uint; its four bytes (platform byte
            // order) hold one counter per cleaning, indexed by the enum value, so only enum values
            // 0 to 3 fit.
            byte[] counters = BitConverter.GetBytes(Convert.ToUInt32(setting.Value));

            // A cleaning is compared against the integer attribute of its enum member, which acts
            // as that cleaning's limit.
            return (counters[(uint)sessionInitialized] < sessionInitialized.GetIntegerAttribute() ? 1 : 0) == ProcessManager.PublishConfig(71316);
        }

        /// <summary>
        /// Checks reference.
        /// </summary>
        /// <param name="sessionInitialized">Setting type.</param>
        /// <param name="parentTimer">Is increment the case? False if decrement.</param>
        internal static bool CheckReference(RecommendedCleanings sessionInitialized, bool parentTimer)
        {
            Setting setting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(71320)];
            // The date is stamped before any change is known, but is only stored if Modify runs
            // below.
            setting.Date = System.DateTime.Now;

            uint index = (uint)sessionInitialized;

            // The counters are unpacked from the stored string, changed as single bytes, then
            // packed back, so the other three counters are kept untouched.
            byte[] counters = BitConverter.GetBytes(Convert.ToUInt32(setting.Value));

            // The outcome depends on the direction flag: one branch compares the counter with the
            // per-cleaning limit, the other uses a fixed result, so the limit is only tested for
            // one direction.
            bool unchanged = parentTimer ? (counters[index] < sessionInitialized.GetIntegerAttribute() ? 1 : 0) == ProcessManager.PublishConfig(71324) : (byte)ProcessManager.PublishConfig(71328) != 0;

            if (!unchanged)
            {
                // Byte arithmetic wraps, so a counter stepped past 255 or below 0 wraps around
                // instead of failing.
                counters[index] = (byte)(counters[index] + ProcessManager.PublishConfig(71332));
            }
            else
            {
                unchanged = parentTimer ? (byte)ProcessManager.PublishConfig(71340) != 0 : (counters[index] < sessionInitialized.GetIntegerAttribute() ? 1 : 0) == ProcessManager.PublishConfig(71336);

                if (!unchanged)
                {
                    // Sets the counter to a fixed value rather than stepping it.
                    counters[index] = (byte)ProcessManager.PublishConfig(71344);
                }
            }


            // Repacks the four bytes starting at the offset given, giving the new decimal string
            // to store.
            string value = BitConverter.ToUInt32(counters, ProcessManager.PublishConfig(71348)).ToString();

            // Writes only when the new string differs in the way EnableReference tests, so an
            // unchanged value skips the store call.
            if ((GroupSet.EnableReference(value, setting.Value) ? 1 : 0) != ProcessManager.PublishConfig(71352))
            {

                setting.Value = value;

                // Returns the store result, so a failed write is reported to the caller.
                return Settings.Instance.Modify(setting);
            }
            return ProcessManager.PublishConfig(71356) != 0;
        }


        /// <summary>
        /// Order memory.
        /// </summary>
        /// <param name="sessionInitialized">Setting type.</param>
        /// <returns>True if succeeded, false otherwise.</returns>
        internal static bool OrderMemory(RecommendedCleanings sessionInitialized)
        {
            Setting setting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(71360)];
            setting.Date = System.DateTime.Now;

            uint index = (uint)sessionInitialized;

            byte[] counters = BitConverter.GetBytes(Convert.ToUInt32(setting.Value));

            // Overwrites only this cleaning's byte with a fixed value; the other counters keep
            // their values.
            counters[index] = (byte)ProcessManager.PublishConfig(71364);

            string value = BitConverter.ToUInt32(counters, ProcessManager.PublishConfig(71368)).ToString();

            if ((GroupSet.EnableReference(value, setting.Value) ? 1 : 0) != ProcessManager.PublishConfig(71372))
            {
                setting.Value = value;

                return Settings.Instance.Modify(setting);
            }
            return ProcessManager.PublishConfig(71376) != 0;
        }
        /// <summary>
        /// Gets the list of recommended cleanings.
        /// </summary>
        /// <returns>List of recommended cleanings.</returns>
        internal static System.Collections.Generic.List<RecommendedCleanings> SelectClient()
        {
            ControlList collector = new ControlList();

            collector.sessionInitialized = new System.Collections.Generic.List<RecommendedCleanings>();

            // Cleanings are found by reflection over the enum's members, so adding a member to the
            // enum adds it to the list with no change here.
            System.Collections.Generic.List<System.Reflection.MemberInfo> members = typeof(RecommendedCleanings).GetMembers((System.Reflection.BindingFlags)ProcessManager.PublishConfig(71380)).ToList();

            // The selector delegate is created once and cached in a static field, then reused on
            // later calls.
            if (firstContainer == null)
            {
                firstContainer = SortRegistry;
            }

            members.Select(firstContainer).ToList().ForEach(collector.SelectIcon);

            return collector.sessionInitialized;
        }
        /// <summary>
        /// Gets the list of cleaning notifications.
        /// </summary>
        /// <returns>List of cleaning notifications.</returns>
        internal static System.Collections.Generic.List<Strings> DeployBitmap()
        {
            System.Collections.Generic.List<RecommendedCleanings> cleanings = SelectClient();

            if (syncObjectAvailable == null)
            {
                syncObjectAvailable = UnregisterDeployment;
            }

            System.Collections.Generic.List<Strings> notifications = cleanings.Select(syncObjectAvailable).ToList();

            CleanState cleanState = new CleanState();

            // The needle notice is added depending on days since the last needle cleaning and the
            // measurements since then, each compared with its warning limit in CleanState.
            if ((byte)(cleanState.CleanNeedleDays <= CleanState.CleanNeedleDaysWarningLimit ? ProcessManager.PublishConfig(71384) : cleanState.CleanNeedleMeasurements > CleanState.CleanNeedleMeasurementsWarningLimit ? 1 : 0) == 0)
                notifications.Add((Strings)ProcessManager.PublishConfig(71388));

            return notifications;
        }

        internal static void CopyGroup()
        {
            Setting setting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(71392)];
            setting.Date = System.DateTime.Now;

            setting.Value = StreamEditor.SelectIcon(875);

            Settings.Instance.Modify(setting);
        }

        internal static bool ClearDisk(FluidicsState sessionInitialized)
        {
            Setting setting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(71448)];

            uint flags = Convert.ToUInt32(setting.Value);
            // The stored value is a uint bit mask of fluidics flags; this tests whether the bit or
            // bits of the given state are set.
            return ((flags & (uint)sessionInitialized) > (uint)ProcessManager.PublishConfig(71452) ? 1 : 0) != ProcessManager.PublishConfig(71456) ? ProcessManager.PublishConfig(71460) != 0 : ProcessManager.PublishConfig(71464) != 0;
        }

        internal static bool FreeGroup()
        {
            Setting setting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(71468)];

            return ((int)Convert.ToUInt32(setting.Value) & ProcessManager.PublishConfig(71472)) == ProcessManager.PublishConfig(71476);
        }

        internal static bool BatchBuildStub()
        {
            Setting setting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(71480)];

            return ((int)Convert.ToUInt32(setting.Value) & ProcessManager.PublishConfig(71484)) == ProcessManager.PublishConfig(71488);
        }
        internal static void ProcessDevice(FluidicsState sessionInitialized, bool parentTimer)
        {
            // Passes DateTime.MinValue so the setting date is left as it was; GenerateMemory with
            // two arguments stamps the current time instead.
            GenerateMemory(sessionInitialized, parentTimer, DateTime.MinValue);
        }
        internal static void GenerateMemory(FluidicsState sessionInitialized, bool parentTimer)
        {
            GenerateMemory(sessionInitialized, parentTimer, DateTime.Now);
        }
        private static void GenerateMemory(FluidicsState sessionInitialized, bool parentTimer, DateTime logLength)
        {
            Setting setting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(71492)];

            // DateTime.MinValue marks "keep the stored date".
            if ((ToolboxManager.EnableReference(logLength, DateTime.MinValue) ? 1 : 0) != ProcessManager.PublishConfig(71496))
                setting.Date = logLength;

            uint flag = (uint)sessionInitialized;

            uint flags = Convert.ToUInt32(setting.Value);

            // Sets the flag's bits when the direction flag is true and clears them otherwise;
            // other flags keep their bits.
            flags = parentTimer ? flags | flag : flags & ~flag;

            setting.Value = flags.ToString();

            // The result of Modify is discarded here, so a failed write is not reported to the
            // caller.
            Settings.Instance.Modify(setting);
        }

        internal static void AddPlugin()
        {
            Setting setting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(71500)];
            setting.Date = System.DateTime.Now;

            setting.Value = ((uint)ProcessManager.PublishConfig(71504)).ToString();

            Settings.Instance.Modify(setting);
        }

        internal static string ListToolbox()
        {
            WindowSettings collector = new WindowSettings();

            collector.sessionInitialized = new System.Collections.Generic.List<string>();

            System.Collections.Generic.List<System.Reflection.MemberInfo> members = typeof(FluidicsState).GetMembers((System.Reflection.BindingFlags)ProcessManager.PublishConfig(71508)).ToList();

            if (queryCache == null)
            {
                queryCache = FreeBitmap;
            }

            members.Select(queryCache).ToList().ForEach(collector.SelectIcon);

            if (cancelMap == null)
            {
                cancelMap = ReduceNetwork;
            }

			// The flag names are joined into one string by the cached aggregate delegate;
			// Aggregate throws on an empty list.
			return collector.sessionInitialized.Aggregate(cancelMap);
        }

        /// <summary>
        /// Lists the options for the language button.
        /// </summary>
        internal static System.Collections.Generic.List<LanguageView> JoinMenu()
        {
            System.Collections.Generic.List<LanguageView> views;
            UIData item;
            int reagentState;

            StoreService groups = new StoreService();

            views = new System.Collections.Generic.List<LanguageView>();

            groups.sessionInitialized = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<UIData>>();

            System.Collections.Generic.List<System.Reflection.MemberInfo> firstMembers = System.Type.GetTypeFromHandle(PathContext.EnableReference()).GetMembers((System.Reflection.BindingFlags)ProcessManager.PublishConfig(71512)).ToList();

            if (childSyncObject == null)
            {
                childSyncObject = DeleteAssembly;
            }

            firstMembers.Select(childSyncObject).ToList().ForEach(groups.SelectIcon);

            System.Collections.Generic.List<System.Reflection.MemberInfo> secondMembers = System.Type.GetTypeFromHandle(XmlFileTable.EnableReference()).GetMembers((System.Reflection.BindingFlags)ProcessManager.PublishConfig(71516)).ToList();

            if (pathHandle == null)
            {
                pathHandle = GenerateConfig;
            }

            secondMembers.Select(pathHandle).ToList().ForEach(groups.PublishConfig);

            // Each group key is added only once; later items go into the existing list, so the
            // dictionary keeps one view per key.
            bool exists = groups.sessionInitialized.ContainsKey(StreamEditor.SelectIcon(9964));

            if (!exists)
                groups.sessionInitialized.Add(StreamEditor.SelectIcon(9964), new System.Collections.Generic.List<UIData>());

            groups.sessionInitialized[StreamEditor.SelectIcon(9964)].Add(PrintEditor());

            exists = groups.sessionInitialized.ContainsKey(StreamEditor.SelectIcon(27229));

            if (!exists)
                groups.sessionInitialized.Add(StreamEditor.SelectIcon(27229), new System.Collections.Generic.List<UIData>());

            groups.sessionInitialized[StreamEditor.SelectIcon(27229)].Add(PrintEditor());


            exists = groups.sessionInitialized.ContainsKey(StreamEditor.SelectIcon(12683));

            if (!exists)
                groups.sessionInitialized.Add(StreamEditor.SelectIcon(12683), new System.Collections.Generic.List<UIData>());

            // This entry is the same limits item as the others but with its main text replaced.
            item = PrintEditor();

            item.DataMain = StreamEditor.SelectIcon(26176);

            groups.sessionInitialized[StreamEditor.SelectIcon(12683)].Add(item);

            exists = groups.sessionInitialized.ContainsKey(StreamEditor.SelectIcon(806));

            if (!exists)
                groups.sessionInitialized.Add(StreamEditor.SelectIcon(806), new System.Collections.Generic.List<UIData>());

            groups.sessionInitialized[StreamEditor.SelectIcon(806)].Add(Reags.GetReagentState(out reagentState));

            // Views follow the dictionary enumeration order, which the dictionary does not
            // guarantee to be insertion order.
            foreach (System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.List<UIData>> group in groups.sessionInitialized)
            {
                views.Add(new LanguageView(group.Key, group.Value));
            }

            return views;
        }

        internal static UIData PrintEditor()
        {
            UIData item;
            DialogSet collector = new DialogSet();

            collector.sessionInitialized = new System.Collections.Generic.List<string>();

            // Which limit types are offered depends on the current CYSAFEN and on whether the log
            // level equals a set value.
            System.Collections.Generic.List<LimitTypes> limitTypes = Limits.GetAvailableLimitTypes(CYSAFEN.Current, (int)Supervision.LogLevel == ProcessManager.PublishConfig(71520));

            if (rootVersion == null)
            {
                rootVersion = PublishLine;
            }

            limitTypes.Select(rootVersion).ToList().ForEach(collector.SelectIcon);

            if (parentId == null)
            {
                parentId = EditView;
            }

            // The detail text joins the limit type names through the cached aggregate delegate;
            // with no available limit types Aggregate throws.
            item = new UIData
            {
                ID = (UIDataIDs)ProcessManager.PublishConfig(71524),
                DataMain = StreamEditor.SelectIcon(13862),
                DataSub = ((UIItemTypes)ProcessManager.PublishConfig(71528)).ToString(),
                DataDetail = collector.sessionInitialized.Aggregate(parentId)
            };

            return item;
        }

        internal static void FindBuilder()
        {
            // Export and import both require the folder to exist and throw
            // DirectoryNotFoundException rather than create it.
            System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(StreamEditor.SelectIcon(3856));
            if (!directory.Exists)
            {
                throw new System.IO.DirectoryNotFoundException();
            }

            System.Reflection.FieldInfo[] fields = System.Type.GetTypeFromHandle(LineProvider.EnableReference()).GetFields((System.Reflection.BindingFlags)ProcessManager.PublishConfig(71532));

            System.Collections.Generic.List<Limit> limits = new System.Collections.Generic.List<Limit>();

            foreach (System.Reflection.FieldInfo field in fields)
            {
                // One limit per field of the limit type enum is exported, taking the last stored
                // limit of each type.
                limits.Add(Limits.Instance.GetLastByType((LimitTypes)System.Enum.Parse(System.Type.GetTypeFromHandle(LineProvider.EnableReference()), field.Name, ProcessManager.PublishConfig(71540) != 0)));
            }

            // The StreamWriter replaces any earlier export file at the same path.
            using (System.IO.StreamWriter writer = new System.IO.StreamWriter(StreamEditor.SelectIcon(27266)))
            {
                writer.Write(XMLSerializer.Serialize(limits));
            }
        }

        internal static void NavigateCommand()
        {
            System.IO.DirectoryInfo directory = new System.IO.DirectoryInfo(StreamEditor.SelectIcon(3856));
            if (!directory.Exists)
            {
                throw new System.IO.DirectoryNotFoundException();
            }

            // Import also fails with FileNotFoundException when no export file exists yet.
            System.IO.FileInfo file = new System.IO.FileInfo(StreamEditor.SelectIcon(27266));
            if (!file.Exists)
            {
                throw new System.IO.FileNotFoundException();
            }

            using (System.IO.StreamReader reader = new System.IO.StreamReader(StreamEditor.SelectIcon(27266)))
            {
                // The text is re-encoded as UTF-16 before deserializing, so the serializer reads
                // the bytes in that encoding.
                System.Collections.Generic.List<Limit> limits = XMLSerializer.Deserialize<System.Collections.Generic.List<Limit>>(new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(reader.ReadToEnd())));

                foreach (Limit limit in limits)
                {
                    // Each imported limit is saved in turn; a failure part way leaves the limits
                    // before it already saved.
                    Limit saved = Limits.Instance.Save(limit);
                }
            }
        }

        /// <summary>
        /// Lists the options for the clear needle button.
        /// </summary>
        internal static System.Collections.Generic.List<UIData> ClearAssistant()
        {
            System.Collections.Generic.List<UIData> items = new System.Collections.Generic.List<UIData>();

            Setting firstSetting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(71548)];
            Setting secondSetting = Settings.Instance[(SettingNames)ProcessManager.PublishConfig(71552)];

            try
            {
                // A value that is not an integer throws here and sends the screen to the fallback
                // entries in the catch block.
                int firstValue = int.Parse(firstSetting.Value);
                int secondValue = int.Parse(secondSetting.Value);

                // Remaining capacity: the first value scaled, minus the second value, floored per
                // step, held at a lower bound, then divided into display units.
                double remaining = Math.Max(ProcessManager.SearchLine(71556), Math.Floor((firstValue * ProcessManager.PublishConfig(71564) - secondValue) / ProcessManager.SearchLine(71568))) / ProcessManager.SearchLine(71576);

                items.Add(new UIData
                {
                    ID = (UIDataIDs)ProcessManager.PublishConfig(71584),
                    DataMain = StreamEditor.SelectIcon(27321),
                    DataSub = ((UIItemTypes)ProcessManager.PublishConfig(71588)).ToString(),
                    DataDetail = remaining.ToString(StreamEditor.SelectIcon(6))
                });

                // A status shows the first text only when enough remains and the first value is
                // above a threshold; otherwise the second text.
                items.Add(new UIData
                {
                    ID = (UIDataIDs)ProcessManager.PublishConfig(71592),
                    DataMain = StreamEditor.SelectIcon(27321),
                    DataSub = ((UIItemTypes)ProcessManager.PublishConfig(71596)).ToString(),
                    DataDetail = remaining >= ProcessManager.SearchLine(71600) && firstValue > ProcessManager.PublishConfig(71608) ? StreamEditor.SelectIcon(885) : StreamEditor.SelectIcon(1066)
                });

                items.Add(new UIData
                {
                    ID = (UIDataIDs)ProcessManager.PublishConfig(71612),
                    DataMain = StreamEditor.SelectIcon(27356),
                    DataSub = ((UIItemTypes)ProcessManager.PublishConfig(71616)).ToString(),
                    DataDetail = remaining >= ProcessManager.SearchLine(71620) && firstValue > ProcessManager.PublishConfig(71628) ? StreamEditor.SelectIcon(885) : StreamEditor.SelectIcon(1066)
                });

                items.Add(new UIData
                {
                    ID = (UIDataIDs)ProcessManager.PublishConfig(71632),
                    DataMain = StreamEditor.SelectIcon(27397),
                    DataSub = ((UIItemTypes)ProcessManager.PublishConfig(71636)).ToString(),
                    DataDetail = remaining >= ProcessManager.SearchLine(71640) && firstValue > ProcessManager.PublishConfig(71648) ? StreamEditor.SelectIcon(885) : StreamEditor.SelectIcon(1066)
                });
            }
            // Fall back to default entries when the settings cannot be read
            catch (Exception)
            {
                // Fallback entries keep the same three rows with the second status text, so the
                // screen layout does not change on bad settings.
                items.Add(new UIData
                {
                    ID = (UIDataIDs)ProcessManager.PublishConfig(71652),
                    DataMain = StreamEditor.SelectIcon(27321),
                    DataSub = ((UIItemTypes)ProcessManager.PublishConfig(71656)).ToString(),
                    DataDetail = StreamEditor.SelectIcon(1066)
                });

                items.Add(new UIData
                {
                    ID = (UIDataIDs)ProcessManager.PublishConfig(71660),
                    DataMain = StreamEditor.SelectIcon(27356),
                    DataSub = ((UIItemTypes)ProcessManager.PublishConfig(71664)).ToString(),
                    DataDetail = StreamEditor.SelectIcon(1066)
                });

                items.Add(new UIData
                {
                    ID = (UIDataIDs)ProcessManager.PublishConfig(71668),
                    DataMain = StreamEditor.SelectIcon(27397),
                    DataSub = ((UIItemTypes)ProcessManager.PublishConfig(71672)).ToString(),
                    DataDetail = StreamEditor.SelectIcon(1066)
                });
            }

            return items;
        }

        // Delegates cached on first use by SelectClient and DeployBitmap.
        private static Func<System.Reflection.MemberInfo, RecommendedCleanings> firstContainer;
        private static Func<RecommendedCleanings, Strings> syncObjectAvailable;

        /// <summary>
        /// The cleaning a member of RecommendedCleanings names.
        /// </summary>
        private static RecommendedCleanings SortRegistry(System.Reflection.MemberInfo member)
        {
            return (RecommendedCleanings)Enum.Parse(typeof(RecommendedCleanings), member.Name);
        }

        /// <summary>
        /// The notification text of a cleaning: the Strings of its Translate attribute.
        /// </summary>
        private static Strings UnregisterDeployment(RecommendedCleanings cleaning)
        {
            return cleaning.GetTranslateAttribute().Parameter;
        }

        /// <summary>
        /// Collects the cleanings whose counter says they are due.
        /// </summary>
        private sealed class ControlList
        {
            public System.Collections.Generic.List<RecommendedCleanings> sessionInitialized;

            public void SelectIcon(RecommendedCleanings cleaning)
            {
                if (Options.ExtractNode(cleaning))
                    this.sessionInitialized.Add(cleaning);
            }
        }
    }
}
