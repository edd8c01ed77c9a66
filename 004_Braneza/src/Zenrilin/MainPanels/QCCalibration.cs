using System.Collections.Generic;
using System.Text;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;
using Braneza.Hephaestus;

namespace Braneza.Zenrilin.MainPanels
{
    /// <summary>
    /// Extends Calibration with QC specific functionality.
    /// </summary>
    public static partial class QCCalibration
    {
		private static List<Outcome> calibrationOutcomes;
		private static SamplingModes samplingMode;
		private static int firstCount;
		private static int secondCount;
		private static int runningIndex;
		private static bool extendedCalibration;
		private static string childName;
		private static string currentId;
		private static string currentText;

		public static Parameters[] RBCParameters;
		public static Parameters[] WBCParameters;
		public static Parameters[] PLTParameters;
		public static Parameters[] RBCAllParameters;
		public static Parameters[] WBCAllParameters;
		public static Parameters[] PLTAllParameters;

		#region static QCCalibration (static constructor)
		static QCCalibration()
		{
			calibrationOutcomes = new List<Outcome>();
            // The basic groups hold the parameters shown for calibration, while the All groups
            // also list the derived parameters. RBC adds Hct, MCH, MCHC and RDW, WBC adds the
            // absolute counts, and PLT is the same in both.
            RBCParameters = new Parameters[]{ Parameters.RBC, Parameters.MCV };
			WBCParameters = new Parameters[] { Parameters.WBC, Parameters.NEUP, Parameters.LYMP, Parameters.MONP, Parameters.EOSP, Parameters.BASP };
			PLTParameters = new Parameters[] { Parameters.PLT, Parameters.MPV };
			RBCAllParameters = new Parameters[]{ Parameters.RBC, Parameters.MCV, Parameters.HCT, Parameters.MCH, Parameters.MCHC, Parameters.RDWcv };
			WBCAllParameters = new Parameters[] { Parameters.WBC, Parameters.NEUP, Parameters.LYMP, Parameters.MONP, Parameters.EOSP, Parameters.BASP, Parameters.NEU, Parameters.LYM, Parameters.MON, Parameters.EOS, Parameters.BAS };
			PLTAllParameters = new Parameters[] { Parameters.PLT, Parameters.MPV };
			
			// No control is selected at start-up, the path shows the unknown text and the mode
			// defaults to CBC, so the panel has values to display before any control is chosen.
			SelectedQCID = string.Empty;
			SelectedQCPath = Localization.Strings.ResourceManager.GetString("sQCPathUnknown");
            SelectedSamplingMode = Braneza.Hephaestus.Data.SamplingModes.CBC.ToString();
		}
		#endregion static QCCalibration (static constructor)

        #region public static List<UIData> GetQC()
        /// <summary>
        /// The current QC control data that is getting acquired.
        /// </summary>
        public static List<UIData> GetQC()
        {
            List<UIData> _qc = new List<UIData>();
            _qc.AddRange(GetCurrentQCRadarAndLineCharts());

            return _qc;
        }
        #endregion

		#region public static int CalibrationItemCount
		/// <summary>
		/// The number of QC controls being calibrated.
		/// </summary>
		public static int CalibrationItemCount
		{
			get { return calibrationOutcomes.Count; }
		}
		#endregion public static int CalibrationItemCount

		#region public static int CalibrationRunningIndex
		/// <summary>
		/// The index of the QC control being calibrated.
		/// </summary>
		public static int CalibrationRunningIndex
		{
			get { return runningIndex; }
			private set { runningIndex = value; }
		}
		#endregion public static int CalibrationRunningIndex

		#region public static bool ExtendedCalibration
		/// <summary>
		/// Indicates that extended calibration is applicable to QC.
		/// </summary>
		public static bool ExtendedCalibration
		{
			get { return extendedCalibration; }
			set { extendedCalibration = value; }
		}
		#endregion public static bool ExtendedCalibration

		#region public static Calibration CalibrationDemand
		private static Calibration calibrationDemand;

		/// <summary>
		/// Specifies whether the calibration is Automatic or Manual.
		/// </summary>
		public static Calibration CalibrationDemand
		{
			get { return (Calibration)calibrationDemand; }
			set { calibrationDemand = value; }
		}
		#endregion public static Calibration CalibrationDemand

		
		#region public static Braneza.Hephaestus.Data.Outcome GetOutcome(int index)
		/// <summary>
		/// Gets a sample based on index.
		/// </summary>
		/// <returns>Returns a Sample based on the supplied index; returns the current session outcome if a sample does not exist at the specified position.</returns>
		public static Outcome GetOutcome(int index)
		{
			// Index is 1-based: 1 returns the first stored outcome and Count returns the last.
			// Zero, a negative index or one past Count falls back to the current session outcome
			// rather than throwing.
			if (index > 0 && calibrationOutcomes.Count >= index)
				return calibrationOutcomes[index - 1];
			else 
				return Execution.LastOutcome;
		}
		#endregion public static Outcome GetOutcome(int index)

		#region public static CalibrationFactorsData GetCalibrationFactorsData()
		/// <summary>
		/// Gets the most current set of factors related to the optional extended calibration.  
		/// </summary>
		/// <returns>
		/// Returns the factors determined by the most current extended factors calibration.
		/// </returns>
		public static CalibrationFactorsData GetCalibrationFactorsData(string mode)
		{
			CalibrationFactorsData ret;
			// The mode is compared with localized resource strings, so callers must pass the text
			// exactly as the resource returns it. Any other text, including an empty string, takes
			// the default branch.
			if (mode == Localization.Strings.ResourceManager.GetString("sQCModeCBC"))
			{
				// Each factor is read from a fixed slot of the stored record: F13 is WBC, F0 RBC,
				// F1 HGB, F2 MCV, F7 RDW, F8 PLT and F9 MPV. The same mapping is repeated in all
				// three branches and must stay aligned with the switch below.
				Factor initialValues  = Factors.Instance.GetLastByLevel(FactorLevels.CBC);
				// Every branch builds the result with the current extended-calibration flag, so
				// that flag must be set before this is called.
				ret = new CalibrationFactorsData(extendedCalibration); 

				ret.Mode = SamplingModes.CBC;
				// Factors are formatted with the parser's default format so that the strings
				// compare and parse consistently with the NewFactor strings that replace them
				// below.
				ret.FactorWBC = initialValues.F13.ToString(Parser.DefaultFormat);
				ret.FactorRBC = initialValues.F0.ToString(Parser.DefaultFormat);
				ret.FactorHGB = initialValues.F1.ToString(Parser.DefaultFormat);
				ret.FactorMCV = initialValues.F2.ToString(Parser.DefaultFormat);
				ret.FactorRDW = initialValues.F7.ToString(Parser.DefaultFormat);
				ret.FactorPLT = initialValues.F8.ToString(Parser.DefaultFormat);
				ret.FactorMPV = initialValues.F9.ToString(Parser.DefaultFormat);
			}
			else if (mode == Localization.Strings.ResourceManager.GetString("sQCModeCBCDiff"))
			{
				Factor initialValues  = Factors.Instance.GetLastByLevel(FactorLevels.CBC_DIFF);
				ret = new CalibrationFactorsData(extendedCalibration); 

				ret.Mode = SamplingModes.CBC_DIFF;
				ret.FactorWBC = initialValues.F13.ToString(Parser.DefaultFormat);
				ret.FactorRBC = initialValues.F0.ToString(Parser.DefaultFormat);
				ret.FactorHGB = initialValues.F1.ToString(Parser.DefaultFormat);
				ret.FactorMCV = initialValues.F2.ToString(Parser.DefaultFormat);
				ret.FactorRDW = initialValues.F7.ToString(Parser.DefaultFormat);
				ret.FactorPLT = initialValues.F8.ToString(Parser.DefaultFormat);
				ret.FactorMPV = initialValues.F9.ToString(Parser.DefaultFormat);
			}
			else
			{
				// Only this branch merges calculated values. The stored factors are loaded first
				// as a baseline, then any entry in the calibration data with a matching
				// default-factor ID replaces the corresponding field, so a parameter with no new
				// value keeps its last stored factor.
				List<CalibrationDataView> cvdCol = GetCalibrationData();
				// The factor level follows the tracked sampling mode, not the mode argument: CBC
				// maps to the CBC level and every other mode maps to the DIFF level, never
				// CBC_DIFF.
				Factor initialValues = Factors.Instance.GetLastByLevel(samplingMode == SamplingModes.CBC ? FactorLevels.CBC : FactorLevels.DIFF);
	
				ret = new CalibrationFactorsData(extendedCalibration); 

				ret.Mode = (SamplingModes)samplingMode;
				ret.FactorWBC = initialValues.F13.ToString(Parser.DefaultFormat);
				ret.FactorRBC = initialValues.F0.ToString(Parser.DefaultFormat);
				ret.FactorHGB = initialValues.F1.ToString(Parser.DefaultFormat);
				ret.FactorMCV = initialValues.F2.ToString(Parser.DefaultFormat);
				ret.FactorRDW = initialValues.F7.ToString(Parser.DefaultFormat);
				ret.FactorPLT = initialValues.F8.ToString(Parser.DefaultFormat);
				ret.FactorMPV = initialValues.F9.ToString(Parser.DefaultFormat);

				// Entries whose ID is not one of the seven default-factor IDs are ignored. If an
				// ID appears more than once, the last entry in the list wins.
				foreach(CalibrationDataView cvd in cvdCol)
				{
					switch (cvd.ID)
					{
						case CalibrationDataIDs.WBC: ret.FactorWBC = cvd.NewFactor; break;
						case CalibrationDataIDs.RBC: ret.FactorRBC = cvd.NewFactor; break;
						case CalibrationDataIDs.HGB: ret.FactorHGB = cvd.NewFactor; break;
						case CalibrationDataIDs.MCV: ret.FactorMCV = cvd.NewFactor; break;
						case CalibrationDataIDs.RDWcv: ret.FactorRDW = cvd.NewFactor; break;
						case CalibrationDataIDs.PLT: ret.FactorPLT = cvd.NewFactor; break;
						case CalibrationDataIDs.MPV: ret.FactorMPV = cvd.NewFactor; break;
					}
				}
			}

			return ret;
		}
		#endregion public static CalibrationFactorsData GetCalibrationFactorsData()
	}
}
