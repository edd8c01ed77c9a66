using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Reflection;
using Braneza.Hephaestus.Data;
using static Braneza.Hephaestus.Misc.ScatterSlice;
using theFramework;

namespace Braneza.Hephaestus.Misc
{
    /// <summary>
    /// Extension helpers that turn setting enum members and analyzer results into stored values.
    /// </summary>
    public static partial class ClassExtensions
    {
        #region Setting Extensions
        /// <summary>
        /// Returns the Type named by the SettingAttribute on this enum member, or an empty
        /// string if the member has no such attribute or is not a defined field.
        /// </summary>
        public static string GetSettingAttribute(this SettingNames str)
        {
            try
            {
                var attributes = str.GetType().GetField(str.ToString()).GetCustomAttributes(typeof(SettingAttribute), false);

                return (attributes[0] as SettingAttribute).SettingType.ToString();
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// A member without a SettingAttribute, or a value that is not a defined field, is
        /// reported as Unchangeable.
        /// </summary>
        public static SettingLevels GetSettingAttributeLevel(this SettingNames str)
        {
            try
            {
                var attributes = str.GetType().GetField(str.ToString()).GetCustomAttributes(typeof(SettingAttribute), false);

                return ((SettingAttribute)attributes[0]).SettingLevel;
            }
            catch
            {
                return SettingLevels.Unchangeable;
            }
        }

        #endregion

        #region Framework
        /// <summary>
        /// Get the first non-null result of a method call, else null.
        /// Useful to replace convoluted null testing for accessor to a property of an object.
        /// ```
        /// if (foo != null && foo.bar != null && foo.bar.baz != null) { ... }
        /// ```
        /// becomes
        /// ```
        /// foo.SafeGet( x => x.bar.SafeGet( y => y.baz ) )
        /// ```
        /// </summary>
        public static TValue SafeGet<TObject, TValue>(this TObject obj, Func<TObject, TValue> propertyAccessor)
        {
            // A null object gives default(TValue), so value types come back as zero or false
            // rather than null.
            return obj != null ? propertyAccessor(obj) : default(TValue);
        }

        public static IEnumerable<T> OrEmpty<T>(this IEnumerable<T> collection)
        {
            return collection ?? Enumerable.Empty<T>();
        }

        /// <summary>
        /// Uses a fresh Outcome and concern level 1, so HGB, MCH and MCHC are kept when valid.
        /// </summary>
        public static Outcome ToOutcome(this Results5 results)
        {
            return ToOutcome(results, null, 1);
        }

        /// <summary>
        /// Fills the prototype in place when one is given; otherwise a new Outcome is created.
        /// </summary>
        public static Outcome ToOutcome(this Results5 results, Outcome prototype, int LevelOfConcern)
        {
            var outcome = prototype == null ? new Outcome() : prototype;

            WhaleScaler m = new WhaleScaler();

            outcome.Date = results.__Time;


            // Each count is stored only when it is a number at or above its lower limit; NaN or a
            // lower reading is stored as -1 to mark it invalid.
            outcome.P0 = !double.IsNaN(results.RBC) && results.RBC >= 18 ? results.RBC : -1;
            // A concern level above 2 also invalidates HGB, MCH and MCHC, whatever their readings.
            outcome.P1 = !double.IsNaN(results.HGB) && results.HGB >= 2 && LevelOfConcern <= 2 ? results.HGB : -1;
            outcome.P2 = !double.IsNaN(results.MCV) && results.MCV >= 40 ? results.MCV : -1;
            outcome.P3 = !double.IsNaN(results.HCT) && results.HCT >= 5 ? results.HCT : -1;
            outcome.P4 = !double.IsNaN(results.MCH) && results.MCH >= 5 && LevelOfConcern <= 2 ? results.MCH : -1;
            outcome.P5 = !double.IsNaN(results.MCHC) && results.MCHC >= 100 && LevelOfConcern <= 2 ? results.MCHC : -1;
            outcome.P6 = !double.IsNaN(results.RSD) && results.RSD >= 10 ? results.RSD : -1;
            outcome.P7 = !double.IsNaN(results.RCV) && results.RCV >= 10 ? results.RCV : -1;
            outcome.P8 = !double.IsNaN(results.PLT) && results.PLT >= 5 ? results.PLT : -1;
            outcome.P9 = !double.IsNaN(results.MPV) && results.MPV >= 5 ? results.MPV : -1;
            outcome.P10 = !double.IsNaN(results.PCT) && results.PCT >= 3 ? results.PCT : -1;
            outcome.P11 = !double.IsNaN(results.PSD) && results.PSD >= 10 ? results.PSD : -1;
            outcome.P12 = !double.IsNaN(results.PCV) && results.PCV >= 10 ? results.PCV : -1;
            outcome.P13 = !double.IsNaN(results.WBC) && results.WBC >= 1 ? results.WBC : -1;
            // Absolute counts come from percentages of the raw WBC, even when P13 was set to -1;
            // for example _LYM 30 with WBC 8 gives 2.4.
            outcome.P14 = results._LYM * results.WBC / 100;
            outcome.P15 = results._LYM;
            outcome.P16 = results._MON * results.WBC / 100;
            outcome.P17 = results._MON;
            outcome.P18 = results._NEU * results.WBC / 100;
            outcome.P19 = results._NEU;
            outcome.P22 = results._EOS * results.WBC / 100;
            outcome.P23 = results._EOS;
            outcome.P24 = results._BAS * results.WBC / 100;
            outcome.P25 = results._BAS;
            outcome.P20 = !double.IsNaN(results.PLCR) && results.PLCR >= 5 ? results.PLCR : -1;
            outcome.P21 = !double.IsNaN(results.PLCC) && results.PLCC >= 5 ? results.PLCC : -1;
            // Scales the discriminator by 11/2048, so RM1 of 1024 gives 5.5.
            outcome.RBCDiscriminator = results.RM1 * 11 / 2048;
            outcome.LowAngleCenter = results.NeuCenter.Y;
            outcome.HighAngleCenter = results.NeuCenter.X;
            outcome.HGBArrival = results.HGBWhaleArrival;

            outcome.MachineID = results.data.MachineID;

            #region Scatter
            DateTime started = DateTime.Now;
            //scatterplot data
            int MaximumPoint = 0;
            List<ScatterPoint3> pl = new List<ScatterPoint3>();
            // Only every SCATTEROVERLAY-th cell is sampled; empty or negative cells are skipped.
            for (int i = 0; i < Results.SCATTERPOINTS; i += Results.SCATTEROVERLAY)
            {
                if (results.SCATTERLAYERS[i] <= 0)
                    continue;

                // Bits from 18 upward hold the point height, and the low two bits hold its colour.
                MaximumPoint = Math.Max(MaximumPoint, results.SCATTERLAYERS[i] >> 18);
                // Cell i maps to row 255 - i/256 and column i%256; for example i = 513 gives (253,
                // 1).
                pl.Add(new ScatterPoint3() { Maximum = results.SCATTERLAYERS[i] >> 18, Color = (PointTypes)(results.SCATTERLAYERS[i] & 3), Location = new Point(255 - i / 256, i % 256) });

            }

            List<byte> sarray = new List<byte>();
            ScatterPoint3 oPNT = null;

            // Points are written in PLocation order so each one can be stored as a gap from the
            // one before it.
            foreach (ScatterPoint3 pnt in pl.OrderBy(p => p.PLocation))
            {
                if (oPNT != null)
                {
                    int dj = pnt.PLocation - oPNT.PLocation;

                    // A gap of 2 needs no skip byte, and a gap of 1 drops the point without making
                    // it the new reference.
                    if (dj > 2)
                    {
                        // Each 255 byte skips 63 positions; 255 is 0xC0 + 63, so it has the same
                        // form as a single skip byte.
                        while (dj > 63)
                        {
                            sarray.Add(255);
                            dj -= 63;
                        }

                        // A remaining gap of 2 to 63 is written as 0xC0 + gap. For example, a gap
                        // of 70 is written as 255 followed by 0xC7.
                        if (dj > 1)
                            sarray.Add((byte)(0xC0 + dj));
                    }
                    else if (dj == 1)
                        continue;
                }

                // A point byte holds its height, capped at 63, shifted left by 2 plus the colour.
                sarray.Add((byte)((Math.Min(63, pnt.Maximum) << 2) + (int)pnt.Color));
                oPNT = pnt;
            }

            DB_WBCScatter3 scatterdata = new DB_WBCScatter3() { MaximumPoint = MaximumPoint, Values = sarray };

            outcome.WbcScatter = scatterdata.ToBytes();


            DateTime scattertaken = DateTime.Now;

            TimeSpan elapsed = scattertaken - started;

            #endregion
            //Extended Data:
            outcome.RBCHisto = results.HRBC;
            outcome.PLTHisto = results.HPLT;

            // Each curve is 512 bytes, which is 256 shorts. BlockCopy throws if a source has fewer
            // than 256 values.
            outcome.RBCProbeV = new byte[2 * 256];
            outcome.WbcDCLevel0 = new byte[2 * 256];
            outcome.WbcDCLevel1 = new byte[2 * 256];
            outcome.WbcDCLevel2 = new byte[2 * 256];

            Buffer.BlockCopy(results.data.Voltage0.Select(x => (short)x).ToArray(), 0, outcome.RBCProbeV, 0, outcome.RBCProbeV.Length);
            Buffer.BlockCopy(results.data.Voltage2.Select(x => (short)x).ToArray(), 0, outcome.WbcDCLevel0, 0, outcome.WbcDCLevel0.Length);
            Buffer.BlockCopy(results.data.Voltage3.Select(x => (short)x).ToArray(), 0, outcome.WbcDCLevel1, 0, outcome.WbcDCLevel1.Length);
            Buffer.BlockCopy(results.data.Voltage4.Select(x => (short)x).ToArray(), 0, outcome.WbcDCLevel2, 0, outcome.WbcDCLevel2.Length);


            outcome.HGBGreen = new byte[2 * 256];
            outcome.HGBGreenBase = new byte[2 * 256];

            Buffer.BlockCopy(results.data.Green0.Select(x => (short)x).ToArray(), 0, outcome.HGBGreen, 0, outcome.HGBGreen.Length);
            Buffer.BlockCopy(results.data.Green1.Select(x => (short)x).ToArray(), 0, outcome.HGBGreenBase, 0, outcome.HGBGreenBase.Length);

            // Stored as one more than output channel 9.
            outcome.BloodSensorSteps = results.data.Outputs[9] + 1;

            // A missing SPLT is stored as 512 zero bytes.
            outcome.SPLT = results.SPLT ?? new byte[512];

            outcome.WbcWhale = new byte[2 * 256];
            // A floor of 1 keeps Scale from dividing by zero when the series is empty of positive
            // values.
            m.Maximum = Math.Max(1, results.Channel2.Nice.Series.Max());

            // Scaled values are truncated to bytes, so any result above 255 wraps around.
            Buffer.BlockCopy(results.Channel2.Nice.Series.Select(m.Scale).ToArray(), 0, outcome.WbcWhale, 0, outcome.WbcWhale.Length);

            outcome.WbcPressure = new byte[2 * 256];
            Buffer.BlockCopy(results.PressureDetails.Select(x => (short)x).ToArray(), 0, outcome.WbcPressure, 0, outcome.WbcPressure.Length);

            string rbcFlags = string.Empty, wbcFlags = string.Empty, pltFlags = string.Empty, techFlags = string.Empty;

            // Only non-zero flags are kept. A key defined in more than one flag enum is written to
            // each matching list.
            foreach (var flag in results.Flags)
            {
                if (Enum.IsDefined(typeof(FlagsRBC), flag.Key.ToString()) && flag.Value != 0)
                    rbcFlags += Braneza.Framework.StringKit.OrderedListItem(rbcFlags, flag.Key, flag.Value.ToString());

                if (Enum.IsDefined(typeof(FlagsWBC), flag.Key.ToString()) && flag.Value != 0)
                    wbcFlags += Braneza.Framework.StringKit.OrderedListItem(wbcFlags, flag.Key, flag.Value.ToString());

                if (Enum.IsDefined(typeof(FlagsPLT), flag.Key.ToString()) && flag.Value != 0)
                    pltFlags += Braneza.Framework.StringKit.OrderedListItem(pltFlags, flag.Key, flag.Value.ToString());

                if (Enum.IsDefined(typeof(FlagsTechnical), flag.Key.ToString()) && flag.Value != 0)
                    techFlags += Braneza.Framework.StringKit.OrderedListItem(techFlags, flag.Key, flag.Value.ToString());
            }

            outcome.RBCFlags = rbcFlags;
            outcome.WBCFlags = wbcFlags;
            outcome.PLTFlags = pltFlags;
            outcome.TechnicalFlags = techFlags;

            return outcome;
        }

        /// <summary>
        /// Throws ArgumentException when T is not an enum. Integers with no named member still
        /// convert.
        /// </summary>
        public static T GetEnum<T>(this Int32 i)
        {
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("cannot convert to enum type");
            }

            return (T)Enum.ToObject(typeof(T), i);
        }
        #endregion

        /// <summary>
        /// Scales curve samples against a maximum that must be set before Scale is called.
        /// </summary>
        private sealed class WhaleScaler
        {
            public int Maximum;

            public byte Scale(int value)
            {
                return (byte)(value * global::Hephaestus.ResourceConstants.ReadInt32(42808) / Maximum);
            }
        }
    }
}
