namespace theFramework
{
    using Athene;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;

    public partial class Results5
    {
        private static int UnregisterStream(Pulse sessionInitialized) => sessionInitialized.Peak;
        private static string SearchControl(int sessionInitialized) => sessionInitialized.ToString();
        private static string RebuildConnection(string sessionInitialized, string parentTimer) => DeploymentTree.EnableReference(sessionInitialized, Environment.NewLine, parentTimer);
        private static string DisconnectConnection(double sessionInitialized) => sessionInitialized.ToString();
        private static string ReduceDatabase(string sessionInitialized, string parentTimer) => DeploymentTree.EnableReference(sessionInitialized, Environment.NewLine, parentTimer);
        /// <summary>
        /// Math.Log(0) is negative infinity and a negative argument gives NaN. SortFile tests the
        /// first of these cases.
        /// </summary>
        private static double TestSelection(int sessionInitialized) => ConfigSite.SearchLine(21404) * Math.Log(sessionInitialized);
        private static bool SortFile(double sessionInitialized) => (double.IsNegativeInfinity(sessionInitialized) ? 1 : 0) == ConfigSite.PublishConfig(21412);
        private static double IncreaseActivity(double sessionInitialized) => sessionInitialized;
        private static string AllocateAssistant(double sessionInitialized) => sessionInitialized.ToString();
        private static string FindToolbox(string sessionInitialized, string parentTimer) => DeploymentTree.EnableReference(sessionInitialized, Environment.NewLine, parentTimer);
        private static string BuildNetwork(double sessionInitialized) => sessionInitialized.ToString();
        private static string TestTemplate(string sessionInitialized, string parentTimer) => DeploymentTree.EnableReference(sessionInitialized, Environment.NewLine, parentTimer);
        private static bool InsertAddin(int sessionInitialized) => Shape(sessionInitialized) > ConfigSite.PublishConfig(21416);
        private static bool OrderFunction(int sessionInitialized) => sessionInitialized > ConfigSite.PublishConfig(21420);
        private static double? BatchBuildDatabase(int sessionInitialized) => sessionInitialized;
        private static double InsertOutline(int sessionInitialized, int parentTimer) => parentTimer / (ConfigSite.SearchLine(21424) + sessionInitialized);
        private static double CheckIcon(int sessionInitialized) => ConfigSite.SearchLine(21432) / (ConfigSite.SearchLine(21440) + sessionInitialized);
        private static int SortControl(int sessionInitialized) => Shape(sessionInitialized);
        /// <summary>
        /// The test is true when the "above RM1" flag equals a configured 0 or 1. The configured
        /// value therefore decides whether the test is direct or inverted.
        /// </summary>
        private bool DisconnectWindow(int sessionInitialized) => (Peak(sessionInitialized) > RM1 ? 1 : 0) == ConfigSite.PublishConfig(21448);
        private static int DisposeBitmap(int sessionInitialized) => sessionInitialized;
        private static bool ReplaceComponent(bool sessionInitialized) => (sessionInitialized ? 1 : 0) == ConfigSite.PublishConfig(21452);
        private bool BuildDockingPane(int sessionInitialized) => (Peak(sessionInitialized) > RM1 ? 1 : 0) == ConfigSite.PublishConfig(21456);
        /// <summary>
        /// The input is clamped to a configured cap before the byte cast. A negative input still
        /// wraps in the cast, so -1 becomes 255.
        /// </summary>
        private static byte ExtractAction(int sessionInitialized) => (byte)Math.Min(ConfigSite.PublishConfig(21460), sessionInitialized);
        private static bool IncreaseAssistant(int sessionInitialized) => sessionInitialized > ConfigSite.PublishConfig(21464);
        private bool SearchOptions(int sessionInitialized) => Peak(sessionInitialized) > RM1;
        private static bool ToggleAspect(int sessionInitialized) => sessionInitialized > ConfigSite.PublishConfig(21468);
        private static bool BatchBuildAssembly(int sessionInitialized) => sessionInitialized > ConfigSite.PublishConfig(21472);
        private bool OpenEmulator(int sessionInitialized) => sessionInitialized > RM1;
        /// <summary>
        /// At or below RM1 the configured value alone decides the result. Above RM1 the result
        /// depends on whether the "above RM0" flag equals a second configured value.
        /// </summary>
        private bool IncreasePartition(int sessionInitialized) => (Peak(sessionInitialized) <= RM1 ? ConfigSite.PublishConfig(21480) : ((Peak(sessionInitialized) > RM0 ? 1 : 0) == ConfigSite.PublishConfig(21476) ? 1 : 0)) != 0;
        private bool CloneTemplate(int sessionInitialized) => Peak(sessionInitialized) > RM0;
        /// <summary>
        /// This takes the raw value, not Peak of an index, so callers must pass the peak itself.
        /// </summary>
        private bool CloseQueue(int sessionInitialized) => (sessionInitialized <= RM1 ? ConfigSite.PublishConfig(21484) : (sessionInitialized < RM0 ? 1 : 0)) != 0;
        private bool HideForm(int sessionInitialized) => (sessionInitialized > RM1 ? 1 : 0) == ConfigSite.PublishConfig(21488);
        /// <summary>
        /// Unchecked int multiplication wraps. 46341 squared is 2147488281, which exceeds
        /// int.MaxValue (2147483647) and comes back negative.
        /// </summary>
        private static int FormatFile(int sessionInitialized) => sessionInitialized * sessionInitialized;
        private bool RemoveResource(Pulse sessionInitialized) => (sessionInitialized.Peak > RBCFilter ? 1 : 0) == ConfigSite.PublishConfig(21492);
        private static bool ClonePartition(int sessionInitialized) => sessionInitialized > ConfigSite.PublishConfig(21496);
        private static bool FormatEmulator(int sessionInitialized) => (sessionInitialized < ConfigSite.PublishConfig(21500) ? 1 : 0) == ConfigSite.PublishConfig(21504);
        private static double FormatDeployment(int sessionInitialized) => sessionInitialized;
        private static double ToggleConnection(int sessionInitialized) => sessionInitialized;
        private static bool InsertConfig(double sessionInitialized) => sessionInitialized > ConfigSite.SearchLine(21508);
        private static bool DeleteDeployment(int sessionInitialized) => (sessionInitialized == ConfigSite.PublishConfig(21516) ? 1 : 0) == ConfigSite.PublishConfig(21520);
        private static bool ResolveActivity(int sessionInitialized) => (sessionInitialized == ConfigSite.PublishConfig(21524) ? 1 : 0) == ConfigSite.PublishConfig(21528);
        private bool RegisterPage(int sessionInitialized)
        {
            int result;
            // Both bounds are strict. A pulse on a configured limit takes the configured fallback
            // result.
            if (Symmetry(sessionInitialized) < ConfigSite.PublishConfig(21532) && Shape(sessionInitialized) > ConfigSite.PublishConfig(21536))
            {
                result = ((Peak(sessionInitialized) < RM1) ? 1 : 0);
            }
            else
            {
                result = ConfigSite.PublishConfig(21540);
            }
            return result != 0;
        }
        private bool JoinToolbar(int sessionInitialized) => Shape(sessionInitialized) < ___TresholdLowRbc;
        private bool HideComponent(int sessionInitialized) => Peak(sessionInitialized) > RM1;
        private static int ClonePackage(int sessionInitialized) => Shape(sessionInitialized);
        private static int ToggleLine(int sessionInitialized) => Symmetry(sessionInitialized);
        private static bool BuildDevice(int sessionInitialized)
        {
            int result;
            // The box tests come first, so a pulse inside the Symmetry/Shape box never reaches the
            // Symmetry floor check below.
            if (Symmetry(sessionInitialized) > ConfigSite.PublishConfig(21544) && Symmetry(sessionInitialized) < ConfigSite.PublishConfig(21548) && Shape(sessionInitialized) > ConfigSite.PublishConfig(21552) && Shape(sessionInitialized) < ConfigSite.PublishConfig(21556))
            {
                result = ConfigSite.PublishConfig(21572);
            }
            else if (Symmetry(sessionInitialized) <= ConfigSite.PublishConfig(21560))
            {
                result = ConfigSite.PublishConfig(21568);
            }
            else
            {
                result = ((Shape(sessionInitialized) < ConfigSite.PublishConfig(21564)) ? 1 : 0);
            }
            return result != 0;
        }
        /// <summary>
        /// At or below the lower limit a configured value decides the result. Above it the result
        /// is true only below the upper limit.
        /// </summary>
        private static bool AttachEmulator(int sessionInitialized) => (Peak(sessionInitialized) <= ConfigSite.PublishConfig(21576) ? ConfigSite.PublishConfig(21584) : (Peak(sessionInitialized) < ConfigSite.PublishConfig(21580) ? 1 : 0)) != 0;
        private static double DisableSolution(double sessionInitialized, int parentTimer) => parentTimer * sessionInitialized;
        private static double UnregisterBuilder(int sessionInitialized) => sessionInitialized;
        /// <summary>
        /// The int cast truncates toward zero, so 2.9 becomes 2 and -2.9 becomes -2. The configured
        /// offset is added before truncation.
        /// </summary>
        private static int HideBuilder(double sessionInitialized) => (int)(sessionInitialized + ConfigSite.SearchLine(21588));
        private static double IncreaseMenu(double sessionInitialized) => sessionInitialized;
        private static double Test(int sessionInitialized) => sessionInitialized;
        /// <summary>
        /// The configured offset is added before the cast, and the cast truncates toward zero.
        /// </summary>
        private static int PublishConnection(double sessionInitialized) => (int)(sessionInitialized + ConfigSite.SearchLine(21596));
        private static int DeployAction(Pulse sessionInitialized) => sessionInitialized.Arrival;
        /// <summary>
        /// This holds shared state for the predicate methods below. syncObjectEnabled, valuesID and
        /// the arrays must be assigned before the methods that read them are called.
        /// </summary>
        private sealed class OutlineStream
        {
            public int sessionInitialized;
            public bool[] parentTimer;
            public bool logLength;
            public int keywordsDisposed;
            public int rootManager;
            public double fontInitialized;
            public List<int> categorySet;
            public List<double> childName;
            public byte[] currentId;
            public int keywordsInstance;
            public int[] currentValues;
            public int captionCount;
            public bool[] nodeToken;
            public int parentFilter;
            public int[] addressList;
            public double[] windowCount;
            public Results5 syncObjectEnabled;
            public RawFile valuesID;
            /// <summary>
            /// This is static, so the cached filter is shared by every instance.
            /// </summary>
            private static Func<int, bool> logMap;
            public OutlineStream()
            {

            }
            public bool UnregisterOptions(int sessionInitialized, int parentTimer)
            {
                int result;
                // The tolerance is the larger of a configured floor and the spread of Voltage2,
                // meaning the SD of the values that pass ReduceVector plus a configured margin. It
                // is rebuilt from the whole Voltage2 sequence on every call, so valuesID must be
                // set first. The filter delegate is cached in a static field shared by all
                // instances.
                if (Math.Abs(sessionInitialized - this.sessionInitialized) < Math.Max(ConfigSite.SearchLine(22744), new RunningStats5().AddRange(valuesID.Voltage2.Where(logMap ?? (logMap = new Func<int, bool>(ReduceVector)))).SD + ConfigSite.SearchLine(22752)) && parentTimer > ConfigSite.PublishConfig(22760))
                {
                    result = ((parentTimer < ConfigSite.PublishConfig(22764)) ? 1 : 0);
                }
                else
                {
                    result = ConfigSite.PublishConfig(22768);
                }
                return result != 0;
            }
            public bool FreeWindow(Pulse sessionInitialized)
            {
                int result;
                // The pulse must fall inside a square window of LowAngleWBCWindowSize around
                // (keywordsDisposed, rootManager) in Shape and Symmetry, with strict bounds, and
                // its peak must be above RBCFilter. syncObjectEnabled must be set before this is
                // called.
                if (Math.Abs(sessionInitialized.Shape - keywordsDisposed) < syncObjectEnabled.LowAngleWBCWindowSize && Math.Abs(sessionInitialized.Symmetry - rootManager) < syncObjectEnabled.LowAngleWBCWindowSize && sessionInitialized.Peak > syncObjectEnabled.RBCFilter)
                {
                    result = ((sessionInitialized.Peak < ConfigSite.PublishConfig(22796)) ? 1 : 0);
                }
                else
                {
                    result = ConfigSite.PublishConfig(22800);
                }
                return result != 0;
            }
            public bool SelectServer(Pulse sessionInitialized)
            {
                int result;
                // The Symmetry half-width is the spot size scaled by fontInitialized, so the
                // window can be wider or narrower than it is along Shape.
                if (Math.Abs(sessionInitialized.Shape - keywordsDisposed) < syncObjectEnabled.LowAngleSpotSize && Math.Abs(sessionInitialized.Symmetry - rootManager) < (double)syncObjectEnabled.LowAngleSpotSize * fontInitialized)
                {
                    result = ((sessionInitialized.Peak < ConfigSite.PublishConfig(22804)) ? 1 : 0);
                }
                else
                {
                    result = ConfigSite.PublishConfig(22808);
                }
                return result != 0;
            }
            public bool NavigateFile(Pulse sessionInitialized)
            {
                // Arrival is used directly as an index, so it must lie inside parentTimer or an
                // IndexOutOfRangeException is thrown.
                return parentTimer[sessionInitialized.Arrival];
            }
            public bool ClearActivity(Pulse sessionInitialized)
            {
                return parentTimer[sessionInitialized.Arrival];
            }
            /// <summary>
            /// Index 0 has no earlier entry, so a configured value is returned. Otherwise the value
            /// is measured against an earlier entry in categorySet at a configured offset.
            /// </summary>
            public int SelectMemory(int sessionInitialized, int parentTimer) => parentTimer == 0 ? ConfigSite.PublishConfig(22816) : sessionInitialized - categorySet[parentTimer - ConfigSite.PublishConfig(22812)];
            public ActivityEventArgs<int, int> ExitPlugin(int sessionInitialized) => new ActivityEventArgs<int, int>(sessionInitialized, categorySet[sessionInitialized]);
            /// <summary>
            /// Index 0 returns the input unchanged. Other indices are rounded to a configured
            /// number of decimals.
            /// </summary>
            public double ClearVector(double sessionInitialized, int parentTimer) => parentTimer == 0 ? sessionInitialized : Math.Round(childName[ConfigSite.PublishConfig(22820)] - sessionInitialized, ConfigSite.PublishConfig(22824));
            public double ExtractContext(double sessionInitialized) => childName[ConfigSite.PublishConfig(22828)] - sessionInitialized;
            /// <summary>
            /// The index is shifted left by a configured amount, which multiplies it by a power of
            /// two: a shift of 2 maps 3 to 12. C# uses only the low five bits of the shift count
            /// for an int.
            /// </summary>
            public bool HidePane(int sessionInitialized) => currentId[sessionInitialized << ConfigSite.PublishConfig(22832)] == ConfigSite.PublishConfig(22836);
            public bool ReduceRegistry(int sessionInitialized) => Math.Abs(Symmetry(sessionInitialized) - keywordsInstance - ConfigSite.PublishConfig(22840)) < RBCUglyLimit;
            public bool EditAction(int sessionInitialized) => (sessionInitialized > captionCount * ConfigSite.PublishConfig(22844) + ConfigSite.PublishConfig(22848) ? 1 : 0) == ConfigSite.PublishConfig(22852);
            public int PublishXmlFile(int sessionInitialized) => Math.Max(ConfigSite.PublishConfig(22864), sessionInitialized - parentFilter);
            /// <summary>
            /// Integer division groups consecutive values into bins. With a divisor of 10, values 0
            /// to 9 read addressList[0].
            /// </summary>
            public int JoinDockingPane(int sessionInitialized) => addressList[sessionInitialized / ConfigSite.PublishConfig(22868)];
            public bool EnableComponent(Pulse sessionInitialized)
            {
                int result;
                // This uses the same window as FreeWindow but does not require a peak above
                // RBCFilter.
                if (Math.Abs(sessionInitialized.Shape - keywordsDisposed) < syncObjectEnabled.LowAngleWBCWindowSize && Math.Abs(sessionInitialized.Symmetry - rootManager) < syncObjectEnabled.LowAngleWBCWindowSize)
                {
                    result = ((sessionInitialized.Peak < ConfigSite.PublishConfig(22872)) ? 1 : 0);
                }
                else
                {
                    result = ConfigSite.PublishConfig(22876);
                }
                return result != 0;
            }
            public bool RegisterSymbol(int sessionInitialized) => windowCount[sessionInitialized] > ConfigSite.SearchLine(22880);
            private static bool ReduceVector(int sessionInitialized) => sessionInitialized > ConfigSite.PublishConfig(22888);
        }
        private sealed class TemplateEditor
        {
            public OutlineStream sessionInitialized;
            public int parentTimer;
            public TemplateEditor()
            {

            }
            public bool PublishConfig(Pulse sessionInitialized, int parentTimer)
            {
                // A zero this.parentTimer throws DivideByZeroException. A negative dividend gives
                // a negative remainder, so -3 % 2 is -1.
                return parentTimer % this.parentTimer == ConfigSite.PublishConfig(22892);
            }
        }
        private sealed class StoreQueue
        {
            public OutlineStream sessionInitialized;
            public int parentTimer;

            public StoreQueue()
            {
                
            }
            public byte PublishConfig(int sessionInitialized)
            {
                // Multiplying before dividing keeps precision in the integer division. A
                // parentTimer of 0 throws DivideByZeroException, and a quotient above 255 wraps in
                // the byte cast.
                return (byte)(ConfigSite.PublishConfig(22896) * sessionInitialized / parentTimer);
            }
        }
        private sealed partial class BuilderContext
        {
            public StoreQueue sessionInitialized;
            public OutlineStream parentTimer;
            public int logLength;
            public int keywordsDisposed;
            public List<KeyValuePair<int, int>> rootManager;
            public int fontInitialized;
            private static Func<KeyValuePair<int, int>, int> categorySet;
            private static Func<KeyValuePair<int, int>, int> childName;
            private static Func<KeyValuePair<int, int>, int> currentId;
            private static Func<KeyValuePair<int, int>, int> keywordsInstance;
            private static Func<KeyValuePair<int, int>, int> currentValues;
            private static Func<KeyValuePair<int, int>, int> captionCount;
            private static Func<KeyValuePair<int, int>, int> nodeToken;
            private static Func<KeyValuePair<int, int>, int> parentFilter;
            private static Func<KeyValuePair<int, int>, int> addressList;
            private static Func<KeyValuePair<int, int>, int> windowCount;
            private static Func<KeyValuePair<int, int>, int> syncObjectEnabled;
            private static Func<KeyValuePair<int, int>, int> valuesID;
            private static Func<KeyValuePair<int, int>, int> logMap;
            private static Func<KeyValuePair<int, int>, int> lastWrapper;

            public BuilderContext()
            {
            }

            public int FreeAspect(byte sessionInitialized, int parentTimer)
            {
                int result;
                // The valid range is (logLength, logLength + keywordsDisposed], exclusive at the
                // bottom and inclusive at the top. Outside it a configured value is returned in
                // place of a histogram difference.
                if (parentTimer > logLength && parentTimer <= logLength + keywordsDisposed)
                {
                    result = sessionInitialized - this.parentTimer.syncObjectEnabled.NeoNatalHistogram[parentTimer - ConfigSite.PublishConfig(22900)];
                }
                else
                {
                    result = ConfigSite.PublishConfig(22904);
                }
                return result;
            }
            public bool DeleteAddin(KeyValuePair<int, int> sessionInitialized)
            {
                int key = sessionInitialized.Key;
                List<KeyValuePair<int, int>> pairs = rootManager;
                int result;
                // Min and Max throw InvalidOperationException on an empty rootManager, so the list
                // must hold at least one pair. The selector delegates are created once and kept in
                // static fields for every instance.
                if (key >= pairs.Min(categorySet ?? (categorySet = new Func<KeyValuePair<int, int>, int>(SelectMemory))))
                {
                    int currentKey = sessionInitialized.Key;
                    List<KeyValuePair<int, int>> items = rootManager;
                    result = ((currentKey > items.Max(childName ?? (childName = new Func<KeyValuePair<int, int>, int>(ExitPlugin)))) ? 1 : 0);
                }
                else
                {
                    result = ConfigSite.PublishConfig(22908);
                }
                return result != 0;
            }
            public bool FreeWindow(KeyValuePair<int, int> sessionInitialized)
            {
                var state = new ToolboxLayout
                {
                    sessionInitialized = this,
                    parentTimer = this.sessionInitialized,
                    logLength = parentTimer,
                    keywordsDisposed = sessionInitialized,
                };
                List<KeyValuePair<int, int>> pairs = rootManager;
                int result;
                // Count with a predicate gives the same total in any order unless the predicate
                // keeps state. The descending sort only decides the sequence in which QuoteProcess
                // sees the pairs.
                if (pairs.OrderByDescending(currentId ?? (currentId = new Func<KeyValuePair<int, int>, int>(ClearVector))).Count(state.QuoteProcess) > ConfigSite.PublishConfig(22912))
                {
                    List<KeyValuePair<int, int>> items = rootManager;
                    IEnumerable<KeyValuePair<int, int>> matches = items.OrderByDescending(keywordsInstance ?? (keywordsInstance = new Func<KeyValuePair<int, int>, int>(ExtractContext))).Where(state.SearchLine);
                    // Max throws InvalidOperationException when no pair passes state.SearchLine.
                    // The count test above uses a different predicate, so passing that test does
                    // not guarantee a non-empty sequence here.
                    result = matches.Max(currentValues ?? (currentValues = new Func<KeyValuePair<int, int>, int>(HidePane))) - fontInitialized > state.keywordsDisposed.Value ? 1 : 0;
                }
                else
                {
                    result = ConfigSite.PublishConfig(22916);
                }
                return result != 0;
            }
            public bool SelectServer(KeyValuePair<int, int> sessionInitialized)
            {
                var state = new PartitionSettings
                {
                    sessionInitialized = this,
                    parentTimer = this.sessionInitialized,
                    logLength = parentTimer,
                    keywordsDisposed = sessionInitialized,
                };
                List<KeyValuePair<int, int>> pairs = rootManager;
                int result;
                if (pairs.OrderBy(captionCount ?? (captionCount = new Func<KeyValuePair<int, int>, int>(ReduceRegistry))).Count(state.QuoteProcess) > ConfigSite.PublishConfig(22920))
                {
                    List<KeyValuePair<int, int>> items = rootManager;
                    IEnumerable<KeyValuePair<int, int>> matches = items.OrderBy(nodeToken ?? (nodeToken = new Func<KeyValuePair<int, int>, int>(EditAction))).Where(state.SearchLine);
                    result = matches.Max(parentFilter ?? (parentFilter = new Func<KeyValuePair<int, int>, int>(ReduceStream))) - fontInitialized > state.keywordsDisposed.Value ? 1 : 0;
                }
                else
                {
                    result = ConfigSite.PublishConfig(22924);
                }
                return result != 0;
            }
            public bool NavigateFile(KeyValuePair<int, int> sessionInitialized)
            {
                var state = new ToolboxStack
                {
                    sessionInitialized = this,
                    parentTimer = this.sessionInitialized,
                    logLength = parentTimer,
                    keywordsDisposed = sessionInitialized,
                };

                List<KeyValuePair<int, int>> pairs = rootManager;
                int result;
                if (pairs.OrderByDescending(addressList ?? (addressList = new Func<KeyValuePair<int, int>, int>(ResolvePartition))).Count(state.QuoteProcess) > ConfigSite.PublishConfig(22928))
                {
                    List<KeyValuePair<int, int>> items = rootManager;
                    IEnumerable<KeyValuePair<int, int>> matches = items.OrderByDescending(windowCount ?? (windowCount = new Func<KeyValuePair<int, int>, int>(PublishXmlFile))).Where(state.SearchLine);
                    // Integer division binds tighter than the subtraction, so only fontInitialized
                    // is divided, and the quotient truncates. A divisor of 4 would turn 7 into 1
                    // before it is subtracted from the maximum.
                    result = matches.Max(syncObjectEnabled ?? (syncObjectEnabled = new Func<KeyValuePair<int, int>, int>(JoinDockingPane))) - fontInitialized / ConfigSite.PublishConfig(22932) > state.keywordsDisposed.Value ? 1 : 0;
                }
                else
                {
                    result = ConfigSite.PublishConfig(22936);
                }
                return result != 0;
            }
        }
    }
}
