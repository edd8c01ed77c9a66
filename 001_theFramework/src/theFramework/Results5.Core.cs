using System;
using System.Collections.Generic;
using System.Linq;

namespace theFramework
{
    /// <summary>
    /// The part of Results5 that joins the others: the constructors, the analysis core, the
    /// configuration copied from a profile's ConfigurationAttribute, and the result properties.
    /// </summary>
    public partial class Results5
    {
        #region constructors
        public Results5()
        {
            Flags = new Dictionary<char, int>();
            Channel0 = new Populations5();
            Channel1 = new Populations5();
            Channel2 = new Populations5();
            Channel3 = new Populations5();
        }

        /// <summary>
        /// The analysis reports its progress to log.
        /// </summary>
        public Results5(LogEventHandler5 log)
            : this()
        {
            captionCount = log;
        }
        #endregion

        #region configuration
        /// <summary>
        /// The calibration of the analysis, stored by Analyze(RawFile, CalibrationData5, int, bool).
        /// </summary>
        private CalibrationData5 parentFilter;

        public LimitTypes Profile { get { return profile; } set { profile = value; } }
        public Disable Disables { get { return uriDisposed; } set { uriDisposed = value; } }
        public int DiffStartSlice { get; set; }
        public int DiffEndSlice { get; set; }
        public int RBCFilter { get; set; }
        public int LowAngleWBCWindowSize { get; set; }
        public int LowAngleSpotSize { get; set; }
        public int ___BASELINE { get; set; }
        public int ___TresholdLowRbc { get; set; }
        public int _LX { get; set; }
        public int _LY { get; set; }
        public int _BX { get; set; }
        public int _BY { get; set; }
        public int _EX { get; set; }
        public int _EY { get; set; }
        public int _LM { get; set; }
        public int _MN { get; set; }
        public int _NE { get; set; }
        public int _NET { get; set; }
        public int _NEY { get; set; }
        public int __AX { get; set; }
        public int __AXV { get; set; }
        public int __AY { get; set; }
        public int __AYV { get; set; }
        public int __LX { get; set; }
        public int __LXV { get; set; }
        public int __LY { get; set; }
        public int __LYV { get; set; }
        public int __MX { get; set; }
        public int __MXV { get; set; }
        public int __MY { get; set; }
        public int __MYV { get; set; }
        public int __NX { get; set; }
        public int __NXV { get; set; }
        public int __NY { get; set; }
        public int __NYV { get; set; }
        public int __EX { get; set; }
        public int __EXV { get; set; }
        public int __EY { get; set; }
        public int __EYV { get; set; }
        public int __RX { get; set; }
        public int __RXV { get; set; }
        public int __RY { get; set; }
        public int __RYV { get; set; }
        public int __UX { get; set; }
        public int __UXV { get; set; }
        public int __UY { get; set; }
        public int __UYV { get; set; }

        /// <summary>
        /// Takes the settings of a profile (a LimitTypes member's ConfigurationAttribute). The
        /// thresholds of the pulse filter are shared by all results, as the filter is static.
        /// </summary>
        public void LoadConfig(ConfigurationAttribute configuration)
        {
            Disables = (Disable)configuration.Disables;
            DiffStartSlice = configuration.DiffStartSlice;
            DiffEndSlice = configuration.DiffEndSlice;
            RBCFilter = configuration.RBCFilter;
            LowAngleWBCWindowSize = configuration.LowAngleWBCWindowSize;
            LowAngleSpotSize = configuration.LowAngleSpotSize;
            ___BASELINE = configuration.___BASELINE;
            ___TresholdLowRbc = configuration.___TresholdLowRbc;
            _LX = configuration._LX;
            _LY = configuration._LY;
            _BX = configuration._BX;
            _BY = configuration._BY;
            _EX = configuration._EX;
            _EY = configuration._EY;
            _LM = configuration._LM;
            _MN = configuration._MN;
            _NE = configuration._NE;
            _NET = configuration._NET;
            _NEY = configuration._NEY;
            __AX = configuration.__AX;
            __AXV = configuration.__AXV;
            __AY = configuration.__AY;
            __AYV = configuration.__AYV;
            __LX = configuration.__LX;
            __LXV = configuration.__LXV;
            __LY = configuration.__LY;
            __LYV = configuration.__LYV;
            __MX = configuration.__MX;
            __MXV = configuration.__MXV;
            __MY = configuration.__MY;
            __MYV = configuration.__MYV;
            __NX = configuration.__NX;
            __NXV = configuration.__NXV;
            __NY = configuration.__NY;
            __NYV = configuration.__NYV;
            __EX = configuration.__EX;
            __EXV = configuration.__EXV;
            __EY = configuration.__EY;
            __EYV = configuration.__EYV;
            __RX = configuration.__RX;
            __RXV = configuration.__RXV;
            __RY = configuration.__RY;
            __RYV = configuration.__RYV;
            __UX = configuration.__UX;
            __UXV = configuration.__UXV;
            __UY = configuration.__UY;
            __UYV = configuration.__UYV;
            ImproperDC_LA_RefBase = configuration.ImproperDC_LA_Ref;
            ImproperDC_HA_RefBase = configuration.ImproperDC_HA_Ref;
            RbcStartSlice = configuration.RBCStartSlice;
            RbcEndSlice = configuration.RBCEndSlice;
            ShapeTresholdHigh = configuration.___TresholdHigh;
            ShapeTresholdLowRbc = configuration.___TresholdLowRbc;
            ShapeTresholdLowPlt = configuration.___TresholdLowPlt;
            SymmetryTresholdLPlt = configuration.___TresholdLPlt;
            SymmetryTresholdRPlt = configuration.___TresholdRPlt;
            VirtualAreaLimit = configuration.___VirtualAreaLimit;
        }
        #endregion

        #region results
        /// <summary>
        /// The time of the measurement.
        /// </summary>
        public DateTime __Time { get; set; }
        public double RBC { get; set; }
        public double WBC { get; set; }
        public double PLT { get; set; }
        public double HGB { get; set; }
        public double MCV { get; set; }
        public double MPV { get; set; }
        public double RSD { get; set; }
        public double RCV { get; set; }
        public double PSD { get; set; }
        public double PCV { get; set; }
        public double HCT { get; set; }
        public double PCT { get; set; }
        public double PLCR { get; set; }
        public double PLCC { get; set; }
        public double MCH { get; set; }
        public double MCHC { get; set; }
        public double _LYM { get; set; }
        public double _NEU { get; set; }
        public double _MON { get; set; }
        public double _EOS { get; set; }
        public double _BAS { get; set; }
        public double _IG { get; set; }
        public double _3MID { get; set; }
        public double _3GRA { get; set; }
        public byte[] SCATTER { get; set; }
        public byte[] HWBC { get; set; }
        public byte[] SCATTER_PLT { get; set; }
        public byte[] SCATTERLAYERS { get; set; }
        public byte[] HRBC { get; set; }
        public byte[] HPLT { get; set; }
        public byte[] SPLT { get; set; }
        /// <summary>
        /// The peak limits between platelets and red cells (RM1) and above the red cells (RM0).
        /// </summary>
        public int RM0 { get; set; }
        public int RM1 { get; set; }
        /// <summary>
        /// The mean DC levels of the low- and high-angle WBC channels; negative when not measured.
        /// </summary>
        public int lowAngleDCLevelMean = -1;
        public int highAngleDCLevelMean = -1;
        #endregion

        #region analysis
        /// <summary>
        /// Analyzes one measurement. Each particle of the red-cell/platelet channel is packed into
        /// one pulse (PacketToPulse); the pulses the pulse filter (OrderServer) accepts come first
        /// and make the channel's nice population, the others its ugly one.
        /// </summary>
        public void Analyze(RawFile data, int LevelOfConcern, bool need3Part)
        {
            this.data = data;
            __Time = data.Time;
            Flags.Clear();

            int[] pulses = data.Channel0.Select(particle => PacketToPulse(particle.ToBinary(), 0)).ToArray();
            int split = PartitionPulses(pulses, 0, pulses.Length, OrderServer);
            Channel0.All = FormatContext(pulses, 0, pulses.Length);
            Channel0.Nice = FormatContext(pulses, 0, split);
            Channel0.Ugly = FormatContext(pulses, split, pulses.Length);
            DeployDockingPane(LogEventArgs5.LogTypes.Information, "Pulses: " + pulses.Length + ", accepted: " + split);
        }

        /// <summary>
        /// Reorders values[start..end) in place so that those that pass come first, and gives the
        /// index after them.
        /// </summary>
        public static int PartitionPulses(int[] values, int start, int end, Func<int, bool> passes)
        {
            return PartitionPulsesByIndex(values, start, end, i => passes(values[i]));
        }

        /// <summary>
        /// As PartitionPulses, with the test given the position that the value had before the
        /// reordering (a packet's index).
        /// </summary>
        public static int PartitionPulsesByIndex(int[] values, int start, int end, Func<int, bool> passes)
        {
            // A value is tested before anything is moved onto its position, so i is its original
            // position.
            int split = start;
            for (int i = start; i < end; i++)
            {
                if (passes(i))
                {
                    int value = values[i];
                    values[i] = values[split];
                    values[split] = value;
                    split++;
                }
            }
            return split;
        }
        #endregion


        #region BuilderContext's selectors and pair tests
        /// <summary>
        /// The selectors of BuilderContext's pair queries, which BuilderContext.ClearActivity
        /// writes out: orderings and minimums run on the key, the maximums of FreeWindow,
        /// SelectServer and NavigateFile on the value.
        /// </summary>
        private sealed partial class BuilderContext
        {
            private static int SelectMemory(KeyValuePair<int, int> pair) { return pair.Key; }
            private static int ExitPlugin(KeyValuePair<int, int> pair) { return pair.Key; }
            private static int ClearVector(KeyValuePair<int, int> pair) { return pair.Key; }
            private static int ExtractContext(KeyValuePair<int, int> pair) { return pair.Key; }
            private static int ReduceRegistry(KeyValuePair<int, int> pair) { return pair.Key; }
            private static int EditAction(KeyValuePair<int, int> pair) { return pair.Key; }
            private static int ResolvePartition(KeyValuePair<int, int> pair) { return pair.Key; }
            private static int PublishXmlFile(KeyValuePair<int, int> pair) { return pair.Key; }
            private static int HidePane(KeyValuePair<int, int> pair) { return pair.Value; }
            private static int ReduceStream(KeyValuePair<int, int> pair) { return pair.Value; }
            private static int JoinDockingPane(KeyValuePair<int, int> pair) { return pair.Value; }
        }

        /// <summary>
        /// The state of FreeWindow's test of the pair keywordsDisposed. As in ClearActivity, both
        /// QuoteProcess (counted) and SearchLine (kept) take the pairs on the side the ordering
        /// starts from: here, descending, those with a smaller key.
        /// </summary>
        private class ToolboxLayout
        {
            public BuilderContext sessionInitialized;
            public StoreQueue parentTimer;
            public OutlineStream logLength;
            public KeyValuePair<int, int> keywordsDisposed;

            public virtual bool QuoteProcess(KeyValuePair<int, int> pair) { return pair.Key < keywordsDisposed.Key; }
            public bool SearchLine(KeyValuePair<int, int> pair) { return QuoteProcess(pair); }
        }

        /// <summary>
        /// NavigateFile's test, ordered as FreeWindow's.
        /// </summary>
        private sealed class ToolboxStack : ToolboxLayout
        {
        }

        /// <summary>
        /// SelectServer's test, ordered ascending: the pairs with a larger key.
        /// </summary>
        private sealed class PartitionSettings : ToolboxLayout
        {
            public override bool QuoteProcess(KeyValuePair<int, int> pair) { return pair.Key > keywordsDisposed.Key; }
        }
        #endregion
    }
}
