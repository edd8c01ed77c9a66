using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Braneza.Charon.Pneumatics;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using theFramework;
using Strings = Braneza.Thalia.Globalization.Strings;
using LimitTypes = theFramework.LimitTypes;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class MainPage
    {
        /// <summary>
        /// builds the raw file of a measurement and analyzes it
        /// </summary>
        /// <param name="fluidicsOutParameter">measurement data read from the fluidics</param>
        /// <param name="samplingModes">sampling mode</param>
        /// <param name="normalStacktrace">analysis results</param>
        /// <param name="multiplicityOfSamples">sample count per blank</param>
        internal static void UnregisterPath(FluidicsOutParameter fluidicsOutParameter, SamplingModes samplingModes, out Results5 normalStacktrace, int multiplicityOfSamples)
        {
            // The out value stays null when validation or any later step throws; callers must
            // treat null as "no result".
            normalStacktrace = null;
            try
            {
                if ((fluidicsOutParameter.LogStart != default(DateTime)))
                    Console.WriteLine(Strings.Import_Start_N.Translate() +
                                      (DateTime.Now - fluidicsOutParameter.LogStart));
                if (!fluidicsOutParameter.IsValid())
                {
                    throw new Exception(Strings.Blank_N_not_valid.Translate());
                }
                var rawDat = new RawFile {Time = DateTime.Now};
                rawDat.SetPacketArray2(fluidicsOutParameter.RawDataRBC.ToArray(),
                                       fluidicsOutParameter.RawDataWBC.ToArray());

                // Byte pairs are little-endian: low byte first, high byte times 256. Example:
                // bytes 0x34, 0x12 give 0x1234 = 4660. The cast to short wraps values above 32767
                // to negatives.
                for (var index = 0; index < 864; index++)
                    rawDat.Voltage0[index] =
                        (short) (fluidicsOutParameter.ProbeV[index*2] +
                                 fluidicsOutParameter.ProbeV[index*2 + 1]*256);

                for (var index = 0; index < 512; index++)
                    rawDat.Voltage2[index] =
                        (short) (fluidicsOutParameter.DCLevel[index*2] +
                                 fluidicsOutParameter.DCLevel[index*2 + 1]*256);
                // DCLevel holds 1024 16-bit samples: the first 512 go to Voltage2, the next 256
                // (from sample 512) to Voltage3 and the last 256 (from sample 768) to Voltage4.
                for (var index = 0; index < 256; index++)
                    rawDat.Voltage3[index] =
                        (short) (fluidicsOutParameter.DCLevel[(index + 512)*2] +
                                 fluidicsOutParameter.DCLevel[(index + 512)*2 + 1]*256);
                for (var index = 0; index < 256; index++)
                    rawDat.Voltage4[index] =
                        (short) (fluidicsOutParameter.DCLevel[(index + 768)*2] +
                                 fluidicsOutParameter.DCLevel[(index + 768)*2 + 1]*256);
                // Same little-endian pairing as above, but kept as int, so no sign wrap.
                for (var index = 0; index < 64; index++)
                    rawDat.Histogram0[index] = fluidicsOutParameter.RBCHisto[index*2 + 1]*256 +
                                               fluidicsOutParameter.RBCHisto[index*2];
                for (var index = 0; index < 512; index++)
                    rawDat.Green0[index] = fluidicsOutParameter.HGBGreen[index*2] +
                                           fluidicsOutParameter.HGBGreen[index*2 + 1]*256;
                // Each slot is three bytes, most significant first. Example: 0x01, 0x02, 0x03 give
                // 65536 + 512 + 3 = 66051.
                for (var index = 0; index < 512; index++)
                    rawDat.HGBs.Add(
                        fluidicsOutParameter.HGBGreenSlots[index*3]*256*256 +
                        fluidicsOutParameter.HGBGreenSlots[index*3 + 1]*256 +
                        fluidicsOutParameter.HGBGreenSlots[index*3 + 2]);
                for (var index = 0; index < 12; index++)
                    rawDat.Inputs[index] = fluidicsOutParameter.MeasurementInVariables[index];
                for (var index = 0; index < 4; index++)
                    rawDat.Outputs[index] = fluidicsOutParameter.MeasurementOutVariables[index];
                // Pressures is optional; when null the raw file keeps its own default pressure
                // values.
                if (fluidicsOutParameter.Pressures != null)
                    for (var index = 0; index < 12; index++)
                        rawDat.Pressures[index] = (int) fluidicsOutParameter.Pressures[index*2] +
                                                  (((int) fluidicsOutParameter.Pressures[index*2 + 1]) << 8);
                rawDat.Temperature = fluidicsOutParameter.Temperature;
                // HGB temperature references are floored at 2.
                rawDat.Temperature0 = Math.Max(2, Fluidics.HGBTempReference);
                rawDat.Temperature2 = fluidicsOutParameter.Temperature2;
                rawDat.Temperature20 = Math.Max(2, Fluidics.HGBTempReference1);
                rawDat.HeaterTemperature = fluidicsOutParameter.HeaterTemperature;
                rawDat.HeatSinkTemp = (float) fluidicsOutParameter.HeaterTemperatureHS;
                rawDat.InsideTemp = (float) fluidicsOutParameter.HeaterTemperatureIS;
                // MeasurementInfo bytes 0 to 3 form one big-endian 32-bit count. A first byte of
                // 0x80 or more makes the int negative.
                rawDat.BusyInterrupts = (fluidicsOutParameter.MeasurementInfo[0] << 24) +
                                        (fluidicsOutParameter.MeasurementInfo[1] << 16) +
                                        (fluidicsOutParameter.MeasurementInfo[2] << 8) +
                                        fluidicsOutParameter.MeasurementInfo[3];
                rawDat.MeasurementInfo = (byte[]) fluidicsOutParameter.MeasurementInfo.Clone();
                byte[] scanner;
                rawDat.ImpAmpGain = Fluidics.ReadImpAmp(out scanner);
                // Unlike the other byte pairs, this pressure is big-endian: first byte is the high
                // byte.
                rawDat.Pressure = (fluidicsOutParameter.Pressure[0] << 8) +
                                  fluidicsOutParameter.Pressure[1];
                for (var i = 0; i < 8; i++)
                    rawDat.Common0[i] = fluidicsOutParameter.Common0[i];
                for (var i = 0; i < 4; i++)
                    rawDat.Common1[i] = fluidicsOutParameter.Common1[i];
                normalStacktrace = new Results5(ClearAssembly);

                // Three factor sets are chosen by sampling mode, and each calibration term is the
                // product of the matching term from all three sets. Example: 1.02 * 0.98 * 1.0 =
                // 0.9996.
                var factor = Factors.Instance.GetLastByLevel((samplingModes == SamplingModes.Blood
                                                                  ? FactorLevels.Blood
                                                                  : FactorLevels.Sample));
                var factor2 =
                    Factors.Instance.GetLastByLevel((samplingModes == SamplingModes.Blood
                                                         ? FactorLevels.BloodPlatelet
                                                         : FactorLevels.SamplePlatelet));
                var factor3 =
                    Factors.Instance.GetLastByLevel((samplingModes == SamplingModes.Blood
                                                         ? FactorLevels.BloodWBC
                                                         : FactorLevels.SampleWBC));
                var calibration = new CalibrationData5(
                    factor.F13 * factor2.F13 * factor3.F13,
                    factor.F0 * factor2.F0 * factor3.F0,
                    factor.F1 * factor2.F1 * factor3.F1,
                    factor.F2 * factor2.F2 * factor3.F2,
                    factor.F7 * factor2.F7 * factor3.F7,
                    factor.F8 * factor2.F8 * factor3.F8,
                    factor.F9 * factor2.F9 * factor3.F9);

                // The names of every Analyzer member, public or not, are passed to PublishConfig
                // one by one.
                var allMembers =
                    typeof(Analyzer).GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static)
                        .ToList();
                allMembers.Select(member => member.Name).ToList().ForEach(rawDat.PublishConfig);

                var reags = Reags.GetCurrentReagents();

                try
                {
                    // Parsing ignores case. An unknown or null limit type jumps to the catch,
                    // which logs it and falls back to RBC_10K.
                    normalStacktrace.Profile = (LimitTypes) Enum.Parse(typeof(LimitTypes), fluidicsOutParameter.LimitType,
                                                                       true);
                    // A single profile loads the configuration attribute with Application 0; if
                    // the profile has no matching enum member, the __Multiple member's attributes
                    // are used instead.
                    if (normalStacktrace.Profile != LimitTypes.__Multiple)
                    {
                        var info = normalStacktrace.GetType().GetProperty(Strings.Db_Limits.Translate());
                        var fieldType = normalStacktrace.Profile.ToString();
                        var mi = typeof(LimitTypes).GetMembers().SingleOrDefault(sequence => sequence.Name == fieldType) ??
                                 typeof(LimitTypes).GetMember(LimitTypes.__Multiple.ToString())[
                                     0];
                        var atts =
                            Attribute.GetCustomAttributes(mi, typeof(ConfigurationAttribute)).Cast<ConfigurationAttribute>();
                        var configurationAttribute = atts.SingleOrDefault(att => att.Application == 0);

                        normalStacktrace.LoadConfig(configurationAttribute);
                    }
                    else if (
                        Settings.Instance[SettingNames.Limit_Results_Artefact_List].Value !=
                        Strings.Artefacts_Are_Not_Flagged.Translate())
                        if (((normalStacktrace.Disables & Results5.Disable.Cluster) > 0))
                            normalStacktrace.Disables -= Results5.Disable.Cluster;
                }
                catch (Exception exception)
                {
                    Logs.Instance.Save(new Log
                                           {
                                               Type = LogTypes.Validation,
                                               DataToTranslate = Strings.Invalid_Setting_X_X,
                                               Data =
                                                   string.Concat(Strings.Limits_Type.Translate(),
                                                                 Environment.NewLine, exception.Message),
                                               Level = LogLevels.Error
                                           });
                    normalStacktrace.Profile = LimitTypes.RBC_10K;
                }

                // 54 slots; only the indices set below are filled here, the rest stay 0.
                rawDat.MagicNumbers = new double[54];
                try
                {
                    // Baseline is clamped to 2..22. A missing or non-numeric setting leaves
                    // ___BASELINE untouched.
                    var valueOfTemp =
                        Math.Max(2, Math.Min(22, int.Parse(Settings.Instance[SettingNames.Limit_Use_Baseline].Value)));
                    normalStacktrace.___BASELINE = valueOfTemp;
                }
                catch (Exception)
                {
                }
                try
                {
                    // The result profile name is mapped onto the data-layer LimitTypes by name. If
                    // that parse fails or no limit is stored, the Analyzer constants C01 to C11
                    // fill the same slots.
                    var limit =
                        Limits.Instance.GetLastByType(
                            ((Braneza.Hephaestus.Data.LimitTypes) Enum.Parse(typeof(Braneza.Hephaestus.Data.LimitTypes), normalStacktrace.Profile.ToString(), true)));

                    rawDat.MagicNumbers[15] = limit.A15;
                    rawDat.MagicNumbers[16] = limit.B15;
                    rawDat.MagicNumbers[17] = limit.A17;
                    rawDat.MagicNumbers[18] = limit.B17;
                    rawDat.MagicNumbers[23] = limit.A23;
                    rawDat.MagicNumbers[24] = limit.B23;
                    // Slot 26 takes A27 and slot 27 takes A26; the fallback keeps the same slot
                    // order with C07 and C08.
                    rawDat.MagicNumbers[26] = limit.A27;
                    rawDat.MagicNumbers[27] = limit.A26;
                    rawDat.MagicNumbers[28] = limit.B26;
                    rawDat.MagicNumbers[39] = limit.A1;
                    rawDat.MagicNumbers[40] = limit.B1;
                }
                catch (Exception)
                {
                    rawDat.MagicNumbers[15] = Analyzer.C01;
                    rawDat.MagicNumbers[16] = Analyzer.C02;
                    rawDat.MagicNumbers[17] = Analyzer.C03;
                    rawDat.MagicNumbers[18] = Analyzer.C04;
                    rawDat.MagicNumbers[23] = Analyzer.C05;
                    rawDat.MagicNumbers[24] = Analyzer.C06;
                    rawDat.MagicNumbers[26] = Analyzer.C07;
                    rawDat.MagicNumbers[27] = Analyzer.C08;
                    rawDat.MagicNumbers[28] = Analyzer.C09;
                    rawDat.MagicNumbers[39] = Analyzer.C10;
                    rawDat.MagicNumbers[40] = Analyzer.C11;
                }
                // Slot 41 is set only for these four profiles; other profiles leave it 0.
                if (normalStacktrace.Profile == LimitTypes.HGB_50K ||
                    normalStacktrace.Profile == LimitTypes.WBC_10K ||
                    normalStacktrace.Profile == LimitTypes.PLT_30K ||
                    normalStacktrace.Profile == LimitTypes.RBC_10K)
                {
                    double defaultValue = Analyzer.C12;
                    double result;
                    {
                        result = Analyzer.C12;
                        try
                        {
                            result = double.Parse(Settings.Instance[SettingNames.Limit_Constant_12].Value.Trim());
                        }
                        catch (Exception ex)
                        {
                            result = defaultValue;
                        }
                    }
                    rawDat.MagicNumbers[41] = result;
                }

                // A non-numeric outcome setting throws here and aborts the whole analysis into the
                // outer catch.
                var proposedOutcome = Outcomes.Instance[int.Parse(Settings.Instance[SettingNames.Limit_Outcome].Value)];
                if (proposedOutcome != null)
                {
                    // HGBGreen bytes are reinterpreted as 16-bit values, in the platform byte
                    // order; an odd trailing byte is dropped. Zero entries are removed from the
                    // reference.
                    var floatBuf = new ushort[(int) proposedOutcome.HGBGreen.LongLength/2];
                    Buffer.BlockCopy(proposedOutcome.HGBGreen, 0, floatBuf, 0,
                                     (int) proposedOutcome.HGBGreen.LongLength);
                    rawDat.GreenWhaleReference =
                        floatBuf.Where(point => point != 0).Select(point => (int) point).ToArray();
                }

                int optAmpP1, optAmpP2, ampLowA, ampHighA, tableNumber;
                Fluidics.ReadOptAmp(out optAmpP1, out optAmpP2, out ampLowA, out ampHighA,
                                    out tableNumber);
                rawDat.Comments += Strings.Optical_Amplification_N.Translate() +
                                   tableNumber +
                                   Strings.__CRLF.Translate();
                rawDat.ImproperLowAngleAverage = ampLowA;
                rawDat.ImproperHighAngleAverage = ampHighA;
                // TableNumber is always stored as 0; the table read from the hardware appears only
                // in Comments.
                rawDat.TableNumber = 0;
                // Count is cleared first, then exactly one of Cluster (WBC_10K) or Count is set,
                // so Count never lingers from an earlier state.
                normalStacktrace.Disables &= ~Results5.Disable.Count;
                normalStacktrace.Disables |= normalStacktrace.profile == LimitTypes.WBC_10K
                                                  ? Results5.Disable.Cluster
                                                  : Results5.Disable.Count;
                normalStacktrace.Analyze(rawDat, calibration,
                                         multiplicityOfSamples);
                // Amplification is retuned only when flags 1 and 2 are at least 80 and flags 3 and
                // 4 at least 50; a missing key blocks it.
                if ((normalStacktrace.Flags.Keys.Contains('1') && (normalStacktrace.Flags['1'] >= 80)) &&
                    (normalStacktrace.Flags.Keys.Contains('2') && (normalStacktrace.Flags['2'] >= 80)) &&
                    (normalStacktrace.Flags.Keys.Contains('3') && (normalStacktrace.Flags['3'] >= 50)) &&
                    (normalStacktrace.Flags.Keys.Contains('4') && (normalStacktrace.Flags['4'] >= 50)))
                {
                    // Negative means are treated as no measurement. A drift of more than 2 on
                    // either angle triggers the update.
                    if ((normalStacktrace.lowAngleDCLevelMean >= 0) &&
                        (normalStacktrace.highAngleDCLevelMean >= 0) &&
                        ((Math.Abs(ampLowA - normalStacktrace.lowAngleDCLevelMean) > 2) ||
                         (Math.Abs(ampHighA - normalStacktrace.highAngleDCLevelMean) > 2)))
                    {
                        // A stored level of 0 is replaced by the measured mean. Otherwise it moves
                        // one eighth toward the mean, using integer division, capped at 511 (low)
                        // or 1023 (high). Example: stored 200, mean 240 gives (1400 + 240) / 8 =
                        // 205.
                        var newLowA = ampLowA == 0
                                              ? normalStacktrace.lowAngleDCLevelMean
                                              : Math.Min(511, (7*ampLowA + normalStacktrace.lowAngleDCLevelMean)/8);
                        var newHighA = ampHighA == 0
                                               ? normalStacktrace.highAngleDCLevelMean
                                               : Math.Min(1023, (7*ampHighA + normalStacktrace.highAngleDCLevelMean)/8);
                        // Passing null for the first two arguments leaves those settings to
                        // WriteOptAmp's handling of null.
                        Fluidics.WriteOptAmp(null, null, newLowA, newHighA);
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure is logged instead of rethrown, so callers see only the null result.
                normalStacktrace = null;
                Logs.Instance.Save(new Log
                                       {
                                           Type = LogTypes.Management,
                                           DataToTranslate = Strings.Analysis_Exception_X_X,
                                           Data =
                                               Strings.Exception_X_X.Translate() + Environment.NewLine +
                                               exception.Message,
                                           Level = LogLevels.Error
                                       });
            }
            finally
            {
                // The elapsed time is printed even when the analysis throws, but only when a start
                // time was set.
                if ((fluidicsOutParameter.LogStart != default(DateTime)))
                    Console.WriteLine(
                        Strings.Import_End_N.Translate() +
                        (DateTime.Now - fluidicsOutParameter.LogStart));
            }
        }
    }
}
