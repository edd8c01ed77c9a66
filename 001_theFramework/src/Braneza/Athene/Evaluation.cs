using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace Braneza.Athene
{
    public class Evaluation
    {
        static EvaluationOutcome o;
        static EvaluationFactor factors;
        static EvaluationOutcome outcome;
        static EvaluationFactor consts;
        public Evaluation()
        {
        }
        static byte[] histo = new byte[512];
        static byte[] hgb = new byte[60];
        static int Discriminator;
        static byte[] histo1 = new byte[512];
        static int Discriminator0;
        static int Discriminator1;
        static int Discriminator2;
        // Created once and signalled while no worker of that kind runs, so a second run waits for
        // the first to finish with the static fields above.
        static readonly AutoResetEvent rbcIdle = new AutoResetEvent(true);
        static readonly AutoResetEvent wbcIdle = new AutoResetEvent(true);

        /// <summary>
        /// Checks the inputs, copies them to static fields and starts a BackgroundWorker that runs
        /// h_doWork. It returns true once the worker is started, after any run still in progress
        /// has finished, and the results reach the caller through workerCompletedCallBack.
        /// </summary>
        public static bool EvaluateRBC(byte[] histo, byte[] hgb, ref EvaluationOutcome o, int Discriminator,
            EvaluationFactor factors, ProgressChangedEventHandlerCE reportProgressCallBack, RunWorkerCompletedEventHandlerCE workerCompletedCallBack)
        {
            if (histo == null) throw new ArgumentNullException("RBC histogram undefined");
            if (512 != histo.Length) throw new ArgumentOutOfRangeException("RBC histogram inconsistent");
            if (hgb == null) throw new ArgumentNullException("HGB histogram undefined");
            if (60 != hgb.Length) throw new ArgumentOutOfRangeException("HGB histogram inconsistent");
            if (o == null) throw new ArgumentNullException("variable container null");
            if (workerCompletedCallBack == null) throw new ArgumentNullException("RBC worker completed call back null");
            if (factors == null) throw new ArgumentNullException("RBC gui factors null");
            // Accepts discriminators from 50 to 70 inclusive.
            if (Discriminator < 50 || Discriminator > 70) throw new ArgumentNullException("Discriminator undefined");

            lock (rbcIdle)
            {
                rbcIdle.WaitOne();
                Evaluation.histo = histo;
                Evaluation.hgb = hgb;
                Evaluation.o = o;
                Evaluation.Discriminator = Discriminator;
                Evaluation.factors = factors;

                BackgroundWorker worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                worker.DoWork += new DoWorkEventHandler(h_doWork);
                // A progress callback is optional; the completed callback is required.
                if (reportProgressCallBack != null) worker.ProgressChanged += new ProgressChangedEventHandlerCE(reportProgressCallBack);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandlerCE(workerCompletedCallBack);
                worker.RunWorkerAsync();
            }
            return true;
        }

        /// <summary>
        /// Checks the inputs, copies them to static fields and starts w_doWork for the three-part
        /// white-cell differential.
        /// </summary>
        public static bool EvaluateWBC(byte[] histo, ref EvaluationOutcome o, int Discriminator1, int Discriminator2,
            EvaluationFactor factors, ProgressChangedEventHandlerCE reportProgressCallBack, RunWorkerCompletedEventHandlerCE workerCompletedCallBack)
        {
            if (histo == null) throw new ArgumentNullException("WBC histogram undefined");
            if (512 != histo.Length) throw new ArgumentOutOfRangeException("WBC histogram inconsistent");
            if (o == null) throw new ArgumentNullException("variable container null");
            if (workerCompletedCallBack == null) throw new ArgumentNullException("WBC worker completed call back null");
            // Gate 1 must lie in 60 to 100 and gate 2 in 200 to 300, which keeps gate 1 below gate
            // 2.
            if (Discriminator1 < 60 || Discriminator1 > 100) throw new ArgumentNullException("Gate1 undefined");
            if (Discriminator2 < 200 || Discriminator2 > 300) throw new ArgumentNullException("Gate2 undefined");

            lock (wbcIdle)
            {
                wbcIdle.WaitOne();
                histo1 = histo;
                Evaluation.outcome = o;
                Evaluation.Discriminator1 = Discriminator1;
                Evaluation.Discriminator2 = Discriminator2;
                Evaluation.consts = factors;

                BackgroundWorker worker = new BackgroundWorker();
                worker.WorkerReportsProgress = true;
                worker.DoWork += new DoWorkEventHandler(w_doWork);
                if (reportProgressCallBack != null) worker.ProgressChanged += new ProgressChangedEventHandlerCE(reportProgressCallBack);
                worker.RunWorkerCompleted += new RunWorkerCompletedEventHandlerCE(workerCompletedCallBack);
                worker.RunWorkerAsync();
            }
            return true;
        }

        private static void h_doWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                BackgroundWorker worker = (BackgroundWorker)sender;
                double rbcUnit = 0.01;
                double pltUnit = rbcUnit * 10.0;
                double hgbUnit = 1.0;
                double mcvUnit = 2.0;
                double mpvUnit = 0.5;
                int minPltPeak = 10;
                int minRbcPeak = 10;
                int minDiscriminator = 60;
                int maxDiscriminator = 85;
                int defaultDiscriminator = 80;
                int[] channels = new int[256];
                int[] bins = new int[64];
                int rbcPeak = 0;
                int rbcPeakBin = 0;
                int pltPeak = 0;
                int sum = 0;
                double plt = 0.0;
                double rbc = 0.0;
                double hgbValue = 0.0;
                double mcv = 0.0;
                double mpv = 0.0;
                double hct = 0.0;
                double pct = 0.0;
                double mch = 0.0;
                double mchc = 0.0;
                double p7 = 0.0;
                double p6 = 0.0;
                double p12 = 0.0;
                double p11 = 0.0;
                int discriminator = Discriminator;
                double pltFactor = pltUnit * factors.F8;
                double rbcFactor = rbcUnit * factors.F0;
                double hgbFactor = hgbUnit * factors.F1;
                double mcvFactor = mcvUnit * factors.F2;
                double mpvFactor = mpvUnit * factors.F9;

                worker.ReportProgress(0);

                int channel;
                for (channel = 0; channel < histo.Length; channel += 2)
                {
                    // Each channel is a 16-bit little-endian count built from two bytes, so the
                    // 512 bytes become 256 channels; for example, bytes 0x34 and 0x12 give 0x1234.
                    sum = histo[channel] + (histo[channel + 1] << 8);
                    channels[channel / 2] = sum;
                }
                worker.ReportProgress(1);

                for (channel = 0; channel < channels.Length; channel += 4)
                {
                    // Four neighbouring channels make one bin, so the 256 channels become 64 bins.
                    sum = channels[channel] + channels[channel + 1] + channels[channel + 2] + channels[channel + 3];
                    bins[channel / 4] = sum;
                    // The peak search skips channels up to 120 (bins 0 to 30), so the platelet
                    // region cannot set the red-cell peak.
                    if (channel > 120 && sum > rbcPeak)
                    {
                        rbcPeak = sum;
                        rbcPeakBin = channel / 4;
                    }
                }
                worker.ReportProgress(2);

                double rbcMoment = 0.0;
                double rbcWeight = 0.0;
                double pltMoment = 0.0;
                double pltWeight = 0.0;
                // Walks down from the first channel of the red-cell peak bin to channel 53.
                // Integer division gives each channel a weight of 150 / count, so channels with
                // more than 150 counts add nothing to the discriminator estimate.
                for (channel = rbcPeakBin * 4; channel > 52; channel--)
                {
                    if (channels[channel] != 0)
                    {
                        rbcMoment += channel * (150 / channels[channel]);
                        rbcWeight += 150 / channels[channel];
                    }
                }

                if (rbcWeight > 0.0) discriminator = (int)(rbcMoment / rbcWeight);
                // A weighted result outside 60 to 85 channels, or no weight at all, falls back to
                // channel 80.
                if (discriminator < minDiscriminator || discriminator > maxDiscriminator) discriminator = defaultDiscriminator;

                // The platelet peak is taken only between channel 52 and the discriminator, and is
                // used solely to scale the platelet histogram.
                for (channel = 52; channel < discriminator; channel++)
                {
                    if (channels[channel] > pltPeak) pltPeak = channels[channel];
                }
                worker.ReportProgress(3);

                // A floor of 10 keeps the scaling divisor away from zero on an empty histogram.
                if (rbcPeak < minRbcPeak) rbcPeak = minRbcPeak;
                // The discriminator estimate is done with: the moments below count the bins alone.
                rbcMoment = 0.0;
                rbcWeight = 0.0;
                // Only the first 60 bins are written out and counted; the last four bins are left
                // out.
                for (channel = 0; channel < bins.Length - 4; channel++)
                {
                    // Scales the peak to 150 × 3/4 = 112.5, so a bin equal to the peak becomes
                    // 112. Values above 255 are clamped so the cast to byte cannot wrap.
                    o.RBCHisto[channel] = (byte)Math.Min(255.0, bins[channel] * 150 / (rbcPeak * 4.0 / 3.0));
                    // The discriminator is in channels, so dividing it by 4 puts the
                    // platelet/red-cell split on a bin boundary; for example, 80 gives bin 20.
                    if (channel < discriminator / 4)
                    {
                        plt += bins[channel];
                        pltMoment += channel * bins[channel];
                        pltWeight += bins[channel];
                    }
                    else
                    {
                        rbc += bins[channel];
                        rbcMoment += channel * bins[channel];
                        rbcWeight += bins[channel];
                    }
                }
                worker.ReportProgress(4);

                if (rbcWeight > 0.0) mcv = (int)(rbcMoment / rbcWeight);
                if (pltWeight > 0.0) mpv = (int)(pltMoment / pltWeight);

                double logReference = 0.0;
                double hgbAbsorbance = 0.0;
                double reference = 0.0;
                double sample = 0.0;
                byte row;
                byte column;
                for (row = 0; row < 4; row = (byte)(row + 1))
                {
                    for (column = 0; column < 5; column = (byte)(column + 1))
                    {
                        // The HGB block is read as 4 rows of 5 three-byte values (4 × 5 × 3 = 60
                        // bytes). Each value is big-endian 24-bit, and only the first two values
                        // are used: the reference at offset 0 and the sample at offset 3.
                        int offset = row * 5 * 3 + column * 3;
                        if (row == 0 && column == 0)
                        {
                            reference = hgb[offset + 2] | hgb[offset + 1] << 8 | hgb[offset] << 16;
                        }
                        else if (row == 0 && column == 1)
                        {
                            sample = hgb[offset + 2] | hgb[offset + 1] << 8 | hgb[offset] << 16;
                        }
                    }
                }
                logReference = Math.Log10(reference);
                // Absorbance is log10(reference / sample), scaled by the HGB factor.
                hgbAbsorbance = Math.Log10(reference / sample) * hgbFactor;

                rbc *= rbcFactor;
                hgbValue = hgbAbsorbance;
                mcv *= mcvFactor;
                // HCT is MCV × RBC / 1000; with MCV 90 and RBC 5, this gives 0.45.
                hct = mcv * rbc / 1000.0;
                // MCH and MCHC divide by the scaled RBC and MCV, so zero counts lead to
                // floating-point infinity or NaN rather than an exception.
                mch = hgbValue / rbc;
                mchc = mch / mcv * 1000.0;
                plt *= pltFactor;
                mpv *= mpvFactor;
                pct = mpv * plt / 1000.0;

                if (pltPeak < minPltPeak) pltPeak = minPltPeak;
                // The platelet histogram uses raw channels 0 to 127 rather than bins, giving it
                // four times the resolution of the red-cell histogram.
                for (channel = 0; channel < channels.Length / 2; channel++)
                {
                    o.PLTHisto[channel] = (byte)Math.Min(255.0, channels[channel] * 150 / (pltPeak * 4.0 / 3.0));
                }

                // Reported in bin units so it lines up with RBCHisto.
                o.RBCDiscriminator = discriminator / 4;

                worker.ReportProgress(5);

                o.P0 = rbc;
                o.P1 = hgbValue;
                o.P2 = mcv;
                o.P3 = hct;
                o.P4 = mch;
                o.P5 = mchc;
                o.P6 = p6;
                o.P7 = p7;
                o.P8 = plt;
                o.P9 = mpv;
                o.P10 = pct;
                o.P11 = p11;
                o.P12 = p12;
                o.P20 = hgbAbsorbance;
                // The result is set only when every step succeeds; after an exception, the
                // completed callback receives no result.
                e.Result = o;
                worker.ReportProgress(6);
            }
            catch (Exception ex)
            {
                // Exceptions are caught here and shown in a message box, so they never reach the
                // completed callback as an error.
                DialogResult dr = MessageBox.Show("histogram analysis" + Environment.NewLine + ex.Message);
            }
            finally { rbcIdle.Set(); }
        }

        private static void w_doWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                BackgroundWorker worker = (BackgroundWorker)sender;
                double wbcUnit = 0.01;
                int minPeak = 10;
                int[] channels = new int[256];
                int[] bins = new int[64];
                double channelScale = 0.5;
                // Gates are given in half-channels and converted with a scale of 0.5. The lower
                // gate is 10 / 0.5 = 20 channels, which is bin 5.
                int lowerGate = (int)(10.0 / channelScale);
                // For example, gate 1 = 80 becomes channel 40, which is bin 10, and gate 2 = 250
                // becomes channel 125, which is bin 31.
                int gate1 = (int)(Discriminator1 * channelScale);
                int gate2 = (int)(Discriminator2 * channelScale);
                int sum = 0;
                int peak = 0;
                double countFactor = wbcUnit * consts.F13;

                worker.ReportProgress(0);

                int channel;
                for (channel = 0; channel < histo1.Length; channel += 2)
                {
                    sum = histo1[channel] + (histo1[channel + 1] << 8);
                    channels[channel / 2] = sum;
                }
                worker.ReportProgress(1);

                for (channel = 0; channel < channels.Length; channel += 4)
                {
                    sum = channels[channel] + channels[channel + 1] + channels[channel + 2] + channels[channel + 3];
                    bins[channel / 4] = sum;
                    if (sum > peak)
                    {
                        peak = sum;
                    }
                }
                worker.ReportProgress(2);

                // A floor of 10 keeps the scaling divisor away from zero.
                if (peak < minPeak) peak = minPeak;
                int small = 0;
                int middle = 0;
                int large = 0;
                for (channel = 0; channel < bins.Length - 4; channel++)
                {
                    outcome.WBCHisto[channel] = (byte)Math.Min(255.0, bins[channel] * 150 / (peak * 4.0 / 3.0));
                    // Bins below the lower gate are counted in no class. The large class runs up
                    // to bin 59.
                    if (channel >= lowerGate / 4 && channel < gate1 / 4) small += bins[channel];
                    else if (channel >= gate1 / 4 && channel < gate2 / 4) middle += bins[channel];
                    else if (channel >= gate2 / 4) large += bins[channel];
                }
                worker.ReportProgress(3);

                // Converts back to half-channel units; odd inputs come back one lower (81 becomes
                // 40, then 80).
                outcome.WBCDiscriminator1 = (int)Math.Round(gate1 / channelScale);
                outcome.WBCDiscriminator2 = (int)Math.Round(gate2 / channelScale);
                int total = small + middle + large;
                // A zero total gives zeros everywhere instead of dividing by zero. Otherwise the
                // three percentages add up to 100.
                outcome.P13 = total == 0 ? 0.0 : total * countFactor;
                outcome.P14 = total == 0 ? 0.0 : small * countFactor;
                outcome.P15 = total == 0 ? 0.0 : (double)small / (double)total * 100.0;
                outcome.P16 = total == 0 ? 0.0 : middle * countFactor;
                outcome.P17 = total == 0 ? 0.0 : (double)middle / (double)total * 100.0;
                outcome.P18 = total == 0 ? 0.0 : large * countFactor;
                outcome.P19 = total == 0 ? 0.0 : (double)large / (double)total * 100.0;
                e.Result = outcome;
                worker.ReportProgress(4);
            }
            catch (Exception ex)
            {
                // Exceptions are shown here and never reach the completed callback as an error.
                DialogResult dr = MessageBox.Show("WBC histogram analysis" + Environment.NewLine + ex.Message);
            }
            finally { wbcIdle.Set(); }
        }
    }
}
