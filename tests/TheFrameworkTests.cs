extern alias theFramework;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Braneza.Athene;
using theFramework;
using Xunit;
using BackgroundWorker = theFramework::System.ComponentModel.BackgroundWorker;
using DoWorkEventArgs = theFramework::System.ComponentModel.DoWorkEventArgs;
using RunWorkerCompletedEventArgsCE = theFramework::System.ComponentModel.RunWorkerCompletedEventArgsCE;

namespace Braneza.Tests
{
    /// <summary>
    /// The quick blood count of 001's Evaluation, on histograms made here, and the CE worker it
    /// reports through.
    /// </summary>
    public class TheFrameworkTests
    {
        static readonly EvaluationFactor Unity = new EvaluationFactor { F0 = 1, F1 = 1, F2 = 1, F8 = 1, F9 = 1, F13 = 1 };

        /// <summary>
        /// An outcome with the histogram buffers the evaluation fills. Its constructor sizes them
        /// from hidden values (ConfigSite 6400-6408), so it is made without the constructor.
        /// </summary>
        static EvaluationOutcome Outcome()
        {
            EvaluationOutcome o = (EvaluationOutcome)FormatterServices.GetUninitializedObject(typeof(EvaluationOutcome));
            o.RBCHisto = new byte[60];
            o.PLTHisto = new byte[128];
            o.WBCHisto = new byte[60];
            return o;
        }

        /// <summary>
        /// A device histogram: 256 channels of 16-bit little-endian counts.
        /// </summary>
        static byte[] Histogram(params int[] rangesAndCounts)
        {
            byte[] histo = new byte[512];
            for (int r = 0; r < rangesAndCounts.Length; r += 3)
                for (int channel = rangesAndCounts[r]; channel <= rangesAndCounts[r + 1]; channel++)
                {
                    histo[2 * channel] = (byte)rangesAndCounts[r + 2];
                    histo[2 * channel + 1] = (byte)(rangesAndCounts[r + 2] >> 8);
                }
            return histo;
        }

        /// <summary>
        /// The HGB block: the reference reading, then the sample's, 24-bit big-endian.
        /// </summary>
        static byte[] Hgb(int reference, int sample)
        {
            byte[] hgb = new byte[60];
            hgb[0] = (byte)(reference >> 16); hgb[1] = (byte)(reference >> 8); hgb[2] = (byte)reference;
            hgb[3] = (byte)(sample >> 16); hgb[4] = (byte)(sample >> 8); hgb[5] = (byte)sample;
            return hgb;
        }

        static EvaluationOutcome Completed(Func<theFramework::System.ComponentModel.RunWorkerCompletedEventHandlerCE, bool> start)
        {
            RunWorkerCompletedEventArgsCE completed = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                Assert.True(start((s, e) => { completed = e; done.Set(); }));
                Assert.True(done.WaitOne(10000), "the worker did not complete");
            }
            Assert.Null(completed.Error);
            return (EvaluationOutcome)completed.Result;
        }

        [Fact]
        public void QuickCountOfRedCellsPlateletsAndHemoglobin()
        {
            // Platelets in channels 20-39, a few counts in 60-79 that move the discriminator
            // estimate to channel 69 (bin 17), red cells in 140-179.
            byte[] histo = Histogram(20, 39, 50, 60, 79, 2, 140, 179, 100);
            EvaluationOutcome o = Outcome(), next = Outcome();

            // A second run started straight away waits for this one and leaves its inputs alone.
            EvaluationOutcome result = Completed(done => Evaluation.EvaluateRBC(histo, Hgb(10000, 1000), ref o, 60, Unity, null, done)
                && Evaluation.EvaluateRBC(new byte[512], Hgb(10000, 1000), ref next, 60, Unity, null, (s, e) => { }));

            Assert.Same(o, result);
            Assert.Equal(17, o.RBCDiscriminator);
            // Red cells: bins 17-19 (8 each) and 35-44 (400 each) = 4024 counts of 0.01.
            Assert.Equal(40.24, o.P0, 6);
            // HGB is the absorbance log10(reference / sample).
            Assert.Equal(1.0, o.P1, 6);
            // MCV: the mean red-cell bin (158432 / 4024 = 39) in units of 2.
            Assert.Equal(78.0, o.P2, 6);
            Assert.Equal(78.0 * 40.24 / 1000.0, o.P3, 6);
            // Platelets: bins 5-9 (200 each) and 15-16 (8 each) = 1016 counts of 0.1, mean bin 7.
            Assert.Equal(101.6, o.P8, 6);
            Assert.Equal(3.5, o.P9, 6);
            // The red-cell peak (400) is drawn at 150 * 3/4.
            Assert.Equal(112, o.RBCHisto[35]);
        }

        [Fact]
        public void EmptyHistogramCountsNothing()
        {
            EvaluationOutcome o = Outcome();

            EvaluationOutcome result = Completed(done => Evaluation.EvaluateRBC(new byte[512], new byte[60], ref o, 60, Unity, null, done));

            Assert.Same(o, result);
            Assert.Equal(0.0, o.P0);
            Assert.Equal(0.0, o.P8);
            // No estimate: the given discriminator (channel 60) stays, bin 15.
            Assert.Equal(15, o.RBCDiscriminator);
            Assert.All(o.RBCHisto, b => Assert.Equal(0, b));
        }

        [Fact]
        public void QuickThreePartWhiteCellCount()
        {
            // Gates 80 and 250 (half-channels): small cells below bin 10, large from bin 31.
            byte[] histo = Histogram(24, 27, 25, 80, 83, 50, 160, 163, 25);
            EvaluationOutcome o = Outcome(), next = Outcome();

            Completed(done => Evaluation.EvaluateWBC(histo, ref o, 80, 250, Unity, null, done)
                && Evaluation.EvaluateWBC(new byte[512], ref next, 80, 250, Unity, null, (s, e) => { }));

            Assert.Equal(4.0, o.P13, 6);
            Assert.Equal(25.0, o.P15, 6);
            Assert.Equal(50.0, o.P17, 6);
            Assert.Equal(25.0, o.P19, 6);
            Assert.Equal(80, o.WBCDiscriminator1);
            Assert.Equal(250, o.WBCDiscriminator2);
        }

        [Fact]
        public void InconsistentInputIsRefused()
        {
            EvaluationOutcome o = Outcome();
            theFramework::System.ComponentModel.RunWorkerCompletedEventHandlerCE done = (s, e) => { };
            Assert.Throws<ArgumentOutOfRangeException>(() => Evaluation.EvaluateRBC(new byte[100], new byte[60], ref o, 60, Unity, null, done));
            Assert.Throws<ArgumentNullException>(() => Evaluation.EvaluateRBC(new byte[512], new byte[60], ref o, 71, Unity, null, done));
            Assert.Throws<ArgumentNullException>(() => Evaluation.EvaluateWBC(new byte[512], ref o, 80, 301, Unity, null, done));
        }

        [Fact]
        public void WorkerCompletesWithTheResultOrTheError()
        {
            RunWorkerCompletedEventArgsCE completed = null;
            int progress = -1;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
                worker.DoWork += (s, e) => { worker.ReportProgress(50); e.Result = (int)e.Argument * 2; };
                worker.ProgressChanged += (s, e) => progress = e.ProgressPercentage;
                worker.RunWorkerCompleted += (s, e) => { completed = e; done.Set(); };
                worker.RunWorkerAsync(21);
                Assert.True(done.WaitOne(10000));
            }
            Assert.Equal(42, completed.Result);
            Assert.Null(completed.Error);
            Assert.True(SpinWait.SpinUntil(() => progress == 50, 10000));

            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += (s, e) => { throw new InvalidOperationException("failed"); };
                worker.RunWorkerCompleted += (s, e) => { completed = e; done.Set(); };
                worker.RunWorkerAsync();
                Assert.True(done.WaitOne(10000));
            }
            Assert.Equal("failed", completed.Error.Message);
            Assert.Null(completed.Result);
        }
        [Fact]
        public void AnalysisOfARawFileStopsAtTheFirstParticlesHiddenPacketLayout()
        {
            // RawFile's constructor sizes its records from hidden values (ConfigSite 4258-4576), so
            // the raw file is made without it.
            RawFile raw = (RawFile)FormatterServices.GetUninitializedObject(typeof(RawFile));
            raw.Time = new DateTime(2024, 3, 7, 14, 25, 9);
            raw.Channel0 = new List<Particle> { new Particle { Peak = 120, Arrival = 40, Area = 300, Half = 20 } };
            Results5 results = new Results5();
            results.Flags['E'] = 1;

            Exception stop = Record.Exception(() => results.Analyze(raw, 0, false));

            // The measurement's time is taken and the last flags cleared; packing the first
            // particle into its pulse reads its layout (ConfigSite 4584-4644), a hidden value.
            Assert.Equal(raw.Time, results.__Time);
            Assert.Empty(results.Flags);
            Assert.IsType<ArgumentNullException>(stop);
            Assert.Contains("Particle.ToBinary", stop.StackTrace);
        }

        [Fact]
        public void ReferencesAreReadFromTheInputFile()
        {
            string input = Analysis5Test.InputPath, output = Analysis5Test.OutputPath;
            try
            {
                // The header, a second row that holds no item, and one item.
                Analysis5Test.InputPath = Analysis5Test.OutputPath = Path.GetTempFileName();
                File.WriteAllText(Analysis5Test.InputPath, string.Join(Environment.NewLine,
                    "#Index,#Level of concern,WBC", ",,", "7,3,5.5"));

                Reference item = Assert.Single(Analysis5Test.GetReferences());

                Assert.Equal(7, item.Index);
                Assert.Equal(3, item.LevelOfConcern);
                Assert.Equal(5.5, item.Results.WBC);
                Assert.Equal(new[] { "WBC" }, item.EvaluationParameters);
            }
            finally
            {
                File.Delete(Analysis5Test.InputPath);
                Analysis5Test.InputPath = input;
                Analysis5Test.OutputPath = output;
            }
        }

        [Fact]
        public void PulsesThatPassComeFirst()
        {
            int[] peaks = { 5, 1, 7, 2, 9 };
            Assert.Equal(3, Results5.PartitionPulses(peaks, 0, peaks.Length, peak => peak > 4));
            Assert.Equal(new[] { 5, 7, 9 }, peaks.Take(3).OrderBy(p => p));

            // By index: the test sees each value's position before the reordering.
            int[] packets = { 10, 11, 12, 13, 14, 15 };
            Assert.Equal(4, Results5.PartitionPulsesByIndex(packets, 1, 6, index => index % 2 == 1));
            Assert.Equal(10, packets[0]);
            Assert.Equal(new[] { 11, 13, 15 }, packets.Skip(1).Take(3).OrderBy(p => p));
        }

        [Fact]
        public void FilterSmoothsEveryInnerBin()
        {
            Assert.Equal(new[] { 0.0, 1.0, 2.0, 1.0, 0.0 }, Results5.Filter(new[] { 0.0, 0.0, 4.0, 0.0, 0.0 }, 1));
        }

        [Fact]
        public void GapsAreFilledFromTheirNeighbours()
        {
            // Positions 1-3 are unflagged: they run from the nearest value before (10) to the nearest
            // one after (50).
            object[] arguments = { new[] { 10, 0, 0, 0, 50, 90 }, null, new[] { true, false, false, false, true, true }, 1 };
            object filled = typeof(Results5).GetMethod("ChangeDisk", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, arguments);

            Assert.Equal(3, filled);
            Assert.Equal(new[] { 10, 10, 30, 50, 50, 90 }, (int[])arguments[1]);
        }

        [Fact]
        public void ProfileConfigurationReachesTheAnalysis()
        {
            // ConfigurationAttribute's constructor loads hidden defaults (ConfigSite 22108-22416);
            // the values of a profile's attribute are set here as its arguments set them.
            ConfigurationAttribute configuration = (ConfigurationAttribute)FormatterServices.GetUninitializedObject(typeof(ConfigurationAttribute));
            configuration.Disables = 0x400020;
            configuration.___BASELINE = 3;
            configuration.__NX = 65;
            configuration.___TresholdLowRbc = 40;
            configuration.RBCStartSlice = 2;

            Results5 results = new Results5();
            results.LoadConfig(configuration);

            Assert.Equal(Results5.Disable.NotControlProfile | Results5.Disable.LorralinBaso, results.Disables);
            Assert.Equal(3, results.___BASELINE);
            Assert.Equal(65, results.__NX);
            Assert.Equal(40, Results5.ShapeTresholdLowRbc);
            Assert.Equal(2, Results5.RbcStartSlice);
        }
    }
}
