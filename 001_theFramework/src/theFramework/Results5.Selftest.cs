using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace theFramework
{
    public partial class Results5
    {
        /// <summary>
        /// Bit flags, so several features can be switched off together by OR-ing members; bits 6,
        /// 13, 16 and 17 are not assigned, so a mask with those bits set names no member here.
        /// </summary>
        [Flags]
        public enum Disable
        {
            RBCPressure = 1 << 0,
            WBCTemp = 1 << 1,
            RBCLinearity = 1 << 2,
            WBCLinearity = 1 << 3,
            LYMLinearity = 1 << 4,
            NotControlProfile = 1 << 5,
            PLTMedianNoise = 1 << 7,
            PLTSmallNoise = 1 << 8,
            PLTBlankClean = 1 << 9,
            USBFixBuffer = 1 << 10,
            PLTInterference = 1 << 11,
            HGBTemp = 1 << 12,
            HGBInterference = 1 << 14,
            PLTCoincCorr = 1 << 15,
            Cluster = 1 << 16,
            Count = 1 << 17,
            FLAGSDashParams = 1 << 18,
            FLAGSNoiseErrorOnly = 1 << 19,
            DiffCorrelationRotation = 1 << 20,
            FullAdaptiveDiff = 1 << 21,
            LorralinBaso = 1 << 22,
            DiagnosticalFlaggingDisabled = 1 << 23,
            NeoNatalDisabled = 1 << 24,
            EOSFullAdaptive = 1 << 25
        }

        private sealed partial class BuilderContext
        {
            public bool ClearActivity(KeyValuePair<int, int> data)
            {
                // Both conditions look only at entries whose key is strictly greater than
                // data.Key, and the && short-circuits, so Max never runs on an empty sequence when
                // the count test fails first.
                bool isElephant = rootManager.OrderBy(x => x.Key)
                    .Where(x1 => x1.Key > data.Key)
                    .Count() > Athene.ConfigSite.PublishConfig(22940)
                    && rootManager.OrderBy(x => x.Key)
                    .Where(x => x.Key > data.Key)
                    .Max(x => x.Value) - fontInitialized / Athene.ConfigSite.PublishConfig(22944) > data.Value;
                return isElephant;
            }
        }
    }

    public class LogEventArgs5 : EventArgs
    {
        public enum LogTypes
        {
            None,
            Information,
            Error
        }

        private string message;
        private LogTypes type;

        public LogEventArgs5(LogTypes type, string message)
        {
            Type = type;
            Message = message;
        }

        public string Message
        {
            get { return message; }
            private set { message = value; }
        }

        public LogTypes Type
        {
            get { return type; }
            private set { type = value; }
        }
    }

    public class Selftest5
    {
        #region Normal Mode

        public class Result
        {
            public Result()
            {
            }

            private double noise;

            public double Noise
            {
                get { return noise; }
                set { noise = value; }
            }

            private double pulse;

            public double Pulse
            {
                get { return pulse; }
                set { pulse = value; }
            }

            private double pulseNoise;

            public double PulseNoise
            {
                get { return pulseNoise; }
                set { pulseNoise = value; }
            }

            private double peak;

            public double Peak
            {
                get { return peak; }
                set { peak = value; }
            }

            private double width;

            public double Width
            {
                get { return width; }
                set { width = value; }
            }

            private double voltageMin;

            public double VoltageMin
            {
                get { return voltageMin; }
                set { voltageMin = value; }
            }

            private double voltageMax;

            public double VoltageMax
            {
                get { return voltageMax; }
                set { voltageMax = value; }
            }

            private double length;

            public double Length
            {
                get { return length; }
                set { length = value; }
            }

            public byte[] LogHistogram = Athene.FunctionScope.EnableReference(Athene.ConfigSite.PublishConfig(22060));

            private int gain;

            public int Gain
            {
                get { return gain; }
                set { gain = value; }
            }
        }

        public Result Channel0 = new Result();
        public Result Channel1 = new Result();

        public double Pressure;

        static void MeasureVoltage(int[] data, Result r)
        {
            // DefaultIfEmpty keeps Min and Max from throwing when no sample passes the threshold;
            // in that case both become 0 and Length becomes 1, not 0.
            IEnumerable<int> nonZeroData = data.Where(IsAboveVoltageThreshold).DefaultIfEmpty();
            r.VoltageMin = nonZeroData.Min();
            r.VoltageMax = nonZeroData.Max();

            r.Length = nonZeroData.Count();
        }

        private static int[] ReadPacketPeaks(byte[] buf, out int noiseEnd)
        {
            // Packet count is the buffer size divided by a fixed packet size using integer
            // division, so a trailing partial packet is dropped.
            int packetCount = (int)Athene.OutlineQueue.EnableReference(buf) / Athene.ConfigSite.PublishConfig(21932);
            int[] packetPeaks = Athene.EditorService.EnableReference(packetCount);
            for (int i = Athene.ConfigSite.PublishConfig(21936); i < packetCount; i += Athene.ConfigSite.PublishConfig(21944))
                packetPeaks[i] = Results5.PacketToPulse(buf, i * Athene.ConfigSite.PublishConfig(21940));

            // The returned index splits the peaks into noise and the rest, judged by one byte of
            // each packet; callers take it as the count of noise packets.
            noiseEnd = Results5.PartitionPulsesByIndex(packetPeaks, Athene.ConfigSite.PublishConfig(21948), (int)Athene.IconProvider.EnableReference(packetPeaks), x => buf[x * Athene.ConfigSite.PublishConfig(22992)] == Athene.ConfigSite.PublishConfig(22996));
            return packetPeaks;
        }

        static void MeasurePulses(int[] packetPeaks, int postStart, int length, Result r)
        {
            // Pulses between postStart and postEnd pass IsPulseEnd ordering; what lies from
            // postEnd up to length is counted as pulse noise.
            int postEnd = Results5.PartitionPulses(packetPeaks, postStart, length, IsPulseEnd);

            r.PulseNoise = length - postEnd;
            r.Pulse = postEnd - postStart;

            // Mean and standard deviation cover only the accepted pulses, so an empty range leaves
            // Peak and Width to whatever RunningStats5 reports for no data.
            RunningStats5 HistogramOfPeakAmplitudes = new RunningStats5().AddRange(packetPeaks.Skip(postStart).Take(postEnd - postStart).Select(Results5.Peak));

            r.Peak = Math.Round(HistogramOfPeakAmplitudes.Mean, Athene.ConfigSite.PublishConfig(21952));
            r.Width = Math.Round(HistogramOfPeakAmplitudes.SD * Athene.ConfigSite.SearchLine(21956), Athene.ConfigSite.PublishConfig(21964));

            // Unlike the statistics above, the histogram covers everything from postStart to
            // length, so rejected pulses still appear in it.
            r.LogHistogram = Extensions.Histogram(packetPeaks.Skip(postStart).Take(length - postStart), Athene.EditorService.EnableReference(Athene.ConfigSite.PublishConfig(21968)), Results5.Peak)
                .Select(ToLogScale)
                .Select(ClampToByte)
                .ToArray();
        }

        public void Analyze(RawFile noise, RawFile pulse)
        {
            // Voltage range comes from the pulse recording only, while the noise count below comes
            // from the noise recording.
            MeasureVoltage(pulse.Voltage0, Channel0);
            int c0NoiseEnd;
            int[] c0Packets = ReadPacketPeaks(noise.GetPacketArray(), out c0NoiseEnd);
            Channel0.Noise = c0NoiseEnd;

            int c0PostEnd;
            // For the pulse file the split index serves as the end of the range handed to
            // MeasurePulses, not as a noise count.
            int[] pulsePackets = ReadPacketPeaks(pulse.GetPacketArray(), out c0PostEnd);

            MeasurePulses(pulsePackets, Athene.ConfigSite.PublishConfig(21972), c0PostEnd, Channel0);

            // The higher of the two pressure readings is used, so one low recording cannot pull
            // the result down.
            int vbat = Math.Max(noise.Pressure, pulse.Pressure);
            Pressure = Math.Round((Athene.ConfigSite.SearchLine(21976) * vbat / Athene.ConfigSite.SearchLine(21984) + Athene.ConfigSite.SearchLine(21992)) / Athene.ConfigSite.SearchLine(22000), Athene.ConfigSite.PublishConfig(22008));

            Channel0.Gain = pulse.ImpAmpGain;
        }

        static bool IsAboveVoltageThreshold(int p)
        {
            return p > Athene.ConfigSite.PublishConfig(22012);
        }

        static bool IsPulseEnd(int i)
        {
            return Results5.Peak(i) > Athene.ConfigSite.PublishConfig(22016) &&
                Results5.Shape(i) < Athene.ConfigSite.PublishConfig(22020);
        }

        static double ToLogScale(int cnt)
        {
            // Counts at or below the cutoff map to a fixed value, which also keeps Math.Log10 away
            // from zero, where it would return negative infinity.
            return Athene.ConfigSite.SearchLine(22028) * (cnt <= Athene.ConfigSite.PublishConfig(22036) ? Athene.ConfigSite.SearchLine(22040) : Math.Log10(cnt) + Athene.ConfigSite.SearchLine(22048));
        }

        static byte ClampToByte(double x)
        {
            // The (int) cast truncates toward zero before the upper clamp; negative inputs are not
            // clamped and wrap when cast to byte.
            return (byte)Math.Min(Athene.ConfigSite.PublishConfig(22056), (int)x);
        }

        #endregion
    }
}
