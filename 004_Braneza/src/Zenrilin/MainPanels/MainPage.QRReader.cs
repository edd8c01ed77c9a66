/*
 * Reads a QR code through a modal scanner dialog and routes the trimmed text, by one type
 * character, to plasma reagent registration, QC template sorting or assistant calibration editing.
 * It also builds a plasma reagent code from a known reagent definition and registers it through
 * the same builder. Both paths report each result as a toast hint and a saved log entry, whose
 * level is Debug when the EnableLog setting equals TrueString and Release otherwise. Progress
 * reaches the UI through CyclopsInterface.PostMessage with UIData messages: DeletePane turns an
 * indeterminate indicator on after the dialog returns OK, and its finally block always posts the
 * matching off message. The static optionsEnabled handler is created on first use and reused by
 * every later dialog.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

using Braneza.Thalia.CYSAFEN;
using Braneza.Thalia.Globalization;

using Braneza.Hermes;
using Braneza.Hermes.QRCode;

using Braneza.Hephaestus.Data;


using Braneza.Zenrilin.User_Interface;
namespace Braneza.Zenrilin.MainPanels
{
    public static partial class MainPage
    {
        /// <summary>
        /// Returns the reagent picked after a plasma scan, or null when the dialog is cancelled,
        /// the code has another type, the match count is neither 1 nor 3, or an exception is
        /// caught; failures surface only as hints, never as thrown exceptions.
        /// </summary>
        internal static Reagent DeletePane()
        {
            //Input dialog get plasma upload
            Reagent _ReagentBulked = null;
            try
            {
                // The handler is built once and kept in the shared static field, so each later
                // dialog receives the same delegate instance.
                if (optionsEnabled == null)
                    optionsEnabled = new LogEventHandler(ExtractClient);

                // The dialog receives the handler, the current CYSAFEN value as an int and the log
                // level as text.
                FormQRReader _Locker = new FormQRReader(optionsEnabled, (int)CYSAFEN.Current, Supervision.LogLevel.ToString()); //Pass event with contructor.

                // The dialog has a fixed 480 by 480 size, and Left and Top are set to the top-left
                // corner before it is shown.
                _Locker.Size = new System.Drawing.Size(480, 480);//tablet 480 480, touchscreen: 480, 550
                _Locker.Left = 0;
                _Locker.Top = 0;

                // Any result other than OK skips all parsing, but the finally block still posts
                // the indicator-off message.
                if (_Locker.ShowDialog() == DialogResult.OK)
                {
                    StringBuilder _LedIndx = new StringBuilder(Core.EOL);
                    bool _LotUpdated = false;

                    // Show processing visual
                    UIData _UIDataShow = new UIData();

                    _UIDataShow.ID = UIDataIDs.ShowIndeterminate;

                    _UIDataShow.DataMain = Strings.ProcessingRequest.Translate();

                    // The sub-text carries the numeric value of CoreStates.Manipulate as a string,
                    // not a translated label.
                    _UIDataShow.DataSub = ((int)CoreStates.Manipulate).ToString();

                    CyclopsInterface.PostMessage(_LedIndx, _UIDataShow);

                    // Drops the last Offset characters of the scanned text before parsing. A code
                    // shorter than Offset throws here, and the general catch shows it in a hint.
                    String _MethodPath = _Locker.QRCodeString.Remove(_Locker.QRCodeString.Length - Offset, Offset);

                    // The type is the single character at IndexHTML of the trimmed text; an index
                    // past its end throws and is reported by the general catch.
                    switch (_MethodPath[IndexHTML])
                    {
                        // The type characters are hidden values, not constants, so they are
                        // matched by guards.
                        case char type when type == IDPlasma || type == IDPlasmaSuppl
                            || type == IDPlamaRecalibrator://Plasma
                            DatabaseConverter _ReagentProcessorBulk = new DatabaseConverter();

                            String _AuxData;
                            // Item1 is the success flag, which is reused for the log type and for
                            // the final lot-updated message; Item2 and Item3 feed the log and hint
                            // text, and a non-empty _AuxData is later passed to OpenReagentLot.
                            _ReagentProcessorBulk._ActionProperties = Reags.RegisterReagentBarcode(_MethodPath, out _AuxData);
                            _LotUpdated = _ReagentProcessorBulk._ActionProperties.Item1;

                            // All reagents are filtered with the converter's SelectIcon predicate,
                            // and the number of matches decides which reagent is returned.
                            IEnumerable<Reagent> _BulkSamples = Reagents.Instance.GetItems().Where(_ReagentProcessorBulk.SelectIcon);

                            // Any other count, including zero, leaves the result null.
                            switch (_BulkSamples.Count())
                            {
                                case 1:
                                    _ReagentBulked = _BulkSamples.ToList()[FirstRow];
                                    break;

                                case 3:
                                    // With three matches, Unregister narrows the set to one
                                    // reagent; if none fits the result is null, and if several fit
                                    // SingleOrDefault throws, which the general catch reports.
                                    _ReagentBulked = _BulkSamples.SingleOrDefault(Unregister);
                                    break;
                            }

                            // Save log
                            Log _Log = Logs.Instance.Save(new Log() { Type = _ReagentProcessorBulk._ActionProperties.Item1 ? LogTypes.Information : LogTypes.Error, DataToTranslate = _ReagentProcessorBulk._ActionProperties.Item2, Data = _ReagentProcessorBulk._ActionProperties.Item3, Level = Settings.Instance[SettingNames.EnableLog].Value == TrueString ? LogLevels.Debug : LogLevels.Release });

                            // Show hint
                            SendHint(new HintView() { Type = HintType.Toast, Header = LogTypes.Information, DataToTranslate = _ReagentProcessorBulk._ActionProperties.Item2, Data = _ReagentProcessorBulk._ActionProperties.Item3, IsTechnocratic = false });

                            // The selection index is reset to FirstRow before either the lot view
                            // or the lists are refreshed.
                            Reags.SetIndex(FirstRow);
                            //Show bulk list
                            if (!String.IsNullOrEmpty(_AuxData))
                                Reags.OpenReagentLot(_AuxData);
                            else
                            {
                                // Without extra data, the bulk list (built with a null argument)
                                // and then the reagent list are both posted to the main page.
                                CyclopsInterface.PostMessage(new StringBuilder(View.MainPage), Reags.GetBulkReagentListView(null));
                                CyclopsInterface.PostMessage(new StringBuilder(View.MainPage), Reags.GetReagentListView());
                            }
                            break;
                        case char type when type == IDQC: //QC
                            // The tuple has the same layout as the plasma result: success flag,
                            // translatable message and extra text.
                            System.Tuple<bool, Strings, String> _UpdateActionProperties = QCCalibration.SortTemplate(_MethodPath);//Make sort and extract concentrations from QeRcode

                            // Save log

                            Log _LogQC = Logs.Instance.Save(new Log() { Type = _UpdateActionProperties.Item1 ? LogTypes.Information : LogTypes.Error, DataToTranslate = _UpdateActionProperties.Item2, Data = _UpdateActionProperties.Item3, Level = Settings.Instance[SettingNames.EnableLog].Value == TrueString ? LogLevels.Debug : LogLevels.Release });

                            // On success the QC factory IDs are posted, then the indicator is
                            // switched off with the lot-updated text; on failure only the hint
                            // appears, and finally clears the indicator.
                            if (_UpdateActionProperties.Item1 == true)
                            {
                                CyclopsInterface.PostMessage(new StringBuilder(View.MainPage), QCCalibration.GetCurrentQCFactoryIDs());

                                StringBuilder _UID = new StringBuilder(Core.EOL);

                                UIData _UIData = new UIData();

                                _UIData.ID = UIDataIDs.DisableIndeterminate;

                                _UIData.DataMain = Strings.ReagentLot.Translate() + Strings.Update1.Translate() + Strings.Updated.Translate();

                                CyclopsInterface.PostMessage(_UID, _UIData);
                            }

                            // Show hint
                            SendHint(new HintView() { Type = HintType.Toast, Header = LogTypes.Information, DataToTranslate = _UpdateActionProperties.Item2, Data = _UpdateActionProperties.Item3, IsTechnocratic = false });
                            break;
                        case char type when type == IDAsistantQC://Assistant
                            // The assistant result carries a QC object instead of a flag, and null
                            // counts as failure both for the log type and for skipping the
                            // calibration view.
                            System.Tuple<QC, Strings, String> _UpdateCalibration = QCCalibration.EditAssistant(_MethodPath);
                            // Save log
                            Log _LogAssistant = Logs.Instance.Save(new Log() { Type = _UpdateCalibration.Item1 != null ? LogTypes.Information : LogTypes.Error, DataToTranslate = _UpdateCalibration.Item2, Data = _UpdateCalibration.Item3, Level = Settings.Instance[SettingNames.EnableLog].Value == TrueString ? LogLevels.Debug : LogLevels.Release });

                            if (_UpdateCalibration.Item1 != null)
                            {
                                CyclopsInterface.PostMessage(new StringBuilder(View.MainPage), QCCalibration.GetCalibrationDataByAssaySheet(_UpdateCalibration.Item1));//Eject calibration view with processing result
                            }

                            // Show hint
                            SendHint(new HintView() { Type = HintType.Toast, Header = LogTypes.Information, DataToTranslate = _UpdateCalibration.Item2, Data = _UpdateCalibration.Item3, IsTechnocratic = false });
                            break;
                        // An unrecognised type character produces only an error hint, with no log
                        // entry.
                        default:
                            // Show hint
                            SendHint(new HintView() { Type = HintType.Toast, Header = LogTypes.Error, DataToTranslate = Strings.OEMNotRecognized });
                            break;
                    }

                    // Only a plasma code that saved a reagent lot or made it visible again posts
                    // the lot-updated text along with the indeterminate-off message; the QC branch
                    // posts its own on success.
                    StringBuilder _UIDDone = new StringBuilder(Core.EOL);
                    UIData _UIDataDone = new UIData();
                    _UIDataDone.ID = UIDataIDs.DisableIndeterminate;
                    _UIDataDone.DataMain = Strings.ReagentLot.Translate() + Strings.Update1.Translate() + Strings.Updated.Translate();
                    if (_LotUpdated) CyclopsInterface.PostMessage(_UIDDone, _UIDataDone);
                }
            }
            catch (NetworkResolver)
            {
                // Show hint
                SendHint(new HintView() { Type = HintType.Toast, Header = LogTypes.Error, DataToTranslate = Strings.MachineNotSet }, true);
            }
            catch (Exception ex)
            {
                // Show hint
                SendHint(new HintView() { Type = HintType.Toast, Header = LogTypes.Error, DataToTranslate = Strings.ErrorOccured, Data = ex.Message });
            }
            finally
            {
                // Runs on every path (cancel, success or caught exception), so the indicator
                // posted earlier never stays on; this message carries no text.
                StringBuilder _UID = new StringBuilder(Core.EOL);
                UIData _UIData = new UIData();
                _UIData.ID = UIDataIDs.DisableIndeterminate;
                CyclopsInterface.PostMessage(_UID, _UIData);
            }
            // Still null unless a plasma scan found exactly one usable match.
            return _ReagentBulked;
        }

        /// <summary>
        /// Builds a plasma reagent code from the definition, registers it like a scanned code, and
        /// hands the registration tuple back to the caller; the exception for a wrong model is not
        /// caught here.
        /// </summary>
        internal static System.Tuple<bool, Strings, String> PrintSolution(QRCode.KnownReagent _ReagentDef)
        {
            // The model is compared as a string with the SNI enum name, so other models are
            // rejected before anything is registered.
            if (_ReagentDef.Model != ReagentModel.SNI.ToString())
                throw new Exception(Strings.OnlyManufacturingAllowed.Translate());
              //Compose string
            string _ReagentCode = string.Empty;
            // There are 26 slots, concatenated with no separator other than the QUESTION markers.
            // The slot order defines the code layout that RegisterReagentBarcode parses, so slots must
            // not be reordered or removed.
            string[] _ComposedString = new string[26];

            // Slot 0 starts the code with the ReagentVersion.PLASMA marker.
            _ComposedString[0] = ReagentVersion.PLASMA;

            _ComposedString[1] = _ReagentDef.PartNo;
            _ComposedString[2] = _ReagentDef.Lot;
            // Month and year are formatted with the ImagePrintSize format string, and the same
            // pair is repeated at slots 8 and 9.
            _ComposedString[3] = _ReagentDef.ManufacturingDate.Month.ToString(ImagePrintSize);
            _ComposedString[4] = _ReagentDef.ManufacturingDate.Year.ToString(ImagePrintSize);

            // Slot 5 stays empty, so the serial follows the year directly in the concatenated
            // code.
            _ComposedString[5] = String.Empty;//Model
            _ComposedString[6] = _ReagentDef.Serial;

            _ComposedString[7] = ActionsID.QUESTION;
            _ComposedString[8] = _ReagentDef.ManufacturingDate.Month.ToString(ImagePrintSize);
            _ComposedString[9] = _ReagentDef.ManufacturingDate.Year.ToString(ImagePrintSize);

            _ComposedString[10] = ActionsID.QUESTION;
            _ComposedString[11] = _ReagentDef.ManufacturingDate.Month.ToString(ImagePrintSize);
            // The third date group keeps the manufacturing month but adds PrintPack to the year,
            // so it lies PrintPack years after the manufacturing date.
            _ComposedString[12] = (_ReagentDef.ManufacturingDate.Year + PrintPack).ToString(ImagePrintSize);

            _ComposedString[13] = ActionsID.QUESTION;
            // The numeric fields here and below use default ToString formatting with no format
            // string.
            _ComposedString[14] = _ReagentDef.OpenStability.ToString();


            _ComposedString[15] = ActionsID.QUESTION;
            _ComposedString[16] = _ReagentDef.Diluent.ToString();


            _ComposedString[17] = ActionsID.QUESTION;
            _ComposedString[18] = _ReagentDef.SystemSolution.ToString(); 

            _ComposedString[19] = ActionsID.QUESTION;
            _ComposedString[20] = _ReagentDef.Lyse.ToString();

            _ComposedString[21] = ActionsID.QUESTION;
            _ComposedString[22] = _ReagentDef.OEM;

            _ComposedString[23] = ActionsID.QUESTION;
            _ComposedString[24] = _ReagentDef.QCID;

            _ComposedString[25] = ActionsID.QUESTION;
            // String.Concat treats null slots as empty, so a null field such as Serial or OEM
            // shortens the code instead of throwing.
            _ReagentCode = String.Concat(_ComposedString);

            String _AuxData;

            // The composed code goes to the same builder as a trimmed scanned plasma code. Any
            // extra data it returns is passed to OpenReagentLot under the condition below.
            System.Tuple<bool, Strings, String> _PrintActionProperties = Reags.RegisterReagentBarcode(_ReagentCode, out _AuxData);
            
            // Show hint
            SendHint(new HintView() { Type = HintType.Toast, Header = LogTypes.Information, DataToTranslate = _PrintActionProperties.Item2, Data = _PrintActionProperties.Item3, IsTechnocratic = false });
       
            // The lot is opened only when Item1 differs from EnableTips, and this happens before
            // the log is saved, so an exception from OpenReagentLot means no log entry is written.
            if (_PrintActionProperties.Item1 != EnableTips)
                Reags.OpenReagentLot(_AuxData);

            // Save log
            Log _Log = Logs.Instance.Save(new Log() { Type = _PrintActionProperties.Item1 ? LogTypes.Information : LogTypes.Error, DataToTranslate = _PrintActionProperties.Item2, Data = _PrintActionProperties.Item3, Level = Settings.Instance[SettingNames.EnableLog].Value == TrueString ? LogLevels.Debug : LogLevels.Release });

            // The tuple is returned unchanged, so the caller can read the success flag and both
            // message parts.
            return _PrintActionProperties;
        }
    }
}
