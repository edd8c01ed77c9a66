using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace theFramework
{
    public partial class Results5
    {
        [Browsable(false)] [Category("Histograms")] public int[] WBC_LA_HIST { get { return syncObjectSet; } set { syncObjectSet = value; } }
        [Browsable(false)] [Category("Histograms")] public int[] WBC_HA_HIST { get { return userDataLength; } set { userDataLength = value; } }
        [Browsable(false)] [Category("Histograms")] public int[] WBC_LA_NHIST { get { return categoryDisposed; } set { categoryDisposed = value; } }
        [Browsable(false)] [Category("Histograms")] public int[] WBC_HA_NHIST { get { return handlerToken; } set { handlerToken = value; } }
        [Browsable(false)] [Category("Histograms")] public int[] RBC_NICE_HIST { get { return userDataEnabled; } set { userDataEnabled = value; } }
        [Browsable(false)]
        public int[] NeuXs { get { return cancelInstance; } set { cancelInstance = value; } }
        [Browsable(false)]
        public int[] NeuYs { get { return propStoreSet; } set { propStoreSet = value; } }
        [Browsable(false)] public byte[] PltClumpHistogram { get { return keywordsAvailable; } set { keywordsAvailable = value; } }
        [Browsable(false)] public byte[] NeoNatalHistogram { get { return firstValues; } set { firstValues = value; } }

        [Browsable(false)]
        public Dictionary<char, int> Flags
        {
            get
            {
                return variablePosition;
            }

            set
            {
                variablePosition = value;
            }
        }

        /// <summary>
        /// Builds the flag text from Flags in a fixed order, keeping only the entries that pass the
        /// filter, so the same flag set always gives the same string.
        /// </summary>
        public string Flag
        {
            get
            {
                return string.Concat(
                    Flags
                        .OrderBy(RegisterAssistant)
                        .Where(CheckConfig)
                        .Select(UpdateSolution));
            }
        }

        public int[] HGBSlots { get { return outputInstance; } set { outputInstance = value; } }
        public int[] PressureDetails { get { return captionPosition; } set { captionPosition = value; } }
        public double[] HGBDetails { get { return nameCollection; } set { nameCollection = value; } }

        public byte[] ins { get { return lockPosition; } set { lockPosition = value; } }
        public byte[] outs { get { return pathHeader; } set { pathHeader = value; } }

        public double DCLevel0mediancompensation
        {
            get
            {
                return variableAvailable;
            }

            set
            {
                variableAvailable = value;
            }
        }

        public System.Drawing.Point EosCenter
        {
            get
            {
                return userDataInitialized;
            }

            set
            {
                userDataInitialized = value;
            }
        }

        public System.Drawing.Point NeuCenter
        {
            get
            {
                return nextOutput;
            }

            set
            {
                nextOutput = value;
            }
        }

        public System.Drawing.Point NeuCenterPre
        {
            get
            {
                return parentQuery;
            }

            set
            {
                parentQuery = value;
            }
        }

        public double NeuAngle
        {
            get
            {
                return dataAvailable;
            }

            set
            {
                dataAvailable = value;
            }
        }

        public double RBCHistoCount
        {
            get
            {
                return nextCategory;
            }

            set
            {
                nextCategory = value;
            }
        }

        public System.Drawing.Rectangle IG_Rect
        {
            get
            {
                return nodeLength;
            }

            set
            {
                nodeLength = value;
            }
        }

        public System.Drawing.Rectangle PC_Rect
        {
            get
            {
                return reasonPosition;
            }

            set
            {
                reasonPosition = value;
            }
        }

        public double IG_Count
        {
            get
            {
                return generator;
            }

            set
            {
                generator = value;
            }
        }

        public double PC_RectCount
        {
            get
            {
                return sessionID;
            }

            set
            {
                sessionID = value;
            }
        }

        public double RBCNoiseCount
        {
            get
            {
                return idEnabled;
            }

            set
            {
                idEnabled = value;
            }
        }

        public int RBCNoise_Absolute
        {
            get
            {
                return activeValues;
            }

            set
            {
                activeValues = value;
            }
        }

        public int RBCNoise_Relative
        {
            get
            {
                return lockAvailable;
            }

            set
            {
                lockAvailable = value;
            }
        }

        public int RBCNoise_Ugly
        {
            get
            {
                return namePosition;
            }

            set
            {
                namePosition = value;
            }
        }

        public double LymHighAngleCV
        {
            get
            {
                return valuesAvailable;
            }

            set
            {
                valuesAvailable = value;
            }
        }

        public double LymLowAngleCV
        {
            get
            {
                return userDataCache;
            }

            set
            {
                userDataCache = value;
            }
        }

        public double PLT_Clump_Ratio
        {
            get
            {
                return versionSet;
            }

            set
            {
                versionSet = value;
            }
        }

        public double LymHighAngleMean
        {
            get
            {
                return lockLength;
            }

            set
            {
                lockLength = value;
            }
        }

        public double LymLowAngleMean
        {
            get
            {
                return idSet;
            }

            set
            {
                idSet = value;
            }
        }

        public int PltClumpStart
        {
            get
            {
                return currentFilter;
            }

            set
            {
                currentFilter = value;
            }
        }

        public int SumOfMon
        {
            get
            {
                return currentUrl;
            }

            set
            {
                currentUrl = value;
            }
        }

        public double ValleyRatio
        {
            get
            {
                return urlSet;
            }

            set
            {
                urlSet = value;
            }
        }

        public double RbcSlope
        {
            get
            {
                return childUri;
            }

            set
            {
                childUri = value;
            }
        }

        public double RbcCV
        {
            get
            {
                return addressCount;
            }

            set
            {
                addressCount = value;
            }
        }

        public int RbcGain
        {
            get
            {
                return lastContainer;
            }

            set
            {
                lastContainer = value;
            }
        }

        public double HGBWhaleArrival
        {
            get
            {
                return outputHeader;
            }

            set
            {
                outputHeader = value;
            }
        }

        public double RBCUglyRatio
        {
            get
            {
                return managerInstance;
            }

            set
            {
                managerInstance = value;
            }
        }

        /// <summary>
        /// The thresholds and slice limits are static. They are shared by every Results5 instance,
        /// and changing one affects all analyses that follow.
        /// </summary>
        public static int ShapeTresholdHigh
        {
            get
            {
                return previousLock;
            }

            set
            {
                previousLock = value;
            }
        }

        public static int ShapeTresholdLowRbc
        {
            get
            {
                return childAddress;
            }

            set
            {
                childAddress = value;
            }
        }

        public static int ShapeTresholdLowPlt
        {
            get
            {
                return handlerCount;
            }

            set
            {
                handlerCount = value;
            }
        }

        public static int SymmetryTresholdLPlt
        {
            get
            {
                return names;
            }

            set
            {
                names = value;
            }
        }

        public static int SymmetryTresholdRPlt
        {
            get
            {
                return fontHandle;
            }

            set
            {
                fontHandle = value;
            }
        }

        public static int RBCUglyLimit
        {
            get
            {
                return lockID;
            }

            set
            {
                lockID = value;
            }
        }

        public static int RBCIsChannel0_1_Treshold
        {
            get
            {
                return lockInitialized;
            }

            set
            {
                lockInitialized = value;
            }
        }

        public static int VirtualAreaLimit
        {
            get
            {
                return filterCache;
            }

            set
            {
                filterCache = value;
            }
        }

        public static int RbcStartSlice
        {
            get
            {
                return dataInitialized;
            }

            set
            {
                dataInitialized = value;
            }
        }

        public static int RbcEndSlice
        {
            get
            {
                return managerCache;
            }

            set
            {
                managerCache = value;
            }
        }

        public double Mu_HGB
        {
            get
            {
                return lastSession;
            }

            set
            {
                lastSession = value;
            }
        }

        public double Sigma_HGB
        {
            get
            {
                return childLine;
            }

            set
            {
                childLine = value;
            }
        }

        public double Mu_WBC
        {
            get
            {
                return uriMap;
            }

            set
            {
                uriMap = value;
            }
        }

        public double Sigma_WBC
        {
            get
            {
                return propStoreAvailable;
            }

            set
            {
                propStoreAvailable = value;
            }
        }

        public double[] WBCDetails { get { return sessionCache; } set { sessionCache = value; } }
        public double[] RBCProbeVs { get { return parentData; } set { parentData = value; } }

        public double NLR
        {
            get
            {
                return activeManager;
            }
            set
            {
                activeManager = value;
            }
        }

        /// <summary>
        /// Raises the log event when a handler is attached. The return value only tells whether a
        /// handler was there to receive the message.
        /// </summary>
        private bool DeployDockingPane(
            LogEventArgs5.LogTypes logType,
            string message)
        {
            if ((object)captionCount !=
                (object)Athene.ConditionCollection.sessionInitialized)
            {
                captionCount(
                    this,
                    new LogEventArgs5(
                        logType,
                        message));
                return Athene.ConfigSite.PublishConfig(6888) != 0;
            }
            else
            {
                return Athene.ConfigSite.PublishConfig(6892) != 0;
            }
        }

        /// <summary>
        /// Calculates and analyzes the raw data contained in the RawFile instance given.
        /// </summary>
        public void Analyze(
            RawFile data,
            CalibrationData5 calibrationData,
            int LevelOfConcern)
        {
            try
            {
                Analyze(data, calibrationData, LevelOfConcern, Athene.ConfigSite.PublishConfig(6896) != 0);
            }
            catch (Exception)
            {
                Flags[(char)Athene.ConfigSite.PublishConfig(6900)] = Athene.ConfigSite.PublishConfig(6904);
                // Every cell count, index and differential is set to the same invalid marker so no
                // partial result from the failed run survives.
                RBC = WBC = PLT = HGB = MCV = MPV = RSD = RCV = PSD = PCV = HCT = PCT = PLCR = PLCC = MCH = MCHC = _LYM = _NEU = _MON = _EOS = _BAS = _IG = _3MID = _3GRA = Athene.ConfigSite.SearchLine(6908);
                // Histograms and scattergrams are replaced with fresh arrays, dropping any data
                // half-written before the failure.
                SCATTER = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(6916));
                HWBC = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(6920));
                SCATTER_PLT = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(6924));
                SCATTERLAYERS = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(6928));
                PltClumpHistogram = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(6932));
                NeoNatalHistogram = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(6936));
            }
        }

        /// <summary>
        /// Calculates and analyzes the raw data contained in the RawFile instance given.
        /// </summary>
        public void Analyze(
            RawFile data,
            CalibrationData5 calibrationData,
            int LevelOfConcern,
            bool need3Part)
        {
            // The calibration is stored on the instance before analysis starts, because the
            // analysis below reads it from there rather than taking it as a parameter.
            parentFilter = calibrationData;
            Analyze(
                data,
                LevelOfConcern,
                need3Part);
        }

        /// <summary>
        /// Builds a population from values[start] up to values[end] exclusive, taking one value per
        /// step. If start &gt;= end the result is an empty population.
        /// </summary>
        private Population5 FormatContext(
            int[] values,
            int start,
            int end)
        {
            var pulses = new List<Pulse>();
            while (start < end)
            {
                Pulse pulse = new Pulse(values[start]);
                pulses.Add(pulse);
                start += Athene.ConfigSite.PublishConfig(6940);
            }

            return new Population5((IEnumerable<Pulse>)pulses);
        }

        /// <summary>
        /// Decides whether a packed pulse counts for the red-cell/platelet result. Events arriving
        /// outside the RbcStartSlice..RbcEndSlice window are rejected first. Then the peak size
        /// decides the rest: peaks below RBCIsChannel0_1_Treshold are tallied in addressList, large
        /// ones are judged by shape against ShapeTresholdLowRbc, and the remaining small ones must
        /// pass both the symmetry window and the shape band.
        /// </summary>
        private static bool OrderServer(
            int pulse)
        {
            if ((byte)(Arrival(pulse) < RbcStartSlice
                    ? Athene.ConfigSite.PublishConfig(6948)
                    : (Arrival(pulse) > RbcEndSlice ? 1 : 0) ==
                      Athene.ConfigSite.PublishConfig(6944) ? 1 : 0) == 0)
            {
                return Athene.ConfigSite.PublishConfig(6952) != 0;
            }

            if ((Peak(pulse) > Athene.ConfigSite.PublishConfig(6956) ? 1 : 0) !=
                Athene.ConfigSite.PublishConfig(6960))
            {
                return Athene.ConfigSite.PublishConfig(6964) != 0;
            }

            // The tally grows as a side effect, so calling this twice for the same pulse counts it
            // twice.
            if ((Peak(pulse) < RBCIsChannel0_1_Treshold ? 1 : 0) !=
                Athene.ConfigSite.PublishConfig(6968))
            {
                addressList += Athene.ConfigSite.PublishConfig(6972);
                return Athene.ConfigSite.PublishConfig(6976) != 0;
            }

            if ((Peak(pulse) > Athene.ConfigSite.PublishConfig(6980) ? 1 : 0) !=
                Athene.ConfigSite.PublishConfig(6984))
            {
                return Shape(pulse) >
                    ShapeTresholdLowRbc;
            }

            if ((byte)(Symmetry(pulse) < SymmetryTresholdLPlt
                    ? Athene.ConfigSite.PublishConfig(6992)
                    : (Symmetry(pulse) > SymmetryTresholdRPlt ? 1 : 0) ==
                      Athene.ConfigSite.PublishConfig(6988) ? 1 : 0) == 0)
            {
                return Athene.ConfigSite.PublishConfig(6996) != 0;
            }

            // A platelet-sized pulse passes only if its shape lies strictly above
            // ShapeTresholdLowPlt and strictly below ShapeTresholdHigh.
            return (Shape(pulse) <= ShapeTresholdLowPlt
                       ? Athene.ConfigSite.PublishConfig(7000)
                       : Shape(pulse) < ShapeTresholdHigh ? 1 : 0) != 0;
        }

        /// <summary>
        /// Peak, Shape, Symmetry and Arrival each read a bit field of the packed value made by
        /// PacketToPulse. Their shifts and masks must stay in step with the packing there.
        /// </summary>
        public static int Peak(int pulse)
        {
            return pulse & Athene.ConfigSite.PublishConfig(7004);
        }

        /// <summary>
        /// Shape is stored as an offset, so it is recovered by subtracting from the same base used
        /// when packing.
        /// </summary>
        public static int Shape(int pulse)
        {
            return (Athene.ConfigSite.PublishConfig(7008) - (pulse >> Athene.ConfigSite.PublishConfig(7012))) & Athene.ConfigSite.PublishConfig(7016);
        }

        public static int Symmetry(int pulse)
        {
            return (pulse >> Athene.ConfigSite.PublishConfig(7020)) & Athene.ConfigSite.PublishConfig(7024);
        }

        public static int Arrival(int pulse)
        {
            return (pulse >> Athene.ConfigSite.PublishConfig(7028)) & Athene.ConfigSite.PublishConfig(7032);
        }

        /// <summary>
        /// Packs one detector packet starting at index i into a single int that holds peak, shape,
        /// symmetry and arrival fields. packets must have enough bytes after i for every offset
        /// read here, or the indexer throws.
        /// </summary>
        public static int PacketToPulse(byte[] packets, int i)
        {
            int numerator = packets[i + Athene.ConfigSite.PublishConfig(7036)] +
                            (packets[i + Athene.ConfigSite.PublishConfig(7040)] << Athene.ConfigSite.PublishConfig(7044));
            int denominator = packets[i + Athene.ConfigSite.PublishConfig(7048)] +
                              (packets[i + Athene.ConfigSite.PublishConfig(7052)] << Athene.ConfigSite.PublishConfig(7056));
            // A denominator below VirtualAreaLimit is replaced with a fixed value. This keeps the
            // divisions below off zero and stops tiny areas from blowing up the ratios.
            if ((denominator < VirtualAreaLimit ? 1 : 0) !=
                Athene.ConfigSite.PublishConfig(7060))
            {
                denominator = Athene.ConfigSite.PublishConfig(7064);
            }

            int c = (packets[i + Athene.ConfigSite.PublishConfig(7068)] +
                     packets[i + Athene.ConfigSite.PublishConfig(7072)] *
                     Athene.ConfigSite.PublishConfig(7076)) &
                    Athene.ConfigSite.PublishConfig(7080);
            // When the symmetry reading is at its sentinel value, the denominator is used instead,
            // which makes the ratio come out balanced.
            if ((c == Athene.ConfigSite.PublishConfig(7084) ? 1 : 0) !=
                Athene.ConfigSite.PublishConfig(7088))
            {
                c = denominator;
            }

            // The shape ratio is clamped to a fixed range so it fits its bit field and cannot
            // spill into the neighbouring fields when shifted.
            int shapeExternal =
                    Math.Min(
                        Athene.ConfigSite.PublishConfig(7092),
                        Math.Max(
                            Athene.ConfigSite.PublishConfig(7096),
                            Athene.ConfigSite.PublishConfig(7100) -
                            (numerator << Athene.ConfigSite.PublishConfig(7104)) /
                            denominator));

            // Symmetry is capped at the top for the same reason. No lower clamp is needed because
            // both operands are non-negative.
            int symmetryExternal =
                    Math.Min(
                        Athene.ConfigSite.PublishConfig(7108),
                        Athene.ConfigSite.PublishConfig(7112) * c / denominator);

            int peakTopsExternal =
                    (numerator /
                     Athene.ConfigSite.PublishConfig(7116)) &
                    Athene.ConfigSite.PublishConfig(7120);

            return
                peakTopsExternal +
                (shapeExternal << Athene.ConfigSite.PublishConfig(7124)) +
                (symmetryExternal << Athene.ConfigSite.PublishConfig(7128)) +
                (packets[i + Athene.ConfigSite.PublishConfig(7132)] << Athene.ConfigSite.PublishConfig(7136));
        }

        /// <summary>
        /// True when the given disable bit is set, or not set, in Disables, depending on the
        /// configured comparison value.
        /// </summary>
        private bool SelectContext(Results5.Disable disable)
        {
            return (Extensions.HasFlag(Disables, disable) ? 1 : 0) == Athene.ConfigSite.PublishConfig(7228);
        }

        /// <summary>
        /// Calculates and analyzes the raw data contained in the RawFile instance given.
        /// </summary>
        public void Analyze(
            RawFile data,
            int LevelOfConcern)
        {
            Analyze(
                data,
                LevelOfConcern,
                Athene.ConfigSite.PublishConfig(7232) != 0);
        }

        /// <summary>
        /// Assigns every white-cell event to the kernel population with the highest weight, slice
        /// by slice. It also shifts each event by that kernel's drift so it lines up with the
        /// baseline, and writes it into SCATTER and SCATTERLAYERS. weights has kernelCount + 1
        /// entries: the last one holds the total weight over all kernels. counts and outsideCounts
        /// are indexed by kernel.
        /// </summary>
        private void ClearWindow(
            int[] xs,
            int[] ys,
            int[] sliceBounds,
            int kernelCount,
            ref ResultsInner inner,
            out double[] weights,
            out int[] counts,
            out int[] outsideCounts,
            out Point defaultBinArrangement)
        {
            weights =
                Athene.FormLayout.EnableReference(
                    kernelCount +
                    Athene.ConfigSite.PublishConfig(16916));
            counts =
                Athene.EditorService.EnableReference(
                    kernelCount);
            outsideCounts =
                Athene.EditorService.EnableReference(
                    kernelCount);
            defaultBinArrangement = new Point(
                Athene.ConfigSite.PublishConfig(16920),
                Athene.ConfigSite.PublishConfig(16924));

            for (int slice = Athene.ConfigSite.PublishConfig(16928);
                slice < Athene.ConfigSite.PublishConfig(17196);
                slice += Athene.ConfigSite.PublishConfig(17192))
            {
                int[] dx =
                    Athene.EditorService.EnableReference(
                        kernelCount);
                int[] dy =
                    Athene.EditorService.EnableReference(
                        kernelCount);
                // Drift correction needs the baseline slice and the slices on each side of it.
                // When the baseline is too close to the start, dx and dy stay zero and events are
                // not shifted.
                if ((___BASELINE > Athene.ConfigSite.PublishConfig(16932) ? 1 : 0) !=
                    Athene.ConfigSite.PublishConfig(16936))
                {
                    for (int n = Athene.ConfigSite.PublishConfig(16940);
                        n < kernelCount;
                        n += Athene.ConfigSite.PublishConfig(17048))
                    {
                        int skip;
                        // The correction is used only if every kernel in the three baseline slices
                        // has a spread above the limit in both axes. A collapsed kernel would make
                        // the averaged center meaningless.
                        if (kernels[___BASELINE - Athene.ConfigSite.PublishConfig(16944), n].sx >
                            Athene.ConfigSite.SearchLine(16948) &&
                            kernels[___BASELINE - Athene.ConfigSite.PublishConfig(16956), n].sy >
                            Athene.ConfigSite.SearchLine(16960) &&
                            kernels[___BASELINE, n].sx >
                            Athene.ConfigSite.SearchLine(16968) &&
                            kernels[___BASELINE, n].sy >
                            Athene.ConfigSite.SearchLine(16976) &&
                            kernels[___BASELINE + Athene.ConfigSite.PublishConfig(16984), n].sx >
                            Athene.ConfigSite.SearchLine(16988))
                        {
                            skip = (kernels[___BASELINE + Athene.ConfigSite.PublishConfig(16996), n].sy >
                                    Athene.ConfigSite.SearchLine(17000) ? 1 : 0) ==
                                   Athene.ConfigSite.PublishConfig(17008) ? 1 : 0;
                        }
                        else
                        {
                            skip = Athene.ConfigSite.PublishConfig(17012);
                        }

                        if ((byte)skip == 0)
                        {
                            // The offset is the mean of the kernel center over the three baseline
                            // slices, minus its center in this slice. Adding it to an event moves
                            // the event into the baseline frame.
                            dx[n] = (int)(
                                (kernels[___BASELINE - Athene.ConfigSite.PublishConfig(17016), n].x +
                                 kernels[___BASELINE, n].x +
                                 kernels[___BASELINE + Athene.ConfigSite.PublishConfig(17020), n].x) /
                                Athene.ConfigSite.SearchLine(17024) -
                                kernels[slice, n].x);
                            dy[n] = (int)(
                                (kernels[___BASELINE - Athene.ConfigSite.PublishConfig(17032), n].y +
                                 kernels[___BASELINE, n].y +
                                 kernels[___BASELINE + Athene.ConfigSite.PublishConfig(17036), n].y) /
                                Athene.ConfigSite.SearchLine(17040) -
                                kernels[slice, n].y);
                        }
                    }
                }

                // sliceBounds must hold one more entry than the number of slices. The events of
                // slice s are the range from sliceBounds[s] up to, but not including,
                // sliceBounds[s + 1].
                int start =
                    sliceBounds[slice];
                int end =
                    sliceBounds[slice + Athene.ConfigSite.PublishConfig(17052)];
                // Kernel functions are fetched once per slice so the inner loop does not rebuild
                // them for every event.
                Func<double, double, double>[]
                    kernelFunctions = Athene.AddinContext.EnableReference(
                        kernelCount);
                for (int n = Athene.ConfigSite.PublishConfig(17056); n < kernelCount;
                    n += Athene.ConfigSite.PublishConfig(17060))
                {
                    kernelFunctions[n] =
                        kernels[slice, n]
                            .GetAtFunction();
                }

                for (int p = start;
                    p < end;
                    p += Athene.ConfigSite.PublishConfig(17188))
                {
                    // The strict greater-than means a tie keeps the earlier kernel. An event whose
                    // weights never beat the starting value stays with the starting index.
                    int best = Athene.ConfigSite.PublishConfig(17064);
                    double bestWeight = Athene.ConfigSite.SearchLine(17068);

                    for (int n = Athene.ConfigSite.PublishConfig(17076); n < kernelCount;
                        n += Athene.ConfigSite.PublishConfig(17084))
                    {
                        double weight =
                            kernelFunctions[n](
                                xs[p],
                                ys[p]);
                        if ((weight > bestWeight ? 1 : 0) !=
                            Athene.ConfigSite.PublishConfig(17080))
                        {
                            bestWeight = weight;
                            best = n;
                        }

                        // Weights are added for every kernel, not only the winner.
                        // weights[kernelCount] therefore equals the sum of all the other entries.
                        weights[n] += weight;
                        weights[kernelCount]
                            +=
                            weight;
                    }

                    counts[best] += Athene.ConfigSite.PublishConfig(17088);
                    // Events from slices outside the differential window, counted on the same
                    // scale as slices, are tallied separately per kernel.
                    if ((byte)(slice < this.DiffStartSlice / Athene.ConfigSite.PublishConfig(17092)
                            ? Athene.ConfigSite.PublishConfig(17100)
                            : slice > this.DiffEndSlice / Athene.ConfigSite.PublishConfig(17096) ? 1 : 0) == 0)
                    {
                        outsideCounts[best] += Athene.ConfigSite.PublishConfig(17104);
                    }

                    // Clamping keeps the shifted event inside the scatter grid. Without it, the
                    // row * width + column index below could run past the array or wrap onto
                    // another row.
                    int x =
                        Math.Min(
                            Math.Max(
                                Athene.ConfigSite.PublishConfig(17108),
                                xs[p] +
                                dx[best]),
                            Athene.ConfigSite.PublishConfig(17112));
                    int y =
                        Math.Min(
                            Math.Max(
                                Athene.ConfigSite.PublishConfig(17116),
                                ys[p] +
                                dy[best]),
                            Athene.ConfigSite.PublishConfig(17120));
                    // The cell keeps the kernel index plus an offset, so a value of zero can still
                    // mean an empty cell. A later event in the same cell overwrites an earlier
                    // one.
                    inner.SCATTER[
                            y * Athene.ConfigSite.PublishConfig(17124) +
                            x] =
                        (byte)(best + Athene.ConfigSite.PublishConfig(17128));
                    if ((slice < Athene.ConfigSite.PublishConfig(17132) ? 1 : 0) !=
                        Athene.ConfigSite.PublishConfig(17136))
                    {
                        // Only early slices go into the layer map. The stored count is read from
                        // the high bits and increased, then packed back above the kernel index, so
                        // the layer counter and the kernel share one byte.
                        byte layer =
                            (byte)((inner
                                        .SCATTERLAYERS
                                        [y *
                                         Athene.ConfigSite.PublishConfig(17140) +
                                         x] >>
                                    Athene.ConfigSite.PublishConfig(17144)) +
                                   Athene.ConfigSite.PublishConfig(17148));
                        inner
                                .SCATTERLAYERS[
                                    y *
                                    Athene.ConfigSite.PublishConfig(17152) +
                                    x] =
                            (byte)(
                                (layer << Athene.ConfigSite.PublishConfig(17156)) +
                                (best + Athene.ConfigSite.PublishConfig(17160)));
                    }

                    if ((best == Athene.ConfigSite.PublishConfig(17164) ? 1 : 0) !=
                        Athene.ConfigSite.PublishConfig(17168))
                    {
                        defaultBinArrangement =
                            new Point(
                                defaultBinArrangement.X +
                                Math.Min(
                                    Math.Max(
                                        Athene.ConfigSite.PublishConfig(17172),
                                        xs[p]),
                                    Athene.ConfigSite.PublishConfig(17176)),
                                defaultBinArrangement.Y +
                                Math.Min(
                                    Math.Max(
                                        Athene.ConfigSite.PublishConfig(17180),
                                        ys[p]),
                                    Athene.ConfigSite.PublishConfig(17184)));
                    }
                }
            }

            // If the chosen kernel got no events, a fixed default center is used. Dividing by its
            // zero count would otherwise throw.
            if (counts[Athene.ConfigSite.PublishConfig(17200)] == 0)
            {
                defaultBinArrangement = new Point(
                    Athene.ConfigSite.PublishConfig(17212),
                    Athene.ConfigSite.PublishConfig(17216));
            }
            else
            {
                // Integer division of the summed coordinates by the event count gives the mean
                // center. For example, sums (600, 900) over 3 events give (200, 300).
                defaultBinArrangement =
                    new Point(
                        defaultBinArrangement.X /
                        counts[Athene.ConfigSite.PublishConfig(17204)],
                        defaultBinArrangement.Y /
                        counts[Athene.ConfigSite.PublishConfig(17208)]);
            }
        }
    }
}
