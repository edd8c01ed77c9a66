using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

using Braneza.Zenrilin.User_Interface;
using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using AP = Braneza.Athene;
using AEV = Braneza.Athene;
using System.IO;
using RunWorkerCompletedEventHandlerCE = System.ComponentModel.RunWorkerCompletedEventHandlerCE;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Execution
    {
        /// <summary>
        /// gets specific analyze results summary
        /// </summary>
        public static ResultTypeView GetResultTypeView()
        {
            var resultList = new List<System.Tuple<Strings, int, Strings>>();
            // Each row pairs a label, a count and a second label; outcome rows count only the
            // items the given filter accepts, while calibration and quality control rows count
            // every item.
            resultList.Add(new System.Tuple<Strings, int, Strings>((Strings)16, Outcomes.Instance.GetItems().Where(NavigatePackage).Count(), (Strings)26));
            resultList.Add(new System.Tuple<Strings, int, Strings>((Strings)27, Calibrations.Instance.GetItems().Count, (Strings)32));
            resultList.Add(new System.Tuple<Strings, int, Strings>((Strings)35, QCs.Instance.GetItems().Count, (Strings)41));
            resultList.Add(new System.Tuple<Strings, int, Strings>((Strings)19, Outcomes.Instance.GetItems().Where(FreeView).Count(), (Strings)50));
            resultList.Add(new System.Tuple<Strings, int, Strings>((Strings)22, Outcomes.Instance.GetItems().Where(AttachDialog).Count(), (Strings)56));
            return new ResultTypeView(resultList);
        }

        /// <summary>
        /// runs evaluation process for given histograms
        /// </summary>
        /// <param name="wbcHisto">white blood cell histogram to evaluate</param>
        /// <param name="rbcHisto">red blood cell histogram to evaluate</param>
        /// <param name="hgb">hemoglobin to evaluate</param>
        /// <param name="outcome">outcome object that was passed during setup or the fresh one for the result view</param>
        /// <param name="callback">a method to invoke after the evaluation operations</param>
        public static bool ProcessHistograms(byte[] wbcHisto, byte[] rbcHisto, byte[] hgb, Outcome outcome, RunWorkerCompletedEventHandlerCE callback)
        {
            try
            {
                // These static fields are set or reset on every run, so all callers share this
                // state.
                windowCount = outcome;
                var evaluation = new AEV.EvaluationOutcome();
                addressList = false;
                parentFilter = false;
                syncObjectEnabled = string.Empty;
                // Enum names must match between the two enum types, ignoring case; a name with no
                // match throws ArgumentException, which the outer catch turns into false.
                evaluation.Type = (AP.OutcomeTypes)Enum.Parse(typeof(AP.OutcomeTypes), outcome.Type.ToString(), true);
                evaluation.SamplingMode = (AP.SamplingModes)Enum.Parse(typeof(AP.SamplingModes), outcome.SamplingMode.ToString(), true);
                // Saving the raw data is best effort: any file error is swallowed so that
                // evaluation still runs.
                try
                {
                    // Files are written only when the \Images\ folder already exists; it is never
                    // created here.
                    var releasesDir = new DirectoryInfo(@"\Images\");
                    if (releasesDir.Exists)
                    {
                        DateTime now = DateTime.Now;
                        // Names carry only the day, so FileMode.Create replaces a file of the same
                        // name written earlier that day.
                        string dtt = now.ToString("yyyyMMdd");
                        using (FileStream fs = new FileStream(releasesDir.FullName + @"\WBC_" + dtt + "_GT.Anh", FileMode.Create, FileAccess.Write, FileShare.Write))
                            fs.Write(wbcHisto, 0, wbcHisto.Length);
                        using (FileStream fs = new FileStream(releasesDir.FullName + @"\RBC_" + dtt + "_GT.Anh", FileMode.Create, FileAccess.Write, FileShare.Write))
                            fs.Write(rbcHisto, 0, rbcHisto.Length);
                        using (FileStream fs = new FileStream(releasesDir.FullName + @"\HGB_" + dtt + "_GT.Anh", FileMode.Create, FileAccess.Write, FileShare.Write))
                            fs.Write(hgb, 0, hgb.Length);
                    }
                }
                catch (Exception)
                { }

                // Each factor is the product of three stored calibration factors, each the latest
                // for its level; STAT sampling uses one set of levels, every other mode another.
                // For example 1.02 * 0.98 * 1.01 gives about 1.0096.
                var fIn = new AEV.EvaluationFactor()
                {
                    F0 = evaluation.SamplingMode == AP.SamplingModes.STAT ? Factors.Instance.GetLastByLevel((FactorLevels)19).F0 * Factors.Instance.GetLastByLevel((FactorLevels)22).F0 * Factors.Instance.GetLastByLevel((FactorLevels)23).F0 : Factors.Instance.GetLastByLevel((FactorLevels)20).F0 * Factors.Instance.GetLastByLevel((FactorLevels)21).F0 * Factors.Instance.GetLastByLevel((FactorLevels)24).F0,
                    F1 = evaluation.SamplingMode == AP.SamplingModes.STAT ? Factors.Instance.GetLastByLevel((FactorLevels)25).F1 * Factors.Instance.GetLastByLevel((FactorLevels)28).F1 * Factors.Instance.GetLastByLevel((FactorLevels)29).F1 : Factors.Instance.GetLastByLevel((FactorLevels)26).F1 * Factors.Instance.GetLastByLevel((FactorLevels)27).F1 * Factors.Instance.GetLastByLevel((FactorLevels)30).F1,
                    F2 = evaluation.SamplingMode == AP.SamplingModes.STAT ? Factors.Instance.GetLastByLevel((FactorLevels)31).F2 * Factors.Instance.GetLastByLevel((FactorLevels)34).F2 * Factors.Instance.GetLastByLevel((FactorLevels)35).F2 : Factors.Instance.GetLastByLevel((FactorLevels)32).F2 * Factors.Instance.GetLastByLevel((FactorLevels)33).F2 * Factors.Instance.GetLastByLevel((FactorLevels)36).F2,
                    F8 = evaluation.SamplingMode == AP.SamplingModes.STAT ? Factors.Instance.GetLastByLevel((FactorLevels)37).F8 * Factors.Instance.GetLastByLevel((FactorLevels)40).F8 * Factors.Instance.GetLastByLevel((FactorLevels)41).F8 : Factors.Instance.GetLastByLevel((FactorLevels)38).F8 * Factors.Instance.GetLastByLevel((FactorLevels)39).F8 * Factors.Instance.GetLastByLevel((FactorLevels)42).F8,
                    F9 = evaluation.SamplingMode == AP.SamplingModes.STAT ? Factors.Instance.GetLastByLevel((FactorLevels)43).F9 * Factors.Instance.GetLastByLevel((FactorLevels)46).F9 * Factors.Instance.GetLastByLevel((FactorLevels)47).F9 : Factors.Instance.GetLastByLevel((FactorLevels)44).F9 * Factors.Instance.GetLastByLevel((FactorLevels)45).F9 * Factors.Instance.GetLastByLevel((FactorLevels)48).F9
                };

                bool result = AEV.Evaluation.EvaluateRBC(rbcHisto, hgb, ref evaluation, ProcessManager.PublishConfig(24500), fIn, null, new RunWorkerCompletedEventHandlerCE(callback));
                // The WBC correction uses only F13, built the same way from three levels chosen by
                // sampling mode.
                var wbcFactor = new AEV.EvaluationFactor
                {
                    F13 = evaluation.SamplingMode == AP.SamplingModes.STAT ? Factors.Instance.GetLastByLevel((FactorLevels)53).F13 * Factors.Instance.GetLastByLevel((FactorLevels)56).F13 * Factors.Instance.GetLastByLevel((FactorLevels)57).F13 : Factors.Instance.GetLastByLevel((FactorLevels)49).F13 * Factors.Instance.GetLastByLevel((FactorLevels)52).F13 * Factors.Instance.GetLastByLevel((FactorLevels)55).F13
                };

                // The WBC result replaces the RBC one in result, and neither decides the return
                // value; true only means no exception was thrown.
                result = AEV.Evaluation.EvaluateWBC(wbcHisto, ref evaluation, ProcessManager.PublishConfig(24644), ProcessManager.PublishConfig(24648), wbcFactor, null, new RunWorkerCompletedEventHandlerCE(callback));
            }
            catch (Exception)
            {
                // Any exception during setup or evaluation is reported as false.
                return false;
            }
            return true;
        }
    }
}
