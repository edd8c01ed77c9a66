/*
 * Holds the raw byte buffers, temperatures and status values from one fluidics measurement run,
 * with copy, overlay and completeness checks. Clone builds an independent copy whose buffers share
 * no storage with the source. Merge lays another instance's populated values over this one and
 * returns this, so calls can be chained. IsReady answers without throwing, while IsValid throws on
 * the first buffer that is missing or the wrong size.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using theFramework;

namespace Braneza.Charon.Pneumatics {
	public class FluidicsOutParameter : ICloneable {
		/// <summary>
		/// Kept as IEnumerable, so each Count() call enumerates the sequence; Clone and Merge copy
		/// it into a new List&lt;byte&gt;.
		/// </summary>
		public IEnumerable<byte> RawDataWBC { get; set; }
		public IEnumerable<byte> RawDataRBC { get; set; }
		public byte[] ProbeV { get; set; }
		public byte[] RBCHisto { get; set; }
		public byte[] DCLevel { get; set; }
		public string LimitType { get; set; }
		public byte[] HGBGreen { get; set; }
		public byte[] HGBGreenSlots { get; set; }
		public byte[] MeasurementInfo { get; set; }
		public byte[] Pressure { get; set; }
		public byte[] Pressures { get; set; }
		public int Temperature { get; set; }
		public int Temperature2 { get; set; }
		public double HeaterTemperature { get; set; }
		public double HeaterTemperatureHS { get; set; }
		public double HeaterTemperatureIS { get; set; }
		public byte[] MeasurementInVariables { get; set; }
		public byte[] MeasurementOutVariables { get; set; }
		public byte[] Common0 { get; set; }
		public byte[] Common1 { get; set; }
		public int ExitCode { get; set; }
		public Results5 Result { get; set; }
		public bool IsDemo { get; set; }
		/// <summary>
		/// DateTime.MinValue marks "not set"; Merge relies on this and skips a MinValue source.
		/// </summary>
		public DateTime LogStart = DateTime.MinValue;
		/// <summary>
		/// True only when RawDataWBC has at least 100 bytes, RawDataRBC at least 104, ProbeV
		/// exactly 107, and the other listed buffers are non-null; their lengths, Pressures and the
		/// temperatures are not checked here.
		/// </summary>
		public bool IsReady {
			get {
				return
					RawDataWBC != null && RawDataWBC.Count() > 99 &&
					RawDataRBC != null && RawDataRBC.Count() > 103 &&
					Common1 != null && Common0 != null && MeasurementOutVariables != null && MeasurementInVariables != null && Pressure != null &&
					MeasurementInfo != null && HGBGreen != null && HGBGreenSlots != null && DCLevel != null && RBCHisto != null && ProbeV != null && ProbeV.Length == 107;
			}
		}

		public List<Optos> RSStateBefore { get; set; }
		public List<Optos> RSStateAfter { get; set; }

		/// <summary>
		/// Byte arrays are copied with Array.Clone, which fully duplicates byte contents. Result,
		/// RSStateBefore and RSStateAfter are not assigned, so they stay at their defaults in the
		/// clone.
		/// </summary>
		public object Clone() {
			var clone = new FluidicsOutParameter();
			clone.RawDataWBC = RawDataWBC == null ? null : new List<byte>(RawDataWBC);
			clone.RawDataRBC = RawDataRBC == null ? null : new List<byte>(RawDataRBC);
			clone.ProbeV = ProbeV == null ? null : (byte[])ProbeV.Clone();
			clone.DCLevel = DCLevel == null ? null : (byte[])DCLevel.Clone();
			clone.RBCHisto = RBCHisto == null ? null : (byte[])RBCHisto.Clone();
			clone.HGBGreen = HGBGreen == null ? null : (byte[])HGBGreen.Clone();
			clone.HGBGreenSlots = HGBGreenSlots == null ? null : (byte[])HGBGreenSlots.Clone();
			clone.Pressures = Pressures == null ? null : (byte[])Pressures.Clone();
			clone.MeasurementInfo = MeasurementInfo == null ? null : (byte[])MeasurementInfo.Clone();
			clone.Pressure = Pressure == null ? null : (byte[])Pressure.Clone();
			clone.MeasurementInVariables = MeasurementInVariables == null ? null : (byte[])MeasurementInVariables.Clone();
			clone.MeasurementOutVariables = MeasurementOutVariables == null ? null : (byte[])MeasurementOutVariables.Clone();
			clone.Common0 = Common0 == null ? null : (byte[])Common0.Clone();
			clone.Common1 = Common1 == null ? null : (byte[])Common1.Clone();

			clone.LogStart = LogStart;
			clone.IsDemo = IsDemo;
			clone.Temperature = Temperature;
			clone.Temperature2 = Temperature2;
			clone.HeaterTemperature = HeaterTemperature;
			clone.HeaterTemperatureHS = HeaterTemperatureHS;
			clone.HeaterTemperatureIS = HeaterTemperatureIS;
			clone.LimitType = LimitType;
			clone.ExitCode = ExitCode;

			return clone;
		}

		/// <summary>
		/// A null argument leaves this unchanged. A buffer is replaced only when the source's is
		/// non-null, and for the raw data also non-empty. The new value is always a copy, so later
		/// changes to outParam do not reach this instance.
		/// </summary>
		public FluidicsOutParameter Merge(FluidicsOutParameter outParam) {
			if(outParam == null) return this;

			if(outParam.RawDataWBC != null && outParam.RawDataWBC.Count() > 0) RawDataWBC = new List<byte>(outParam.RawDataWBC);
			if(outParam.RawDataRBC != null && outParam.RawDataRBC.Count() > 0) RawDataRBC = new List<byte>(outParam.RawDataRBC);
			if(outParam.ProbeV != null) ProbeV = (byte[])outParam.ProbeV.Clone();
			if(outParam.DCLevel != null) DCLevel = (byte[])outParam.DCLevel.Clone();
			if(outParam.RBCHisto != null) RBCHisto = (byte[])outParam.RBCHisto.Clone();
			if(outParam.HGBGreen != null) HGBGreen = (byte[])outParam.HGBGreen.Clone();
			if(outParam.HGBGreenSlots != null) HGBGreenSlots = (byte[])outParam.HGBGreenSlots.Clone();
			if(outParam.Pressures != null) Pressures = (byte[])outParam.Pressures.Clone();
			if(outParam.MeasurementInfo != null) MeasurementInfo = (byte[])outParam.MeasurementInfo.Clone();
			if(outParam.Pressure != null) Pressure = (byte[])outParam.Pressure.Clone();
			if(outParam.MeasurementInVariables != null) MeasurementInVariables = (byte[])outParam.MeasurementInVariables.Clone();
			if(outParam.MeasurementOutVariables != null) MeasurementOutVariables = (byte[])outParam.MeasurementOutVariables.Clone();
			if(outParam.Common0 != null) Common0 = (byte[])outParam.Common0.Clone();
			if(outParam.Common1 != null) Common1 = (byte[])outParam.Common1.Clone();
			// Copied without a check, because a bool has no "unset" value; a false in outParam
			// overrides a true here.
			IsDemo = outParam.IsDemo;
			// Zero means "not provided". For example, with outParam.Temperature = 0 and
			// this.Temperature = 37, the result keeps 37, so a real reading of zero can't be
			// merged in.
			if(outParam.Temperature != 0) Temperature = outParam.Temperature;
			if(outParam.Temperature2 != 0) Temperature2 = outParam.Temperature2;
			if(outParam.HeaterTemperature != 0) HeaterTemperature = outParam.HeaterTemperature;
			if(outParam.HeaterTemperatureHS != 0) HeaterTemperatureHS = outParam.HeaterTemperatureHS;
			if(outParam.HeaterTemperatureIS != 0) HeaterTemperatureIS = outParam.HeaterTemperatureIS;
			// LimitType is a string, which is immutable, so it is assigned directly rather than
			// copied.
			if(outParam.LimitType != null) LimitType = outParam.LimitType;
			if(outParam.LogStart != DateTime.MinValue) LogStart = outParam.LogStart;
			if(outParam.ExitCode != 0) ExitCode = outParam.ExitCode;

			return this;
		}

		/// <summary>
		/// The checks run in order and throw an Exception carrying a resource message on the first
		/// failure, so the method never returns false. For example, a 20-byte Common0 raises
		/// message 71 even when later buffers are also wrong.
		/// </summary>
		public bool IsValid() {
			if(RawDataWBC == null || RawDataWBC.Count() == 0) throw new Exception(Util.GetResourceMessage(1));
			if(RawDataRBC == null || RawDataRBC.Count() == 0) throw new Exception(Util.GetResourceMessage(36));
			if(Common0 == null || Common0.Length != 21) throw new Exception(Util.GetResourceMessage(71));
			if(Common1 == null || Common1.Length != 21) throw new Exception(Util.GetResourceMessage(114));
			if(MeasurementOutVariables == null || MeasurementOutVariables.Length != 22) throw new Exception(Util.GetResourceMessage(157));
			if(MeasurementInVariables == null || MeasurementInVariables.Length != 22) throw new Exception(Util.GetResourceMessage(232));
			if(Pressure == null || Pressure.Length != 22) throw new Exception(Util.GetResourceMessage(305));
			if(MeasurementInfo == null || MeasurementInfo.Length != 31) throw new Exception(Util.GetResourceMessage(350));
			if(HGBGreen == null || HGBGreen.Length != 23) throw new Exception(Util.GetResourceMessage(409));
			// An empty HGBGreenSlots array is accepted, and so is one of exactly 23 bytes; any
			// other length, or null, fails.
			if(HGBGreenSlots == null || (HGBGreenSlots.Length != 0 && HGBGreenSlots.Length != 23)) throw new Exception(Util.GetResourceMessage(454));
			if(DCLevel == null || DCLevel.Length != 21) throw new Exception(Util.GetResourceMessage(509));
			if(RBCHisto == null || RBCHisto.Length != 64) throw new Exception(Util.GetResourceMessage(552));
			if(ProbeV == null || ProbeV.Length != 107) throw new Exception(Util.GetResourceMessage(597));
			return true;
		}
	}
}
