/*
 * Tools for histograms and one-dimensional integer or double series: they rescale histograms,
 * build them from pulses, find a local minimum or maximum inside an index range, smooth series,
 * and fill flagged gaps by interpolation. Below them sit small one-line predicates, selectors and
 * projections over Pulse, key/value pairs, groupings and OptionsToken values, shaped to fit LINQ
 * delegate parameters. Several methods store their conversion or key delegate in a static field on
 * first use and reuse it on later calls. The instance predicates read thresholds and rectangles
 * held by the class (RBCFilter, DiffStartSlice, DiffEndSlice, _LX, _LY, PC_Rect, IG_Rect,
 * LymHighAngleMean), so their results follow whatever values those members hold at the time of the
 * call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Linq;
using System.Windows.Forms;
using Athene;

namespace theFramework
{
    public partial class Results5
    {
        /// <summary>
        /// Computes the cross product of the vector from (logLength, keywordsDisposed) to
        /// (rootManager, fontInitialized) with the vector from that same start point to
        /// (sessionInitialized, parentTimer), and is true when it is positive. Example: start
        /// (0,0), end (10,0), point (5,3) gives 10*3 - 0*5 = 30, so true; point (5,-3) gives -30,
        /// so false.
        /// </summary>
        private static Boolean SplitCommand(Int32 sessionInitialized, Int32 parentTimer, Int32 logLength, Int32 keywordsDisposed, Int32 rootManager, Int32 fontInitialized) => (rootManager - logLength) * (parentTimer - keywordsDisposed) - (fontInitialized - keywordsDisposed) * (sessionInitialized - logLength) > 0;
        /// <summary>
        /// Expands to the absolute value of the same cross product as SplitCommand, tested against
        /// 10. The product is not divided by the segment length, so the tolerance shrinks as the
        /// segment grows. Example: segment (0,0) to (10,0) gives true for (5,0) with 0 and false
        /// for (5,1) with 10.
        /// </summary>
        private static Boolean SearchConfig(Int32 sessionInitialized, Int32 parentTimer, Int32 logLength, Int32 keywordsDisposed, Int32 rootManager, Int32 fontInitialized) => Math.Abs(-(fontInitialized - keywordsDisposed) * sessionInitialized + (rootManager - logLength) * parentTimer - (-(fontInitialized - keywordsDisposed) * logLength + (rootManager - logLength) * keywordsDisposed)) < 10;

        /// <summary>
        /// Returns the index of the smallest value in the half-open range [parentTimer, logLength).
        /// Because the test is strict, the first of several equal minima wins. If the range holds
        /// one element or none, parentTimer comes back without any comparison.
        /// </summary>
        private static Int32 DeleteBuilder(Int32[] sessionInitialized, Int32 parentTimer, Int32 logLength)
        {
            Int32 keywordsDisposed = parentTimer;
            Int32 rootManager;
            rootManager = parentTimer + 1;
            for (; rootManager < logLength; rootManager += 1)
                if (sessionInitialized[rootManager] < sessionInitialized[keywordsDisposed]) keywordsDisposed = rootManager;
            return keywordsDisposed;
        }

        /// <summary>
        /// Stretches a histogram by scale along its axis and keeps the output the same length as
        /// the input. Output bin i reads source position i/scale and interpolates linearly between
        /// the two neighbouring source bins. Dividing by scale keeps the total count roughly the
        /// same, and adding 0.5 before the cast rounds non-negative results.
        /// </summary>
        public static Int32[] ScaleHistogram(Int32[] histo, Double scale)
        {
            Int32 sessionInitialized = histo.Length;
            Int32[] parentTimer = new Int32[sessionInitialized];
            Int32 logLength;
            logLength = 0;
            for (; logLength < sessionInitialized; logLength += 1)
            {
                // Example with scale 2: bin 3 reads position 1.5 with fraction 0.5 and gets
                // (h[1]*0.5 + h[2]*0.5)/2 rounded.
                Double propFile = logLength / scale;
                Double keywordsDisposed = propFile - Math.Floor(propFile);
                // Interpolation needs the source bin after floor(position). Once that bin falls
                // off the end, every remaining output bin keeps its initial 0.
                if (propFile + 1 >= sessionInitialized)
                {
                    break;
                }
                parentTimer[logLength] = (Int32)(histo[(Int32)propFile] * (1 - keywordsDisposed) / scale + histo[(Int32)(propFile + 1)] * keywordsDisposed / scale + 0.5);
            }
            return parentTimer;
        }


        /// <summary>
        /// Finds a local minimum. First it scans [parentTimer, logLength) and moves to any value
        /// less than or equal to the current one, so the last of equal minima wins. Then it samples
        /// up to six points around that index. Null means the candidate is not a minimum of its
        /// surroundings, which can happen when data outside the scanned range keeps falling.
        /// </summary>
        private static Int32? GenerateToolbox(Int32[] sessionInitialized, Int32 parentTimer, Int32 logLength)
        {
            Int32 keywordsDisposed = parentTimer + 1;
            for (; keywordsDisposed < logLength; keywordsDisposed += 1) if (!(sessionInitialized[parentTimer] < sessionInitialized[keywordsDisposed])) parentTimer = keywordsDisposed;
            // The check window is [m-5, m+6), clamped to the array, and it steps by 2. With m = 10
            // it reads indices 5, 7, 9, 11, 13 and 15 and never reads m itself. When m-5 is
            // clamped to 0, the parity of the sampled indices shifts.
            keywordsDisposed = Math.Max(0, parentTimer - 5);
            Int32? rootManager;
            rootManager = null;
            for (; keywordsDisposed < Math.Min(sessionInitialized.Length, parentTimer + 6); keywordsDisposed += 2) if (sessionInitialized[keywordsDisposed] < sessionInitialized[parentTimer])
                    return rootManager;
            return parentTimer;
        }

        /// <summary>
        /// Mirrors GenerateToolbox for a local maximum. It keeps the last of equal maxima in the
        /// range and returns null if any sampled neighbour within five positions holds a larger
        /// value.
        /// </summary>
        private static Int32? ExtractPackage(Int32[] sessionInitialized, Int32 parentTimer, Int32 logLength)
        {
            Int32 keywordsDisposed = parentTimer + 1;
            for (; keywordsDisposed < logLength; keywordsDisposed += 1) if (!(sessionInitialized[parentTimer] > sessionInitialized[keywordsDisposed])) parentTimer = keywordsDisposed;
            keywordsDisposed = Math.Max(0, parentTimer - 5);
            Int32? rootManager;
            rootManager = null;
            for (; keywordsDisposed < Math.Min(sessionInitialized.Length, parentTimer + 6); keywordsDisposed += 2) if (sessionInitialized[keywordsDisposed] > sessionInitialized[parentTimer])
                    return rootManager;
            return parentTimer;
        }

        /// <summary>
        /// Passes every index in [parentTimer, logLength) to MaxElement with the array value as its
        /// key, and converts the element it returns to Int32. Enumerable.Range throws when
        /// logLength is less than parentTimer.
        /// </summary>
        private static Int32 CloneMemory(Int32[] sessionInitialized, Int32 parentTimer, Int32 logLength)
        {
            IEnumerable<Int32> keywordsDisposed = Enumerable.Range(parentTimer, logLength - parentTimer);
            return Convert.ToInt32(keywordsDisposed.MaxElement(rootManager => sessionInitialized[rootManager]));
        }

        /// <summary>Filter an array of integers by a rolling average of a given range.</summary>
        /// <param name="source">An array of integers.</param>
        /// <param name="n">Range of numbers to be averaged.</param>
        /// <returns>Filtered array of integers.</returns>
        public static Int32[] Filter(IEnumerable<Int32> source, Int32 n)
        {
            // The Int32-to-Double conversion delegate is created once, stored in a static field
            // and reused on later calls.
            if (currentOutput == null)
                currentOutput = UnregisterBuilder;
            IEnumerable<Double> x = source.Select(currentOutput);
            Double[] buf1 = x.ToArray(), buf2 = new Double[buf1.Length];
            // The counter drops by 2 on each pass, so n = 5 runs three passes (5, 3, 1), and n of
            // zero or less leaves the values unchanged apart from the two conversions.
            for (; n > 0; n -= 2)
            {
                // One pass applies the 1-2-1 kernel divided by 4 to interior elements only. Arrays
                // shorter than three elements pass through untouched. The swap that follows reuses
                // the two buffers, so no array is allocated inside the loop.
                for (Int32 i = 1; i < buf1.Length - 1; i++)
                    buf2[i] = (buf1[i - 1] + buf1[i] * 2 + buf1[i + 1]) / 4;
                Double[] tmp = buf2;
                buf2 = buf1;
                buf1 = tmp;
            }
            // The conversion back to Int32 is cached the same way as the forward one.
            if (uriToken == null)
                uriToken = HideBuilder;
            return buf1.Select(uriToken).ToArray();
        }

        /// <summary>Filter an array of doubles by a rolling average of a given range.</summary>
        /// <param name="source">An array of doubles.</param>
        /// <param name="n">Range of numbers to be averaged.</param>
        /// <returns>Filtered array of doubles.</returns>
        public static Double[] Filter(IEnumerable<Double> source, Int32 n)
        {
            // Same pass structure as the integer overload. The result is returned directly, so
            // only the entry conversion delegate is needed.
            if (sessionLength == null)
                sessionLength = IncreaseMenu;
            IEnumerable<Double> x = source.Select(sessionLength);
            Double[] buf1 = x.ToArray(), buf2 = new Double[buf1.Length];
            for (; n > 0; n -= 2)
            {
                for (Int32 i = 1; i < buf1.Length - 1; i++)
                    buf2[i] = (buf1[i - 1] + buf1[i] * 2 + buf1[i + 1]) / 4;
                Double[] tmp = buf2;
                buf2 = buf1;
                buf1 = tmp;
            }
            return buf1;
        }

        /// <summary>
        /// Smooths in passes whose start index moves forward by parentTimer each time, so later
        /// elements go through more passes than earlier ones. The number of passes is the array
        /// length divided by parentTimer, rounded up, and parentTimer must be positive for the loop
        /// to advance.
        /// </summary>
        private static Int32[] ListDevice(IEnumerable<Int32> sessionInitialized, Int32 parentTimer)
        {
            if (containerID == null)
                containerID = Test;
            IEnumerable<Double> x = sessionInitialized.Select(containerID);
            Double[] buf1 = x.ToArray(), buf2 = new Double[buf1.Length];
            for (Int32 n = 0; n < buf1.Length; n += parentTimer)
            {
                // Each pass writes only from n+1 onward. Elements before that point in the buffer
                // being written keep whatever they held from earlier passes.
                for (Int32 i = n + 1; i < buf1.Length - 1; i++)
                    buf2[i] = (buf1[i - 1] + buf1[i] * 2 + buf1[i + 1]) / 4;
                Double[] tmp = buf2;
                buf2 = buf1;
                buf1 = tmp;
            }
            if (previousPropStore == null)
                previousPropStore = PublishConnection;
            return buf1.Select(previousPropStore).ToArray();
        }

        /// <summary>Filter an array of bytes by a rolling average of 3.</summary>
        private static Byte[] RebuildPlugin(IEnumerable<Byte> sessionInitialized, Int32 parentTimer)
        {
            // Byte arithmetic is promoted to Int32, so the sum of three samples (at most 765)
            // cannot overflow before the division. The division truncates, so the average is
            // rounded down.
            Byte[] buf1 = sessionInitialized.ToArray(), buf2 = new Byte[buf1.Length];
            // One box-filter pass runs for each unit of parentTimer, unlike Filter, which steps by
            // 2.
            for (; parentTimer > 0; --parentTimer)
            {
                for (Int32 i = 1; i < buf1.Length - 1; ++i)
                    buf2[i] = (Byte)((buf1[i - 1] + buf1[i] + buf1[i + 1]) / 3);
                Byte[] tmp = buf2;
                buf2 = buf1;
                buf1 = tmp;
            }
            return buf1;
        }
        /// <summary>Calculate a histogram with scaling factor 16.</summary>
        public static Int32[] Histogram(IEnumerable<Pulse> pulses)
        {
            // With scale 16 the histogram has 8192 / 16 = 512 bins.
            return Histogram(pulses, 16);
        }

        /// <summary>Calculate a histogram of given scale.</summary>
        public static Int32[] Histogram(IEnumerable<Pulse> particles, Int32 scale)
        {
            // The bin count uses integer division, so scale 3 gives 2730 bins. A peak of 8190 then
            // maps to key 2730 and is dropped by the range check below.
            Int32[] parentTimer = new Int32[8192 / scale];
            // Pulses are grouped by Peak / scale, for example Peak 100 at scale 16 lands in bin 6.
            // Each bin gets the size of its group, and keys outside the array are skipped.
            foreach (IGrouping<Int32, Pulse> logLength in particles.GroupBy(p => p.Peak / scale))
                if (logLength.Key >= 0 && logLength.Key < parentTimer.Length) parentTimer[logLength.Key] = logLength.Count();
            return parentTimer;
        }


        /// <summary>Calculate histogram of a time series.</summary>
        /// <param name="pulses">A collection of Pulse structure.</param>
        public static Int32[] Series(IEnumerable<Pulse> pulses)
        {
            // The series is fixed at 500 bins. Pulses whose key falls outside [0, 500) are not
            // counted.
            Int32[] sessionInitialized = new Int32[500];
            // The key selector delegate is cached in a static field on first use.
            if (nextContainer == null)
                nextContainer = DeployAction;
            foreach (IGrouping<Int32, Pulse> parentTimer in pulses.GroupBy(nextContainer))
                if (parentTimer.Key >= 0 && parentTimer.Key < 500) sessionInitialized[parentTimer.Key] = parentTimer.Count();
            return sessionInitialized;
        }


        /// <summary>
        /// Fills each run of positions whose flag in logLength is false by interpolating between
        /// the average of up to keywordsDisposed flagged values before the run and up to
        /// keywordsDisposed flagged values from the run's end onward. Flagged positions are copied
        /// unchanged. The return value is the total number of positions filled. logLength must be
        /// at least as long as the input.
        /// </summary>
        private static Int32 ChangeDisk(Int32[] sessionInitialized, out Int32[] parentTimer, Boolean[] logLength, Int32 keywordsDisposed)
        {
            Int32 rootManager = 0;
            parentTimer = new Int32[sessionInitialized.Length];
            Int32 fontInitialized = 0;
            while (fontInitialized < sessionInitialized.Length)
            {
                if (!logLength[fontInitialized])
                {
                    List<Int32> propFile = new List<Int32>(), initialPath = new List<Int32>();
                    // publishConnection moves to the first flagged index after the run, so the run
                    // length is publishConnection - fontInitialized and is at least 1.
                    Int32 publishConnection = fontInitialized + 1;
                    while (publishConnection < sessionInitialized.Length && !logLength[publishConnection]) publishConnection++;
                    // A run that reaches the end of the array has no right-hand neighbour, so the
                    // walk stops. Those positions stay 0 in the output and are not counted.
                    if (publishConnection == sessionInitialized.Length)
                    {
                        break;
                    }
                    // The left-hand samples are collected by stepping backwards and skipping
                    // unflagged entries until keywordsDisposed values are found or index 0 is
                    // passed.
                    for (Int32 selectAddin = 1; propFile.Count() < keywordsDisposed && fontInitialized - selectAddin >= 0; selectAddin++)
                        if (logLength[fontInitialized - selectAddin]) propFile.Add(sessionInitialized[fontInitialized - selectAddin]);
                    for (Int32 selectAddin = 0; initialPath.Count() < keywordsDisposed && publishConnection + selectAddin < sessionInitialized.Length; selectAddin++)
                        if (logLength[publishConnection + selectAddin]) initialPath.Add(sessionInitialized[publishConnection + selectAddin]);

                    // With no right-hand samples the right value is 0. With no left-hand samples,
                    // as in a run at the very start, the left value borrows the right value.
                    Double rowAtom = initialPath.Count() >= 1 ? initialPath.Average() : 0;
                    Double uniformMessage = propFile.Count() >= 1 ? propFile.Average() : rowAtom;
                    Int32 xsltError = publishConnection - fontInitialized;
                    if (xsltError < 0)
                    {
                        break;
                    }
                    // A one-element run takes the left average alone. Longer runs ramp linearly
                    // from the left average to the right average. Example: left 10, right 40, run
                    // length 4 gives 10, 20, 30, 40, each truncated toward zero.
                    if (xsltError == 1) parentTimer[fontInitialized] = (Int32)uniformMessage;
                    else
                        for (Int32 selectAddin = 0; selectAddin < xsltError; selectAddin++)
                            parentTimer[fontInitialized + selectAddin] = (Int32)(((xsltError - 1 - selectAddin) * uniformMessage + selectAddin * rowAtom) / (xsltError - 1));
                    // The filled count and the walk position both advance past the whole run, so
                    // each gap is handled once.
                    rootManager += xsltError;
                    fontInitialized += xsltError;
                }
                else
                {
                    parentTimer[fontInitialized] = sessionInitialized[fontInitialized];
                    fontInitialized++;
                }
            }
            return rootManager;
        }
        /// <summary>
        /// Returns the result of PluginAttribute.EnableReference for the member's name together
        /// with the current profile's string form. It is an instance method because it reads
        /// profile.
        /// </summary>
        private Boolean SelectConfig(MemberInfo sessionInitialized) => Athene.PluginAttribute.EnableReference(sessionInitialized.Name, profile.ToString());
        private static Boolean BatchBuildDockingPane(Attribute sessionInitialized) => Athene.StubResolver.EnableReference(sessionInitialized).Preferred;
        private static Boolean QuoteCondition(Attribute sessionInitialized) => Athene.StubResolver.EnableReference(sessionInitialized).Preferred;
        private static Char RegisterAssistant(KeyValuePair<Char, Int32> sessionInitialized) => sessionInitialized.Key;
        private static Boolean CheckConfig(KeyValuePair<Char, Int32> sessionInitialized) => sessionInitialized.Value > 0;
        private static String UpdateSolution(KeyValuePair<Char, Int32> sessionInitialized) => Athene.GroupQueue.EnableReference(sessionInitialized.Key.ToString(), sessionInitialized.Value.ToString());
        /// <summary>
        /// True when the property carries the attribute type whose handle StubType.EnableReference
        /// returns.
        /// </summary>
        private static Boolean EnableActivity(PropertyInfo sessionInitialized) => Attribute.IsDefined(sessionInitialized, Type.GetTypeFromHandle(Athene.StubType.EnableReference()));
        private static Int32 PrintAddin(Int32 sessionInitialized) => sessionInitialized;

        private static Boolean OrderTemplate(Boolean sessionInitialized) => sessionInitialized == true;

        private static Boolean ReduceEmulator(Int32 sessionInitialized) => sessionInitialized > 0;

        private static Boolean SaveAspect(Int32 sessionInitialized) => sessionInitialized > 0;

        /// <summary>
        /// Integer halving truncates toward zero, so 7 gives 3 and -7 gives -3.
        /// </summary>
        private static Int32 RebuildGroup(Int32 sessionInitialized) => sessionInitialized / 2;

        private static Pulse ToggleFunction(Int32 sessionInitialized) => new Pulse(sessionInitialized);
        private static Pulse DetachRegistry(Int32 sessionInitialized) => new Pulse(sessionInitialized);

        /// <summary>
        /// The RBCFilter threshold is clamped at zero, so a negative RBCFilter still requires Peak
        /// to be at least 1. Shape must also be positive.
        /// </summary>
        private Boolean ClearToolbox(Pulse sessionInitialized) => sessionInitialized.Shape > 0 && sessionInitialized.Peak > Math.Max(RBCFilter, 0);
        /// <summary>
        /// Widens the integer Shape to a nullable double, the element type that the nullable
        /// overloads of LINQ aggregates take.
        /// </summary>
        private static Double? ShowEmulator(Pulse sessionInitialized) => sessionInitialized.Shape;
        private static Double? NavigateContext(Pulse sessionInitialized) => sessionInitialized.Symmetry;
        private static Double? ReplacePartition(Pulse sessionInitialized) => sessionInitialized.Shape;
        private static Double? SelectControl(Pulse sessionInitialized) => sessionInitialized.Symmetry;
        private static Int32 DeletePartition(Pulse sessionInitialized) => sessionInitialized.Shape;
        private static Int32 DisableEmulator(Pulse sessionInitialized) => sessionInitialized.Shape;
        /// <summary>
        /// Unlike ClearToolbox, the threshold here is not clamped and Shape is not checked.
        /// </summary>
        private Boolean InsertDockingPane(Pulse sessionInitialized) => sessionInitialized.Peak > RBCFilter;
        private static Pulse DetachXmlFile(Pulse sessionInitialized) => sessionInitialized.Other;
        /// <summary>
        /// The window is half-open: Arrival equal to DiffEndSlice is excluded.
        /// </summary>
        private Boolean ReplaceControl(Pulse sessionInitialized) => sessionInitialized.Arrival >= DiffStartSlice && sessionInitialized.Arrival < DiffEndSlice;
        private static Pulse SavePackage(Pulse sessionInitialized) => sessionInitialized.Other;
        private static Boolean OpenComponent(Pulse sessionInitialized) => sessionInitialized.Other.Peak < 0;
        private static Int32 CleanMenuItem(ActivityEventArgs<Int32, Int32> sessionInitialized) => sessionInitialized.Value;
        /// <summary>
        /// Accepts Peak from 128 to 254 inclusive, paired with a pulse whose Peak is negative.
        /// </summary>
        private static Boolean Build(Pulse sessionInitialized) => sessionInitialized.Peak > 127 && sessionInitialized.Peak < byte.MaxValue && sessionInitialized.Other.Peak < 0;
        /// <summary>
        /// The paired pulse's Peak is passed first and this pulse's Peak second.
        /// </summary>
        private static OptionsToken<Int32, Int32> DetachMemory(Pulse sessionInitialized) => new OptionsToken<Int32, Int32>(sessionInitialized.Other.Peak, sessionInitialized.Peak);
        private static Int32 FormatDomain(Int32 sessionInitialized) => sessionInitialized;
        private static Int32 RebuildForm(OptionsToken<Int32, Int32> sessionInitialized) => sessionInitialized.A;
        /// <summary>
        /// A GroupBy result selector that ignores the key and returns the size of the group.
        /// </summary>
        private static Int32 FindDomain(Int32 sessionInitialized, IEnumerable<OptionsToken<Int32, Int32>> parentTimer) => Enumerable.Count(parentTimer);

        /// <summary>
        /// Both this pulse's Peak and its paired pulse's Peak must lie from 1 to 126 inclusive.
        /// </summary>
        private static Boolean ReduceConfig(Pulse sessionInitialized) => sessionInitialized.Peak > 0 && sessionInitialized.Peak < 127 && sessionInitialized.Other.Peak > 0 && sessionInitialized.Other.Peak < 127;
        private static OptionsToken<Int32, Int32> DisposeXmlFile(Pulse sessionInitialized) => new OptionsToken<Int32, Int32>(sessionInitialized.Other.Peak, sessionInitialized.Peak);
        private static Int32 FormatDisk(Int32 sessionInitialized) => sessionInitialized;
        private static Int32 LoadRegistry(OptionsToken<Int32, Int32> sessionInitialized) => sessionInitialized.A;
        private static Int32 InsertDatabase(Int32 sessionInitialized, IEnumerable<OptionsToken<Int32, Int32>> parentTimer) => Enumerable.Count(parentTimer);

        private static Int32 CloneDirectory(OptionsToken<Int32, Int32> sessionInitialized) => sessionInitialized.A;
        /// <summary>
        /// Returns the square of A, so summing these alongside CloneDirectory gives a sum of
        /// squares next to a plain sum.
        /// </summary>
        private static Int32 ProcessToolbox(OptionsToken<Int32, Int32> sessionInitialized) => sessionInitialized.A * sessionInitialized.A;
        private Boolean CloseCommand(Pulse sessionInitialized)
        {
            Boolean d;
            // Example with _LY = 100: Peak 95 to 99 passes, provided the paired Peak is below _LX.
            if (sessionInitialized.Other.Peak < _LX && sessionInitialized.Peak < _LY) d = sessionInitialized.Peak > _LY - 6; else d = false;
            return d;
        }
        private static IEnumerable<Pulse> CheckBuilder(IGrouping<Int32, Pulse> sessionInitialized) => sessionInitialized;
        private static Int32 ExitActivity(Pulse sessionInitialized) => sessionInitialized.Other.Peak;
        private static Int32 AddComponent(Pulse sessionInitialized) => sessionInitialized.Peak;
        private static IEnumerable<Pulse> RegisterBookmark(IGrouping<Int32, Pulse> sessionInitialized) => sessionInitialized;
        private static Int32 PublishEditor(Pulse sessionInitialized) => sessionInitialized.Other.Peak;
        private static Int32 InsertActivator(Pulse sessionInitialized) => sessionInitialized.Peak;
        /// <summary>
        /// X is this pulse's Peak and Y is the paired pulse's Peak, so grouping by this point
        /// collects pulses with identical peak pairs.
        /// </summary>
        private static Point TestResource(Pulse sessionInitialized) => new Point(sessionInitialized.Peak, sessionInitialized.Other.Peak);
        /// <summary>
        /// Integer division makes this true only for groups of 10 or more: 9 gives 1 and fails, 10
        /// gives 2 and passes.
        /// </summary>
        private static Boolean UnregisterConnection(IGrouping<Point, Pulse> sessionInitialized) => Enumerable.Count(sessionInitialized) / 5 > 1;
        private static IEnumerable<Pulse> IncreaseForm(IGrouping<Point, Pulse> sessionInitialized) => sessionInitialized;
        private static Int32 ToggleResource(Pulse sessionInitialized) => sessionInitialized.Other.Peak;

        private static Int32 CloneProject(Pulse sessionInitialized) => sessionInitialized.Peak;
        /// <summary>
        /// Peak is tested against the vertical bounds and the paired Peak against the horizontal
        /// bounds of PC_Rect. All four comparisons are strict, so points on an edge are excluded.
        /// </summary>
        private Boolean InsertProject(Pulse sessionInitialized)
        {
            Boolean am;
            if (sessionInitialized.Peak < PC_Rect.Bottom && sessionInitialized.Peak > PC_Rect.Top && sessionInitialized.Other.Peak < PC_Rect.Right) am = sessionInitialized.Other.Peak > PC_Rect.Left; else am = false;
            return am;
        }
        private static IEnumerable<Pulse> ChangeStream(IGrouping<Int32, Pulse> sessionInitialized) => sessionInitialized;
        private static IEnumerable<Pulse> ExtractDomain(IGrouping<Int32, Pulse> sessionInitialized) => sessionInitialized;
        private static IEnumerable<Pulse> UncheckActivity(IGrouping<Int32, Pulse> sessionInitialized) => sessionInitialized;

        private Boolean CloneWindow(Pulse sessionInitialized)
        {
            Boolean ao;
            // Same test as InsertProject but against IG_Rect and without a Bottom bound, so any
            // Peak above Top qualifies.
            if (sessionInitialized.Peak > IG_Rect.Top && sessionInitialized.Other.Peak < IG_Rect.Right) ao = sessionInitialized.Other.Peak > IG_Rect.Left; else ao = false;
            return ao;
        }
        private static IEnumerable<Pulse> SaveConfig(IGrouping<Int32, Pulse> sessionInitialized) => sessionInitialized;
        private static IEnumerable<Pulse> FindDevice(IGrouping<Int32, Pulse> sessionInitialized) => sessionInitialized;
        private static Int32 UnregisterPane(Pulse sessionInitialized) => sessionInitialized.Other.Peak;
        /// <summary>
        /// Squared deviation of the paired Peak from LymHighAngleMean. Summing it over a set of
        /// pulses gives the numerator of a variance around that mean.
        /// </summary>
        private Double AttachSelection(Pulse sessionInitialized) => (sessionInitialized.Other.Peak - LymHighAngleMean) * (sessionInitialized.Other.Peak - LymHighAngleMean);
    }
}
