using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Security.Principal;
using System.Xml.Serialization;
using System.Reflection;

using Braneza.Thalia.Globalization;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;
using System.Xml.XPath;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class QCCalibration
    {
		#region SelectClient
#if FACTOR_FLAGS
		// Another product's Factor.Flags ("Active"), which no file holds; nothing calls this.
		internal static void SelectClient()
		{
			// Only the F0, F1, F2, F7, F8, F9 and F13 fields are read, mapped to RBC, HGB, MCV,
			// RDWcv, PLT, MPV and WBC. The same mapping must hold in every section.
			var create = new HistoryCalibration();
			#region CU
            //Load CU QC for QCID and all levels
            Factor targetCU = Factors.Instance.GetLastByLevel(FactorLevels.LevelTargetCU);
			// "F2" uses the current culture, so the decimal separator follows the device locale.
			create.WBC_CU = targetCU.F13.ToString("F2");
			create.RBC_CU = targetCU.F0.ToString("F2");
			create.HGB_CU = targetCU.F1.ToString("F2");
			create.MCV_CU = targetCU.F2.ToString("F2");
			create.RDWcv_CU = targetCU.F7.ToString("F2");
			create.PLT_CU = targetCU.F8.ToString("F2");
			create.MPV_CU = targetCU.F9.ToString("F2");
            
            //Load CF QC for QCID and all levels
            Factor targetCF = Factors.Instance.GetLastByLevel(FactorLevels.LevelTargetCF);
			create.WBC_CF = targetCF.F13.ToString("F2");
			create.RBC_CF = targetCF.F0.ToString("F2");
			create.HGB_CF = targetCF.F1.ToString("F2");
			create.MCV_CF = targetCF.F2.ToString("F2");
			create.RDWcv_CF = targetCF.F7.ToString("F2");
			create.PLT_CF = targetCF.F8.ToString("F2");
			create.MPV_CF = targetCF.F9.ToString("F2");
			
            //Calculate CM save to create.
			create.WBC_CM = (targetCU.F13 * targetCF.F13).ToString("F2");
			// Each M value is the product of the unrounded factors, rounded only after
			// multiplying. Example: 1.005 × 1.005 = 1.010025 gives "1.01", while the shown CU and
			// CF are each 1.005 formatted to two decimals.
			create.RBC_CM = (targetCU.F0 * targetCF.F0).ToString("F2");
			create.HGB_CM = (targetCU.F1 * targetCF.F1).ToString("F2");
			create.MCV_CM = (targetCU.F2 * targetCF.F2).ToString("F2");
			create.RDWcv_CM = (targetCU.F7 * targetCF.F7).ToString("F2");
			create.PLT_CM = (targetCU.F8 * targetCF.F8).ToString("F2");
			create.MPV_CM = (targetCU.F9 * targetCF.F9).ToString("F2");
			#endregion
			#region PU
			// Neutral factor of 1.0 for each of the seven parameters, so with no PU record the PU
			// values show 1.00 and PM equals PF.
			var LevelPU = new Factor
                              {
                                  F13 = 1.0, F0 = 1.0, F1 = 1.0, F2 = 1.0, 
                                  F7 = 1.0, F8 = 1.0, F9 = 1.0
                              };
            //you calculate PU
            List<Factor> PU_DATA = Factors.Instance.GetItems()
							.Where(l => (FactorLevels)l.Level == FactorLevels.LevelPUCV ||
								(FactorLevels)l.Level == FactorLevels.LevelPUMean)
							.OrderByDescending(y => y.Date).ToList();
            // CV and Mean records are mixed in one list, so the newest of the two kinds wins,
            // whichever it is.
            if (PU_DATA.Count > 0)
				LevelPU = PU_DATA[0];

            //Load PU QC for QCID and all levels
            create.WBC_PU = LevelPU.F13.ToString("F2");
            create.RBC_PU = LevelPU.F0.ToString("F2");
            create.HGB_PU = LevelPU.F1.ToString("F2");
            create.MCV_PU = LevelPU.F2.ToString("F2");
            create.RDWcv_PU = LevelPU.F7.ToString("F2");
            create.PLT_PU = LevelPU.F8.ToString("F2");
            create.MPV_PU = LevelPU.F9.ToString("F2");
            #endregion
            // PF falls back to the CF factor, not to 1.0, so with no PFMean record the PF values
            // repeat the CF values and PM becomes PU times CF.
            Factor packagePF = targetCF;
            //you calculate PF
            List<Factor> PF_DATA = Factors.Instance.GetItems()
							.Where(l => (FactorLevels)l.Level == FactorLevels.LevelPFMean)
							.OrderByDescending(y => y.Date).ToList();
            if (PF_DATA.Count > 0)
				packagePF = PF_DATA[0];
            
            //Load PF QC for QCID and all levels
            create.WBC_PF = packagePF.F13.ToString("F2");
            create.RBC_PF = packagePF.F0.ToString("F2");
            create.HGB_PF = packagePF.F1.ToString("F2");
            create.MCV_PF = packagePF.F2.ToString("F2");
            create.RDWcv_PF = packagePF.F7.ToString("F2");
            create.PLT_PF = packagePF.F8.ToString("F2");
            create.MPV_PF = packagePF.F9.ToString("F2");
            
            //Calculate PM save to create.
            create.WBC_PM = (LevelPU.F13 * packagePF.F13).ToString("F2");
            create.RBC_PM = (LevelPU.F0 * packagePF.F0).ToString("F2");
            create.HGB_PM = (LevelPU.F1 * packagePF.F1).ToString("F2");
            create.MCV_PM = (LevelPU.F2 * packagePF.F2).ToString("F2");
            create.RDWcv_PM = (LevelPU.F7 * packagePF.F7).ToString("F2");
            create.PLT_PM = (LevelPU.F8 * packagePF.F8).ToString("F2");
            create.MPV_PM = (LevelPU.F9 * packagePF.F9).ToString("F2");
            #region OF
            // Neutral 1.0 fallback so OM still has a value when no OFMean record exists.
            Factor OFMean = new Factor {F0 = 1.0,F1 = 1.0,F2 = 1.0,F7 = 1.0
											,F8 = 1.0,F9 = 1.0,F13 = 1.0};
            //you calculate OF
            List<Factor> OF_DATA = Factors.Instance.GetItems()
							.Where(l => (FactorLevels)l.Level == FactorLevels.LevelOFMean)
							.OrderBy(y => y.Date).ToList();
            // Sorted ascending so OF_ENTRY[0] is the earliest entry, which is the one used as the
            // reference time below.
            List<Factor> OF_ENTRY = Factors.Instance.GetItems()
							.Where(l => (FactorLevels)l.Level == FactorLevels.LevelOFEntry)
							.OrderBy(y => y.Date).ToList();
            if (OF_DATA.Count > 0)
            {
				// OF_DATA is sorted ascending, so without any OFEntry this takes the oldest
				// OFMean, not the newest as PU and PF do.
				OFMean = OF_DATA[0];
				if (OF_ENTRY.Count > 0)
				{
					// Picks the OFMean whose Time is closest to the earliest OFEntry, in either
					// direction, since Duration() drops the sign. Example: an entry at 10:00 with
					// means at 09:50 and 10:20 picks the 09:50 mean. A tie keeps the earlier mean,
					// because OrderBy is stable and OF_DATA is already sorted oldest first.
					List<Factor> OF_NEAREST = OF_DATA
							.OrderBy(y => (y.Date - OF_ENTRY[0].Date).Duration()).ToList();
					if (OF_NEAREST.Count > 0)
						OFMean = OF_NEAREST[0];
				}
            }
            
			//Load OF QC for QCID and all levels
            create.WBC_OF = OFMean.F13.ToString("F2");
			create.RBC_OF = OFMean.F0.ToString("F2");
			create.HGB_OF = OFMean.F1.ToString("F2");
            create.MCV_OF = OFMean.F2.ToString("F2");
			create.RDWcv_OF = OFMean.F7.ToString("F2");
			create.PLT_OF = OFMean.F8.ToString("F2");
			create.MPV_OF = OFMean.F9.ToString("F2");
            // Neutral 1.0 fallback, so OM equals OF when no record is flagged "Active".
            var QC_OU = new Factor {F13 = 1.0, F0 = 1.0, F1 = 1.0, F2 = 1.0, 
                                      F7 = 1.0, F8 = 1.0, F9 = 1.0};
            //you calculate OU

            List<Factor> OU_DATA = Factors.Instance.GetItems()
							.Where( l => l.Flags == "Active" )
							.ToList();
            // OU is chosen by the "Active" flag alone, not by level or time, so the first active
            // record in GetItems order is used. With none, OU stays at 1.0 and OM equals OF.
            if(OU_DATA.Count > 0)
					QC_OU = OU_DATA[0];
			
            //Load OU QC for QCID and all levels
            create.WBC_OU = QC_OU.F13.ToString("F2");
			create.RBC_OU = QC_OU.F0.ToString("F2");
			create.HGB_OU = QC_OU.F1.ToString("F2");
			create.MCV_OU = QC_OU.F2.ToString("F2");
			create.RDWcv_OU = QC_OU.F7.ToString("F2");
			create.PLT_OU = QC_OU.F8.ToString("F2");
			create.MPV_OU = QC_OU.F9.ToString("F2");
			
            //Calculate OM save to create.
			create.WBC_OM = (QC_OU.F13 * OFMean.F13).ToString("F2");
			create.RBC_OM = (QC_OU.F0 * OFMean.F0).ToString("F2");
			create.HGB_OM = (QC_OU.F1 * OFMean.F1).ToString("F2");
			create.MCV_OM = (QC_OU.F2 * OFMean.F2).ToString("F2");
			create.RDWcv_OM = (QC_OU.F7 * OFMean.F7).ToString("F2");
			create.PLT_OM = (QC_OU.F8 * OFMean.F8).ToString("F2");
			create.MPV_OM = (QC_OU.F9 * OFMean.F9).ToString("F2");
        	#endregion
			// Sends the fully filled record to the calibration screen. All fields must be set
			// before this call.
			CyclopsInterface.PostMessage(new StringBuilder("Calibration"), create);
		}
#endif
		#endregion
        #region Filters

		/// <summary>
		/// Matches a CalibrationTarget by its numeric ID. The helpers below differ only in the ID
		/// value.
		/// </summary>
		private static bool DeployBitmap(CalibrationTarget createcomponent) { return (int)createcomponent.ID == 2; }

		private static bool CopyGroup(CalibrationTarget createcomponent) { return (int)createcomponent.ID == 3; }

		private static bool SaveDialog(CalibrationTarget createcomponent) { return (int)createcomponent.ID == 21; }

		private static bool ClearDisk(CalibrationTarget createcomponent) { return (int)createcomponent.ID == 22; }

		private static bool FreeGroup(CalibrationTarget createcomponent) { return (int)createcomponent.ID == 23; }

		private static bool BatchBuildStub(CalibrationTarget createcomponent) { return (int)createcomponent.ID == 24; }

		private static bool ProcessDevice(CalibrationTarget createcomponent) { return (int)createcomponent.ID == 25; }

		private static bool GenerateMemory(PropertyInfo search)
		{
			// True when the property carries at least one TranslateAttribute, inherited attributes
			// not counted.
			return search.GetCustomAttributes(typeof(TranslateAttribute), false).Count() > 0;
		}

		private static bool AddPlugin(PropertyInfo search)
		{
			return search.GetCustomAttributes(typeof(TranslateAttribute), false).Count() > 0;
		}

		private static bool ListToolbox(QC qc) { return qc.FactoryID == SelectedQCID; }

		private static bool JoinMenu(Outcome qcd)
		{
			// True when any of the four flag strings is non-empty. A null flag string throws here.
			return qcd.WBCFlags.Length > 0 ||
				qcd.RBCFlags.Length > 0 ||
				qcd.PLTFlags.Length > 0 ||
				qcd.TechnicalFlags.Length > 0;
		}

		private static bool PrintEditor(QC qc) { return qc.FactoryID == SelectedQCID; }

		private static bool FindBuilder(PropertyInfo search)
		{
			return search.GetCustomAttributes(typeof(TranslateAttribute), false).Count() > 0;
		}

		private static bool NavigateCommand(QC qc) { return qc.FactoryID == SelectedQCID; }

		private static bool ClearAssistant(QC qc) { return qc.FactoryID == SelectedQCID; }

		private static bool SearchDeployment(QC qc) { return qc.FactoryID == SelectedQCID; }

		private static bool CloneQueue(Outcome qcd)
		{
			return qcd.WBCFlags.Length > 0 ||
				qcd.RBCFlags.Length > 0 ||
				qcd.PLTFlags.Length > 0 ||
				qcd.TechnicalFlags.Length > 0;
		}

		private static bool SearchToolbox(QC qc) { return qc.FactoryID == SelectedQCID; }

		private static bool ExtractControl(QC qc) { return qc.FactoryID == SelectedQCID; }

		private static bool PublishIcon(PropertyInfo search)
		{
			return search.GetCustomAttributes(typeof(TranslateAttribute), false).Count() > 0;
		}

		private static string CloneDockingPane(string k, string n)
		{
			// Joins the two strings with one space between them. A null argument is treated as
			// empty by string.Concat.
			return string.Concat(k, new string(new char[] { ' ' }), n);
		}

		private static string ReduceXmlFile(PropertyInfo search)
		{
			// Throws if the property has no TranslateAttribute. Call it only on properties that
			// pass the attribute check above.
			return ((Enum)search.GetCustomAttributes(typeof(TranslateAttribute), false).Cast<TranslateAttribute>().First().Parameter).GetTranslateAttribute().Translate();
		}

		private static string InsertComponent(string k, string n)
		{
			return string.Concat(k, new string(new char[] { ' ' }), n);
		}

		private static bool SearchPane(QC qc) { return qc.FactoryID == SelectedQCID; }

		private static string UpdateOptions(string k, string n)
		{
			return string.Concat(k, new string(new char[] { ' ' }), n);
		}

		private static bool AttachServer(QC qc) { return qc.FactoryID == SelectedQCID; }

		private static bool FindDirectory(PropertyInfo search)
		{
			return search.GetCustomAttributes(typeof(TranslateAttribute), false).Count() > 0;
		}

		private static string ProcessView(string k, string n)
		{
			return string.Concat(k, new string(new char[] { ' ' }), n);
		}

		private static string DisableView(string k, string n)
		{
			// Same as the joins above but uses a slash instead of a space.
			return string.Concat(k, new string(new char[] { '/' }), n);
		}
		#endregion
    }
}
