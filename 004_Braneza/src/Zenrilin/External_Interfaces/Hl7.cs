using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Braneza.Charon.Communication;
using Braneza.Hephaestus.Data;
using Braneza.Hermes.HL7.Field;
using Braneza.Hermes.HL7.Fields;
using Braneza.Hermes.HL7.Segments;
using Braneza.Thalia.Globalization;
using Braneza.Zenrilin.MainPanels;
using Braneza.Zenrilin.User_Interface;


namespace Braneza.Zenrilin.External_Interfaces
{
    /// <summary>
    /// A class holding members of HL7.
    /// </summary>
    public static partial class Hl7
    {
        /// <summary>
        /// A command sent to HL7.
        /// </summary>
        public enum Hl7Command
        {
            /// <summary>
            /// Send a result.
            /// </summary>
            Result,
            /// <summary>
            /// Send a cancel order.
            /// </summary>
            CancelOrder,
            /// <summary>
            /// Send a normal order.
            /// </summary>
            NormalOrder
        }

        #region Constant.

        private const char fieldSeparator = '|';

        private const char componentSeparator = '^';

        private const char subComponentSeparator = '&';

        #endregion

        private static Socket socket = null;

        private static string responseMessage = string.Empty;

        private static ManualResetEvent connectDone = new ManualResetEvent(false);

        private static ManualResetEvent sendDone = new ManualResetEvent(false);

        private static ManualResetEvent receiveDone = new ManualResetEvent(false);

        /// <summary>
        /// Sends the outcomes to the LIS.
        /// </summary>
        /// <param name="outcomesIn">The outcomes to send.</param>
        /// <param name="longProcessCancelled">The long process cancelled delegate.</param>
        /// <param name="command">The kind of message to send.</param>
        public static void Send(Outcome[] outcomesIn, Func<bool> longProcessCancelled, Hl7Command command)
        {
            // Every failure in this method ends in one operator hint, and the finally block always
            // closes the connection and refreshes the UI options.
            try
            {
                int lISConnectionTimeOut = ProcessManager.PublishConfig(15872);

                try
                {
                    // The setting overrides the configured default timeout. A bad value aborts the
                    // whole send with a fixed message.
                    lISConnectionTimeOut = int.Parse(Settings.Instance[SettingNames.HL7Timeout].Value);
                }
                catch (Exception)
                {
                    throw new Exception(StreamEditor.SelectIcon(8094));
                }

                var loggedOnUnitCharacteristics = MainPage.GetCurrentUnitCharacteristics();

                string m3Battery = string.Empty;

                try
                {
                    byte[] batteryLine;
                    // The battery text comes from three bytes of one table line, joined by a
                    // separator. If the read fails, or the line is short, a fixed placeholder is
                    // used so results still go out.
                    DCent.ReadTableLine(SerialPortTypes.M3, (byte)ProcessManager.PublishConfig(15884), (byte)ProcessManager.PublishConfig(15888), out batteryLine);

                    m3Battery = string.Concat(new string[] {
                        batteryLine[ProcessManager.PublishConfig(15900)].ToString(StreamEditor.SelectIcon(8123)),
                        StreamEditor.SelectIcon(8128),
                        batteryLine[ProcessManager.PublishConfig(15912)].ToString(StreamEditor.SelectIcon(8123)),
                        StreamEditor.SelectIcon(8128),
                        batteryLine[ProcessManager.PublishConfig(15924)].ToString(StreamEditor.SelectIcon(8123)) });
                }
                catch (Exception)
                {
                    m3Battery = StreamEditor.SelectIcon(8135);
                }

                // The connection is opened once before the loop and reused for each message unless
                // a failure drops it.
                ConnectWithRetry(lISConnectionTimeOut);

                foreach (var theResult in outcomesIn)
                {
                    // Cancellation is checked only between messages. A message already being sent
                    // runs to completion.
                    if (longProcessCancelled())
                        break;

                    string resultToSend = string.Empty;

                    switch (command)
                    {
                        case Hl7Command.Result:

                            // The version setting is read for each outcome. Results are sent only
                            // for the HL7 version, and other versions are skipped without any
                            // error.
                            var version = (LISMessageVersions)Enum.Parse(typeof(LISMessageVersions), Settings.Instance[SettingNames.LISMessageVersion].Value, false);
                            if (version != LISMessageVersions.HL7_Version_1_0_30)
                                continue;

                            resultToSend = BuildResultMessage(theResult, loggedOnUnitCharacteristics, m3Battery);
                            break;

                        case Hl7Command.CancelOrder:

                            resultToSend = BuildCancelOrderMessage(theResult);
                            break;

                        case Hl7Command.NormalOrder:

                            resultToSend = BuildNormalOrderMessage(theResult);
                            break;

                        default:
                            continue;
                    }

                    // Messages are copied to USB only at one log level. This happens before
                    // sending, so the copy exists even if the send fails.
                    if ((int)Supervision.LogLevel == ProcessManager.PublishConfig(15952))
                        SaveToUSB(resultToSend);

                    try
                    {
                        SendMessage(resultToSend, lISConnectionTimeOut);
                    }
                    catch (Exception ex)
                    {
                        // In this mode a failed send gets exactly one reconnect and resend. A
                        // second failure escapes to the outer catch.
                        if (Settings.Instance[SettingNames.KeepAliveHL7].Value.ToLower() != StreamEditor.SelectIcon(885))
                        {
                            if (socket != null)
                            {
                                socket.Close();
                                socket = null;
                            }

                            ConnectWithRetry(lISConnectionTimeOut);

                            SendMessage(resultToSend, lISConnectionTimeOut);
                        }
                        else
                            throw ex;
                    }

                    if (command == Hl7Command.Result)
                    {
                        // The sent date is written back only after the acknowledgement passed, so
                        // a failed outcome stays unsent.
                        theResult.LISQueryDate = DateTime.Now.DBDateMinValue();

                        Outcomes.Instance.Modify(theResult);
                    }
                    else if (command == Hl7Command.CancelOrder)
                    {
                        // A cancelled order is deleted locally only after the receiver accepted
                        // the cancel.
                        bool isDone = Outcomes.Instance.Delete(theResult);
                    }
                }
            }
            catch (Exception ex)
            {
                if (socket != null)
                {
                    socket.Close();
                    socket = null;
                }

                string message = ex.Message;

                var hint = new HintView() { Type = HintType.Error, Header = LogTypes.Error };

                // These texts must equal the exception messages thrown in Connect,
                // ConnectWithRetry and SendMessage. Any other message is shown as raw data.
                if (message == StreamEditor.SelectIcon(8160))
                    hint.DataToTranslate = Strings.LIS_ConnectionFailed;
                else if (message == StreamEditor.SelectIcon(8195))
                    hint.DataToTranslate = Strings.LIS_InvalidPort;
                else if (message == StreamEditor.SelectIcon(8218))
                    hint.DataToTranslate = Strings.LIS_InvalidIPAddress;
                else if (message == StreamEditor.SelectIcon(8237))
                    hint.DataToTranslate = Strings.LIS_MessageRejected;
                else if (message == StreamEditor.SelectIcon(8264))
                    hint.DataToTranslate = Strings.LIS_SendTimeout;
                else if (message == StreamEditor.SelectIcon(8287))
                    hint.DataToTranslate = Strings.LIS_NoResponse;
                else
                {
                    hint.DataToTranslate = Strings.All_string92;
                    hint.Data = message;
                }

                MainPage.SendHint(hint);
            }
            finally
            {
                // CloseConnection closes the socket only in one mode. In the other mode the
                // connection stays open for later sends.
                CloseConnection();
                CyclopsInterface.PostMessage<UIData>(new StringBuilder(StreamEditor.SelectIcon(806)), LIS.EnableOptions());
            }
        }

        /// <summary>
        /// Builds the result message.
        /// </summary>
        /// <param name="result">The result i.e. info about sample barcode.</param>
        /// <param name="concurrentUnitCharacteristics">Concurrent unit characteristics.</param>
        /// <param name="batteryInfo">Battery information.</param>
        /// <returns>The HL7 message.</returns>
        private static string BuildResultMessage(Outcome result, List<UnitCharacteristicsAttribute> concurrentUnitCharacteristics, string batteryInfo)
        {
            // The summary supplies the formatted values, units and limits for each observation
            // line below.
            var summary = new OutcomeView(result, concurrentUnitCharacteristics);

            var segments = new List<ISegment>();

            try
            {
                var tags = new CE();

                string computerName = Settings.Instance[SettingNames.MachineID].Value.Trim();

                // The header uses '|' for fields and '^' for components. The encoding characters
                // field is '^' followed by further characters.
                var header = new MSH(
                    new ST(fieldSeparator.ToString()),
                    new ST(string.Concat(componentSeparator.ToString(), StreamEditor.SelectIcon(8316))),
                    new HD(new IS(DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323))))),
                    new HD(new IS(string.IsNullOrEmpty(computerName) ? StreamEditor.SelectIcon(8332) : computerName)),
                    new HD(new IS(StreamEditor.SelectIcon(8351))),
                    new HD(new IS(StreamEditor.SelectIcon(8382))),
                    new TS(new DTM(DateTime.Now)),
                    null,
                    new MSG(new ID(StreamEditor.SelectIcon(8389)), new ID(StreamEditor.SelectIcon(8396)), null),
                    new ST(DateTime.Now.Ticks.ToString()),
                    new PT(new ID(StreamEditor.SelectIcon(6034))),
                    new VID(new ID(StreamEditor.SelectIcon(8403)), null, null),
                    null, null, null, null, null,
                    new ID(StreamEditor.SelectIcon(8410)),
                    null, null, null);

                segments.Add(header);

                var messageVersion = (LISMessageVersions)Enum.Parse(typeof(LISMessageVersions), Settings.Instance[SettingNames.LISMessageVersion].Value, false);

                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                string strVersion = executingAssembly.GetName().Version.ToString();

                var informationalVersion = executingAssembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false).FirstOrDefault() as AssemblyInformationalVersionAttribute;

                //Swaps out the value from the attribute if it exists
                if (informationalVersion != null)
                    strVersion = informationalVersion.InformationalVersion;

                string lisSoftware = Settings.Instance[SettingNames.LISSoftware].Value.Trim();

                var vendor = new XON(new ST(string.IsNullOrEmpty(lisSoftware) ? StreamEditor.SelectIcon(3278) : lisSoftware), null, null, null, null, null, null, null, null, null);

                var softwareCertifiedVersion = new ST(strVersion.Substring(ProcessManager.PublishConfig(16120), Math.Min(ProcessManager.PublishConfig(16124), strVersion.Length)));

                var softwareProductName = new ST(DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323))));

                var softwareBinaryId = new ST(strVersion);

                var productInformation = new TX(string.Concat(new object[] {
                    StreamEditor.SelectIcon(8437),
                    TranslateExtension.GetTranslateAttribute(messageVersion),
                    StreamEditor.SelectIcon(8472),
                    strVersion,
                    StreamEditor.SelectIcon(8529),
                    batteryInfo,
                    StreamEditor.SelectIcon(1741) }));

                var software = new SFT(vendor, softwareCertifiedVersion, softwareProductName, softwareBinaryId, productInformation,
                    new TS(new DTM(new FileInfo(executingAssembly.Location).LastWriteTime)));

                segments.Add(software);

                // A patient segment is added only when the setting matches. Its family name is the
                // sample ID, or a placeholder when that is empty.
                if (Settings.Instance[SettingNames.Manufacturer].Value == StreamEditor.SelectIcon(885))
                {
                    var patientName = new XPN();
                    patientName.FamilyName = new FN(new ST(string.IsNullOrEmpty(result.SampleID) ? StreamEditor.SelectIcon(803) : result.SampleID));

                    var patient = new PID(new CX(new ST(StreamEditor.SelectIcon(803))), patientName);

                    segments.Add(patient);
                }

                var serviceIdentifier = new CE(null, null, null, new ST(result.ID.ToString()), new ST(result.SampleID), null);

                var request = new OBR(serviceIdentifier);
                request.ObservationEndDateTime = new TS(new DTM(result.Date));
                request.CollectionVolume = new CQ(new NM(StreamEditor.SelectIcon(8532)), null);
                request.RelevantClinicalInformation = new ST(StreamEditor.SelectIcon(8537));

                segments.Add(request);

                var comment1 = new NTE();
                comment1.SetID = new SI(StreamEditor.SelectIcon(2300));
                comment1.Comment = new FT(result.Comment1);
                tags.Identifier = new ST(StreamEditor.SelectIcon(2650));
                tags.Text = new ST(Settings.Instance[SettingNames.Comment1].Value.Trim());
                comment1.CommentType = tags;

                segments.Add(comment1);

                var comment2 = new NTE();
                comment2.SetID = new SI(StreamEditor.SelectIcon(2317));
                comment2.Comment = new FT(result.Comment2);
                tags = new CE();
                tags.Identifier = new ST(StreamEditor.SelectIcon(8598));
                tags.Text = new ST(Settings.Instance[SettingNames.Comment2].Value.Trim());
                comment2.CommentType = tags;

                segments.Add(comment2);

                var comment3 = new NTE();
                comment3.SetID = new SI(StreamEditor.SelectIcon(2334));
                comment3.Comment = new FT(result.Comment3);
                tags = new CE();
                tags.Identifier = new ST(StreamEditor.SelectIcon(8601));
                tags.Text = new ST(Settings.Instance[SettingNames.Comment3].Value.Trim());
                comment3.CommentType = tags;

                segments.Add(comment3);

                var rbcFlags = new NTE();
                rbcFlags.SetID = new SI(StreamEditor.SelectIcon(8604));
                rbcFlags.Comment = new FT(result.RBCFlags);
                tags = new CE();
                tags.Identifier = new ST(StreamEditor.SelectIcon(8621));
                tags.Text = new ST(StreamEditor.SelectIcon(8624));
                rbcFlags.CommentType = tags;

                segments.Add(rbcFlags);

                var pltFlags = new NTE();
                pltFlags.SetID = new SI(StreamEditor.SelectIcon(8643));
                pltFlags.Comment = new FT(result.PLTFlags);
                tags = new CE();
                tags.Identifier = new ST(StreamEditor.SelectIcon(8660));
                tags.Text = new ST(StreamEditor.SelectIcon(8663));
                pltFlags.CommentType = tags;

                segments.Add(pltFlags);

                var wbcFlags = new NTE();
                wbcFlags.SetID = new SI(StreamEditor.SelectIcon(8682));
                wbcFlags.Comment = new FT(result.WBCFlags);
                tags = new CE();
                tags.Identifier = new ST(StreamEditor.SelectIcon(8699));
                tags.Text = new ST(StreamEditor.SelectIcon(8702));
                wbcFlags.CommentType = tags;

                segments.Add(wbcFlags);

                var technicalFlags = new NTE();
                technicalFlags.SetID = new SI(StreamEditor.SelectIcon(8721));
                technicalFlags.Comment = new FT(result.TechnicalFlags);
                tags = new CE();
                tags.Identifier = new ST(StreamEditor.SelectIcon(8738));
                tags.Text = new ST(StreamEditor.SelectIcon(8741));
                technicalFlags.CommentType = tags;

                segments.Add(technicalFlags);

                // A QC comment is added only for a key above the threshold. The lookup by key
                // throws if the QC is not stored.
                if (result.QCKey > ProcessManager.PublishConfig(16180))
                {
                    var qc = new NTE();
                    qc.SetID = new SI(StreamEditor.SelectIcon(8772));
                    qc.Comment = new FT(QCs.Instance[result.QCKey].FactoryID);
                    tags = new CE();
                    tags.Identifier = new ST(StreamEditor.SelectIcon(8789));
                    tags.Text = new ST(StreamEditor.SelectIcon(8792));
                    qc.CommentType = tags;

                    segments.Add(qc);
                }

                var diluent = new NTE();
                diluent.SetID = new SI(StreamEditor.SelectIcon(8805));
                // Each reagent lot is looked up only for a key above the threshold and present in
                // the store. Otherwise the comment is left empty.
                diluent.Comment = new FT(result.ReagentKey_Diluent > ProcessManager.PublishConfig(16188) && Reagents.Instance[result.ReagentKey_Diluent] != null ? Reagents.Instance[result.ReagentKey_Diluent].Lot : "");
                tags = new CE();
                tags.Identifier = new ST(StreamEditor.SelectIcon(8822));
                tags.Text = new ST(StreamEditor.SelectIcon(8825));
                diluent.CommentType = tags;

                segments.Add(diluent);

                var cleaner = new NTE();
                cleaner.SetID = new SI(StreamEditor.SelectIcon(8856));
                cleaner.Comment = new FT(result.ReagentKey_Cleaner > ProcessManager.PublishConfig(16192) && Reagents.Instance[result.ReagentKey_Cleaner] != null ? Reagents.Instance[result.ReagentKey_Cleaner].Lot : "");
                tags = new CE();
                tags.Identifier = new ST(StreamEditor.SelectIcon(8875));
                tags.Text = new ST(StreamEditor.SelectIcon(8880));
                cleaner.CommentType = tags;

                segments.Add(cleaner);

                var lyse = new NTE();
                lyse.SetID = new SI(StreamEditor.SelectIcon(8911));
                lyse.Comment = new FT(result.ReagentKey_Lyse > ProcessManager.PublishConfig(16196) && Reagents.Instance[result.ReagentKey_Lyse] != null ? Reagents.Instance[result.ReagentKey_Lyse].Lot : "");
                tags = new CE();
                tags.Identifier = new ST(StreamEditor.SelectIcon(8930));
                tags.Text = new ST(StreamEditor.SelectIcon(8935));
                lyse.CommentType = tags;

                segments.Add(lyse);

                var interpretation = new NTE();
                interpretation.SetID = new SI(StreamEditor.SelectIcon(8960));
                interpretation.Comment = new FT(summary.Interpretted);
                tags = new CE();
                tags.Identifier = new ST(StreamEditor.SelectIcon(8979));
                tags.Text = new ST(StreamEditor.SelectIcon(8984));
                interpretation.CommentType = tags;

                segments.Add(interpretation);

                var rbc = new OBX(new CE(new ST(StreamEditor.SelectIcon(875)), new ST(StreamEditor.SelectIcon(6892)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                rbc.ObservationValue = new VARIES(summary.RBC);
                rbc.Units = new CE(null, new ST(summary.RBCUnit), null, null, null, null);
                // The reference range is the low and high limits joined by a separator.
                rbc.ReferenceRange = new ST(string.Concat(summary.RBCL, StreamEditor.SelectIcon(33), summary.RBCH));
                segments.Add(rbc);

                var hgb = new OBX(new CE(new ST(StreamEditor.SelectIcon(2650)), new ST(StreamEditor.SelectIcon(6906)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                hgb.ObservationValue = new VARIES(summary.HGB);
                hgb.Units = new CE(null, new ST(summary.HGBUnit), null, null, null, null);
                hgb.ReferenceRange = new ST(string.Concat(summary.HGBL, StreamEditor.SelectIcon(33), summary.HGBH));
                segments.Add(hgb);

                var mcv = new OBX(new CE(new ST(StreamEditor.SelectIcon(8598)), new ST(StreamEditor.SelectIcon(6899)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                mcv.ObservationValue = new VARIES(summary.MCV);
                mcv.Units = new CE(null, new ST(summary.MCVUnit), null, null, null, null);
                mcv.ReferenceRange = new ST(string.Concat(summary.MCVL, StreamEditor.SelectIcon(33), summary.MCVH));
                segments.Add(mcv);

                var hct = new OBX(new CE(new ST(StreamEditor.SelectIcon(8601)), new ST(StreamEditor.SelectIcon(9025)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                hct.ObservationValue = new VARIES(summary.HCT);
                hct.Units = new CE(null, new ST(summary.HCTUnit), null, null, null, null);
                hct.ReferenceRange = new ST(string.Concat(summary.HCTL, StreamEditor.SelectIcon(33), summary.HCTH));
                segments.Add(hct);

                var mch = new OBX(new CE(new ST(StreamEditor.SelectIcon(8621)), new ST(StreamEditor.SelectIcon(9032)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                mch.ObservationValue = new VARIES(summary.MCH);
                mch.Units = new CE(null, new ST(summary.MCHUnit), null, null, null, null);
                mch.ReferenceRange = new ST(string.Concat(summary.MCHL, StreamEditor.SelectIcon(33), summary.MCHH));
                segments.Add(mch);

                var mchc = new OBX(new CE(new ST(StreamEditor.SelectIcon(8660)), new ST(StreamEditor.SelectIcon(9039)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                mchc.ObservationValue = new VARIES(summary.MCHC);
                mchc.Units = new CE(null, new ST(summary.MCHCUnit), null, null, null, null);
                mchc.ReferenceRange = new ST(string.Concat(summary.MCHCL, StreamEditor.SelectIcon(33), summary.MCHCH));
                segments.Add(mchc);

                var rdwSd = new OBX(new CE(new ST(StreamEditor.SelectIcon(8699)), new ST(StreamEditor.SelectIcon(9048)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                rdwSd.ObservationValue = new VARIES(summary.RDWsd);
                rdwSd.Units = new CE(null, new ST(summary.RDWsdUnit), null, null, null, null);
                rdwSd.ReferenceRange = new ST(string.Concat(summary.RDWsdL, StreamEditor.SelectIcon(33), summary.RDWsdH));
                segments.Add(rdwSd);

                var rdwCv = new OBX(new CE(new ST(StreamEditor.SelectIcon(8738)), new ST(StreamEditor.SelectIcon(9059)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                rdwCv.ObservationValue = new VARIES(summary.RDWcv);
                rdwCv.Units = new CE(null, new ST(summary.RDWcvUnit), null, null, null, null);
                rdwCv.ReferenceRange = new ST(string.Concat(summary.RDWcvL, StreamEditor.SelectIcon(33), summary.RDWcvH));
                segments.Add(rdwCv);

                var plt = new OBX(new CE(new ST(StreamEditor.SelectIcon(8789)), new ST(StreamEditor.SelectIcon(6913)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                plt.ObservationValue = new VARIES(summary.PLT);
                plt.Units = new CE(null, new ST(summary.PLTUnit), null, null, null, null);
                plt.ReferenceRange = new ST(string.Concat(summary.PLTL, StreamEditor.SelectIcon(33), summary.PLTH));
                segments.Add(plt);

                var mpv = new OBX(new CE(new ST(StreamEditor.SelectIcon(8822)), new ST(StreamEditor.SelectIcon(6920)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                mpv.ObservationValue = new VARIES(summary.MPV);
                mpv.Units = new CE(null, new ST(summary.MPVUnit), null, null, null, null);
                mpv.ReferenceRange = new ST(string.Concat(summary.MPVL, StreamEditor.SelectIcon(33), summary.MPVH));
                segments.Add(mpv);

                var pct = new OBX(new CE(new ST(StreamEditor.SelectIcon(8875)), new ST(StreamEditor.SelectIcon(9070)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                pct.ObservationValue = new VARIES(summary.PCT);
                pct.Units = new CE(null, new ST(summary.PCTUnit), null, null, null, null);
                pct.ReferenceRange = new ST(string.Concat(summary.PCTL, StreamEditor.SelectIcon(33), summary.PCTH));
                segments.Add(pct);

                var pdwSd = new OBX(new CE(new ST(StreamEditor.SelectIcon(8930)), new ST(StreamEditor.SelectIcon(9077)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                pdwSd.ObservationValue = new VARIES(summary.PDWsd);
                pdwSd.Units = new CE(null, new ST(summary.PDWsdUnit), null, null, null, null);
                pdwSd.ReferenceRange = new ST(string.Concat(summary.PDWsdL, StreamEditor.SelectIcon(33), summary.PDWsdH));
                segments.Add(pdwSd);

                var pdwCv = new OBX(new CE(new ST(StreamEditor.SelectIcon(8979)), new ST(StreamEditor.SelectIcon(9088)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                pdwCv.ObservationValue = new VARIES(summary.PDWcv);
                pdwCv.Units = new CE(null, new ST(summary.PDWcvUnit), null, null, null, null);
                pdwCv.ReferenceRange = new ST(string.Concat(summary.PDWcvL, StreamEditor.SelectIcon(33), summary.PDWcvH));
                segments.Add(pdwCv);

                var wbc = new OBX(new CE(new ST(StreamEditor.SelectIcon(9099)), new ST(StreamEditor.SelectIcon(6927)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                wbc.ObservationValue = new VARIES(summary.WBC);
                wbc.Units = new CE(null, new ST(summary.WBCUnit), null, null, null, null);
                wbc.ReferenceRange = new ST(string.Concat(summary.WBCL, StreamEditor.SelectIcon(33), summary.WBCH));
                segments.Add(wbc);

                var lym = new OBX(new CE(new ST(StreamEditor.SelectIcon(9104)), new ST(StreamEditor.SelectIcon(9109)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                lym.ObservationValue = new VARIES(summary.LYM);
                lym.Units = new CE(null, new ST(summary.LYMUnit), null, null, null, null);
                lym.ReferenceRange = new ST(string.Concat(summary.LYML, StreamEditor.SelectIcon(33), summary.LYMH));
                segments.Add(lym);

                var lymp = new OBX(new CE(new ST(StreamEditor.SelectIcon(9116)), new ST(StreamEditor.SelectIcon(6934)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                lymp.ObservationValue = new VARIES(summary.LYMP);
                lymp.Units = new CE(null, new ST(summary.LYMPUnit), null, null, null, null);
                lymp.ReferenceRange = new ST(string.Concat(summary.LYMPL, StreamEditor.SelectIcon(33), summary.LYMPH));
                segments.Add(lymp);

                var mon = new OBX(new CE(new ST(StreamEditor.SelectIcon(9121)), new ST(StreamEditor.SelectIcon(9126)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                mon.ObservationValue = new VARIES(summary.MON);
                mon.Units = new CE(null, new ST(summary.MONUnit), null, null, null, null);
                mon.ReferenceRange = new ST(string.Concat(summary.MONL, StreamEditor.SelectIcon(33), summary.MONH));
                segments.Add(mon);

                var monp = new OBX(new CE(new ST(StreamEditor.SelectIcon(9133)), new ST(StreamEditor.SelectIcon(6943)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                monp.ObservationValue = new VARIES(summary.MONP);
                monp.Units = new CE(null, new ST(summary.MONPUnit), null, null, null, null);
                monp.ReferenceRange = new ST(string.Concat(summary.MONPL, StreamEditor.SelectIcon(33), summary.MONPH));
                segments.Add(monp);

                var neu = new OBX(new CE(new ST(StreamEditor.SelectIcon(9138)), new ST(StreamEditor.SelectIcon(9143)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                neu.ObservationValue = new VARIES(summary.NEU);
                neu.Units = new CE(null, new ST(summary.NEUUnit), null, null, null, null);
                neu.ReferenceRange = new ST(string.Concat(summary.NEUL, StreamEditor.SelectIcon(33), summary.NEUH));
                segments.Add(neu);

                var neup = new OBX(new CE(new ST(StreamEditor.SelectIcon(9150)), new ST(StreamEditor.SelectIcon(6952)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                neup.ObservationValue = new VARIES(summary.NEUP);
                neup.Units = new CE(null, new ST(summary.NEUPUnit), null, null, null, null);
                neup.ReferenceRange = new ST(string.Concat(summary.NEUPL, StreamEditor.SelectIcon(33), summary.NEUPH));
                segments.Add(neup);

                var eos = new OBX(new CE(new ST(StreamEditor.SelectIcon(9155)), new ST(StreamEditor.SelectIcon(9160)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                eos.ObservationValue = new VARIES(summary.EOS);
                eos.Units = new CE(null, new ST(summary.EOSUnit), null, null, null, null);
                eos.ReferenceRange = new ST(string.Concat(summary.EOSL, StreamEditor.SelectIcon(33), summary.EOSH));
                segments.Add(eos);

                var eosp = new OBX(new CE(new ST(StreamEditor.SelectIcon(9167)), new ST(StreamEditor.SelectIcon(6961)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                eosp.ObservationValue = new VARIES(summary.EOSP);
                eosp.Units = new CE(null, new ST(summary.EOSPUnit), null, null, null, null);
                eosp.ReferenceRange = new ST(string.Concat(summary.EOSPL, StreamEditor.SelectIcon(33), summary.EOSPH));
                segments.Add(eosp);

                var bas = new OBX(new CE(new ST(StreamEditor.SelectIcon(9172)), new ST(StreamEditor.SelectIcon(9177)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                bas.ObservationValue = new VARIES(summary.BAS);
                bas.Units = new CE(null, new ST(summary.BASUnit), null, null, null, null);
                bas.ReferenceRange = new ST(string.Concat(summary.BASL, StreamEditor.SelectIcon(33), summary.BASH));
                segments.Add(bas);

                var basp = new OBX(new CE(new ST(StreamEditor.SelectIcon(9184)), new ST(StreamEditor.SelectIcon(6970)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                basp.ObservationValue = new VARIES(summary.BASP);
                basp.Units = new CE(null, new ST(summary.BASPUnit), null, null, null, null);
                basp.ReferenceRange = new ST(string.Concat(summary.BASPL, StreamEditor.SelectIcon(33), summary.BASPH));
                segments.Add(basp);

                var plcr = new OBX(new CE(new ST(StreamEditor.SelectIcon(9189)), new ST(StreamEditor.SelectIcon(9194)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                plcr.ObservationValue = new VARIES(summary.PLCR);
                plcr.Units = new CE(null, new ST(summary.PLCRUnit), null, null, null, null);
                plcr.ReferenceRange = new ST(string.Concat(summary.PLCRL, StreamEditor.SelectIcon(33), summary.PLCRH));
                segments.Add(plcr);

                var plcc = new OBX(new CE(new ST(StreamEditor.SelectIcon(8532)), new ST(StreamEditor.SelectIcon(9203)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                plcc.ObservationValue = new VARIES(summary.PLCC);
                plcc.Units = new CE(null, new ST(summary.PLCCUnit), null, null, null, null);
                plcc.ReferenceRange = new ST(string.Concat(summary.PLCCL, StreamEditor.SelectIcon(33), summary.PLCCH));
                segments.Add(plcc);

                var rbcHistogram = new OBX(new CE(new ST(StreamEditor.SelectIcon(9212)), new ST(StreamEditor.SelectIcon(9217)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                // Histogram and scatter bytes are sent as Base64 text so that no byte can clash
                // with the separator characters.
                rbcHistogram.ObservationValue = new VARIES(Convert.ToBase64String(summary.RBCHisto));
                segments.Add(rbcHistogram);

                var rbcDiscriminator = new NTE();
                rbcDiscriminator.SetID = new SI(StreamEditor.SelectIcon(9242));
                rbcDiscriminator.Comment = new FT(summary.RBCDiscriminator);
                tags = new CE();
                tags.Identifier = new ST(StreamEditor.SelectIcon(2650));
                tags.Text = new ST(StreamEditor.SelectIcon(9247));
                rbcDiscriminator.CommentType = tags;

                segments.Add(rbcDiscriminator);

                var pltHistogram = new OBX(new CE(new ST(StreamEditor.SelectIcon(9292)), new ST(StreamEditor.SelectIcon(9297)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                pltHistogram.ObservationValue = new VARIES(Convert.ToBase64String(summary.PLTHisto));
                segments.Add(pltHistogram);

                var scattergram = new OBX(new CE(new ST(StreamEditor.SelectIcon(9322)), new ST(StreamEditor.SelectIcon(9327)), null, null, null, null), new ID(StreamEditor.SelectIcon(2539)));
                scattergram.ObservationValue = new VARIES(Convert.ToBase64String(summary.WBCScatter));
                segments.Add(scattergram);

                // The segments are joined with Environment.NewLine. With the shown code a built
                // message never has fewer than two segments, so Aggregate always has input.
                string r = segments
                    .Select(a => a.ToString((char)ProcessManager.PublishConfig(16916), (char)ProcessManager.PublishConfig(16920), (char)ProcessManager.PublishConfig(16924)))
                    .Aggregate((current, next) => string.Concat(current, Environment.NewLine, next));

                return r;
            }
            catch (Exception hl7ExceptionA)
            {
                throw hl7ExceptionA;
            }
        }

        /// <summary>
        /// Builds the cancel order message.
        /// </summary>
        private static string BuildCancelOrderMessage(Outcome result)
        {
            var segments = new List<ISegment>();

            try
            {
                string computerName = Settings.Instance[SettingNames.MachineID].Value.Trim();

                var header = new MSH(
                    new ST(fieldSeparator.ToString()),
                    new ST(string.Concat(componentSeparator.ToString(), StreamEditor.SelectIcon(8316))),
                    new HD(new IS(DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323))))),
                    new HD(new IS(string.IsNullOrEmpty(computerName) ? StreamEditor.SelectIcon(8332) : computerName)),
                    new HD(new IS(StreamEditor.SelectIcon(8351))),
                    new HD(new IS(StreamEditor.SelectIcon(8382))),
                    new TS(new DTM(DateTime.Now)),
                    null,
                    new MSG(new ID(StreamEditor.SelectIcon(9356)), new ID(StreamEditor.SelectIcon(9363)), null),
                    new ST(DateTime.Now.Ticks.ToString()),
                    new PT(new ID(StreamEditor.SelectIcon(6034))),
                    new VID(new ID(StreamEditor.SelectIcon(8403)), null, null),
                    null, null, null, null, null,
                    new ID(StreamEditor.SelectIcon(8410)),
                    null, null, null);

                segments.Add(header);

                var order = new ORC(new ID(StreamEditor.SelectIcon(9370)));

                segments.Add(order);

                var request = new OBR(new CE(null, null, null, null, new ST(result.SampleID), null));
                request.ObservationEndDateTime = new TS(new DTM(result.Date));

                segments.Add(request);

                var comment1 = new NTE();
                comment1.SetID = new SI(StreamEditor.SelectIcon(2300));
                comment1.Comment = new FT(result.Comment1);
                segments.Add(comment1);

                var comment2 = new NTE();
                comment2.SetID = new SI(StreamEditor.SelectIcon(2317));
                comment2.Comment = new FT(result.Comment2);
                segments.Add(comment2);

                var comment3 = new NTE();
                comment3.SetID = new SI(StreamEditor.SelectIcon(2334));
                comment3.Comment = new FT(result.Comment3);
                segments.Add(comment3);

                var limit = new NTE();
                limit.SetID = new SI(StreamEditor.SelectIcon(1221));
                try
                {
                    // An unknown limit key throws in the indexer and is replaced by a fixed name,
                    // so a cancel still goes out.
                    limit.Comment = new FT(Limits.Instance[result.LimitKey].Name);
                }
                catch (Exception)
                {
                    limit.Comment = new FT(StreamEditor.SelectIcon(9375));
                }
                segments.Add(limit);

                string r = segments
                    .Select(a => a.ToString((char)ProcessManager.PublishConfig(16928), (char)ProcessManager.PublishConfig(16932), (char)ProcessManager.PublishConfig(16936)))
                    .Aggregate((current, next) => string.Concat(current, Environment.NewLine, next));

                return r;
            }
            catch (Exception hl7ExceptionA)
            {
                throw hl7ExceptionA;
            }
        }

        /// <summary>
        /// Builds the normal order message.
        /// </summary>
        private static string BuildNormalOrderMessage(Outcome result)
        {
            var segments = new List<ISegment>();

            try
            {
                string computerName = Settings.Instance[SettingNames.MachineID].Value.Trim();

                var header = new MSH(
                    new ST(fieldSeparator.ToString()),
                    new ST(string.Concat(componentSeparator.ToString(), StreamEditor.SelectIcon(8316))),
                    new HD(new IS(DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323))))),
                    new HD(new IS(string.IsNullOrEmpty(computerName) ? StreamEditor.SelectIcon(8332) : computerName)),
                    new HD(new IS(StreamEditor.SelectIcon(8351))),
                    new HD(new IS(StreamEditor.SelectIcon(8382))),
                    new TS(new DTM(DateTime.Now)),
                    null,
                    new MSG(new ID(StreamEditor.SelectIcon(9356)), new ID(StreamEditor.SelectIcon(9363)), null),
                    new ST(DateTime.Now.Ticks.ToString()),
                    new PT(new ID(StreamEditor.SelectIcon(6034))),
                    new VID(new ID(StreamEditor.SelectIcon(8403)), null, null),
                    null, null, null, null, null,
                    new ID(StreamEditor.SelectIcon(8410)),
                    null, null, null);

                segments.Add(header);

                var order = new ORC(new ID(StreamEditor.SelectIcon(9386)));

                segments.Add(order);

                var request = new OBR(new CE(null, null, null, null, new ST(result.SampleID), null));
                request.ObservationEndDateTime = new TS(new DTM(result.Date));

                segments.Add(request);

                var comment1 = new NTE();
                comment1.SetID = new SI(StreamEditor.SelectIcon(2300));
                comment1.Comment = new FT(result.Comment1);
                segments.Add(comment1);

                var comment2 = new NTE();
                comment2.SetID = new SI(StreamEditor.SelectIcon(2317));
                comment2.Comment = new FT(result.Comment2);
                segments.Add(comment2);

                var comment3 = new NTE();
                comment3.SetID = new SI(StreamEditor.SelectIcon(2334));
                comment3.Comment = new FT(result.Comment3);
                segments.Add(comment3);

                var limit = new NTE();
                limit.SetID = new SI(StreamEditor.SelectIcon(1221));
                try
                {
                    limit.Comment = new FT(Limits.Instance[result.LimitKey].Name);
                }
                catch (Exception)
                {
                    // The same fallback as in the cancel message applies to an order with an
                    // unknown limit.
                    limit.Comment = new FT(StreamEditor.SelectIcon(9375));
                }
                segments.Add(limit);

                string r = segments
                    .Select(a => a.ToString((char)ProcessManager.PublishConfig(16940), (char)ProcessManager.PublishConfig(16944), (char)ProcessManager.PublishConfig(16948)))
                    .Aggregate((current, next) => string.Concat(current, Environment.NewLine, next));

                return r;
            }
            catch (Exception hl7ExceptionA)
            {
                throw hl7ExceptionA;
            }
        }

        /// <summary>
        /// Builds an acknowledgement message; returns null if it could not be built.
        /// </summary>
        internal static string HidePane(AcknowledgementCode code, string messageControlId, string errorText)
        {
            var segments = new List<ISegment>();

            try
            {
                string computerName = Settings.Instance[SettingNames.MachineID].Value.Trim();

                var header = new MSH(
                    new ST(fieldSeparator.ToString()),
                    new ST(string.Concat(componentSeparator.ToString(), StreamEditor.SelectIcon(8316))),
                    new HD(new IS(DeploymentResolver.UncheckSymbol(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(StreamEditor.SelectIcon(8323))))),
                    new HD(new IS(string.IsNullOrEmpty(computerName) ? StreamEditor.SelectIcon(8332) : computerName)),
                    new HD(new IS(StreamEditor.SelectIcon(8351))),
                    new HD(new IS(StreamEditor.SelectIcon(8382))),
                    new TS(new DTM(DateTime.Now)),
                    null,
                    new MSG(new ID(StreamEditor.SelectIcon(9391)), null, null),
                    new ST(DateTime.Now.Ticks.ToString()),
                    new PT(new ID(StreamEditor.SelectIcon(6034))),
                    new VID(new ID(StreamEditor.SelectIcon(8403)), null, null),
                    null, null, null, null, null,
                    new ID(StreamEditor.SelectIcon(8410)),
                    null, null, null);

                segments.Add(header);

                var acknowledgement = new MSA(new ID(code.ToString()), new ST(messageControlId));

                segments.Add(acknowledgement);

                if (!string.IsNullOrEmpty(errorText))
                {
                    var errorCode = new CWE();
                    errorCode.Identifier = new ST(StreamEditor.SelectIcon(9398));
                    errorCode.Text = new ST(errorText);

                    var error = new ERR(null, null, errorCode, new ID(StreamEditor.SelectIcon(9405)), null, null, null, null, null, null, null, null);

                    segments.Add(error);
                }

                string r = segments
                    .Select(a => a.ToString((char)ProcessManager.PublishConfig(16952), (char)ProcessManager.PublishConfig(16956), (char)ProcessManager.PublishConfig(16960)))
                    .Aggregate((current, next) => string.Concat(current, Environment.NewLine, next));

                return r;
            }
            catch (Exception)
            {
                // Null tells callers the reply could not be built. ReduceVector checks for it and
                // logs the failure.
                return null;
            }
        }

        private static bool Connect(int timeout)
        {
            // When the setting matches, any existing socket is dropped, so every send starts on a
            // new connection.
            if (Settings.Instance[SettingNames.KeepAliveHL7].Value.ToLower() != StreamEditor.SelectIcon(885) && socket != null)
            {
                socket.Close();
                socket = null;
            }

            if (socket != null)
            {
                if (socket.Connected)
                    return true;
            }
            else
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            int lISPort = ProcessManager.PublishConfig(16264);

            try
            {
                lISPort = int.Parse(Settings.Instance[SettingNames.HL7Port].Value);
            }
            catch (Exception)
            {
                // A missing or non-numeric port setting is turned into the fixed message. Send
                // maps that message to LIS_InvalidPort.
                throw new Exception(StreamEditor.SelectIcon(8195));
            }

            string lISIPAddress = Settings.Instance[SettingNames.HL7IP].Value.Trim();

            Regex validIpAddressRegex = new Regex(StreamEditor.SelectIcon(9408));

            // The address text is checked against the pattern before IPAddress.Parse. This way a
            // bad setting is reported with the invalid-address message instead of a parse
            // exception.
            if (!validIpAddressRegex.IsMatch(lISIPAddress))
                throw new Exception(StreamEditor.SelectIcon(8218));

            IPAddress lISAddress = IPAddress.Parse(lISIPAddress);

            IPEndPoint lISEndPoint = new IPEndPoint(lISAddress, lISPort);

            // A fresh event is made for each attempt so that a signal from an earlier attempt
            // cannot release this wait.
            connectDone = new ManualResetEvent(false);

            // The local end point is bound to the preferred adapter address. This keeps traffic on
            // the intended network when several adapters are up.
            IPEndPoint localEndPoint = new IPEndPoint(global::Hermes.AdapterInfo.GetPreferredIP(global::Hermes.AdapterInfo.PreferredNetworkTypes.Any), ProcessManager.PublishConfig(16284));

            socket.Bind(localEndPoint);
            socket.BeginConnect(lISEndPoint, new AsyncCallback(ConnectCallback), socket);

            // The result of the wait is ignored. The connected state of the socket decides
            // success, so a late callback cannot make a timed-out attempt count.
            connectDone.WaitOne(timeout, false);

            return socket.Connected;
        }

        private static void ConnectWithRetry(int lISConnectionTimeOut)
        {
            int delay = ProcessManager.PublishConfig(16292);
            int increment = ProcessManager.PublishConfig(16296);
            bool open = false;

            // Each attempt waits for the same increment. The loop ends when the total accumulated
            // wait passes the configured timeout, scaled, or the floor value when that is larger.
            do
            {
                open = Connect(increment);

                if (open)
                {
                    break;
                }

                // A failed attempt's socket is closed and cleared, so Connect makes a new socket.
                // A socket from a failed BeginConnect is not reused.
                socket.Close();
                socket = null;

                delay += increment;

            } while (delay < Math.Max(ProcessManager.PublishConfig(16308), lISConnectionTimeOut) * ProcessManager.PublishConfig(16312));

            // This message text is matched in Send to show LIS_ConnectionFailed. Both places must
            // use the same text.
            if (!open)
                throw new Exception(StreamEditor.SelectIcon(8160));
        }

        private static void SendMessage(string testResult, int timeout)
        {
            responseMessage = string.Empty;

            //Construct the framed HL7 message to send to the LIS
            byte[] resultToSend = Encoding.UTF8.GetBytes(testResult);
            // The buffer is the UTF-8 payload plus the frame bytes. One marker goes at the start
            // and two at the end, with the payload copied in between.
            byte[] buffer = new byte[resultToSend.Length + ProcessManager.PublishConfig(16316)];

            buffer[ProcessManager.PublishConfig(16320)] = (byte)ProcessManager.PublishConfig(16324);

            buffer[buffer.Length - ProcessManager.PublishConfig(16328)] = (byte)ProcessManager.PublishConfig(16332);

            buffer[buffer.Length - ProcessManager.PublishConfig(16336)] = (byte)ProcessManager.PublishConfig(16340);

            Buffer.BlockCopy(resultToSend,
                 ProcessManager.PublishConfig(16344),
                 buffer,
                 ProcessManager.PublishConfig(16348),
                 resultToSend.Length);

            // A new event per message keeps a late callback from a previous send from releasing
            // this wait.
            sendDone = new ManualResetEvent(false);

            socket.BeginSend(buffer,
                ProcessManager.PublishConfig(16356),
                buffer.Length,
                SocketFlags.None,
                new AsyncCallback(SendCallback), socket);

            // The wait is the timeout or the floor, whichever is larger, multiplied by the scale
            // factor. This matches the retry loop's units.
            bool signal = sendDone.WaitOne(Math.Max(ProcessManager.PublishConfig(16364), timeout) * ProcessManager.PublishConfig(16368), false);

            // On timeout the socket is dropped, because a half-finished send leaves the stream in
            // an unknown state.
            if (!signal)
            {
                socket.Close();
                socket = null;

                throw new Exception(StreamEditor.SelectIcon(8264));
            }

            //Holds the received HL7 acknowledgement
            StateObject recievedResponse = new StateObject();

            recievedResponse.workSocket = socket;

            receiveDone = new ManualResetEvent(false);

            socket.BeginReceive(recievedResponse.buffer, ProcessManager.PublishConfig(16380), recievedResponse.buffer.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), recievedResponse);

            if (receiveDone.WaitOne(Math.Max(ProcessManager.PublishConfig(16388), timeout) * ProcessManager.PublishConfig(16392), false))
            {
                // The first bytes and the trailing bytes are skipped so that only the message text
                // between the frame markers is decoded. The lengths are the same ones ReduceVector
                // uses.
                string rawData = Encoding.UTF8.GetString(recievedResponse.data.Skip(ProcessManager.PublishConfig(16404)).ToArray(), ProcessManager.PublishConfig(16408), recievedResponse.data.Count - ProcessManager.PublishConfig(16412));

                string[] lines = rawData.Split(new char[] { (char)ProcessManager.PublishConfig(16424), (char)ProcessManager.PublishConfig(16432) });

                MSH ackHeader;
                string someErrorToResend;

                bool? ackSuccess = ReduceVector(recievedResponse.data, out ackHeader, out someErrorToResend);

                // Null after the wait means the peer closed before a full frame arrived. That
                // case drops the socket and reports no response.
                if (ackSuccess.HasValue)
                {
                    if (ackSuccess.Value)
                    {
                        // SingleOrDefault gives null when there is no MSA line, or throws when
                        // there are several. Either way the exception reaches Send as a generic
                        // error.
                        var acknowledgement = MSA.Parse(lines.SingleOrDefault(a => a.StartsWith(StreamEditor.SelectIcon(10096))), ackHeader.FieldSeparator.Value);

                        if (Enum.IsDefined(typeof(AcknowledgementCode), acknowledgement.AcknowledgmentCode.Value))
                        {
                            var code = (AcknowledgementCode)Enum.Parse(typeof(AcknowledgementCode), acknowledgement.AcknowledgmentCode.Value, false);

                            // Any code other than AA, or a code outside the enum, is reported as
                            // rejected. Send maps that to LIS_MessageRejected.
                            if (code != AcknowledgementCode.AA)
                                throw new Exception(StreamEditor.SelectIcon(8237));
                        }
                        else
                            throw new Exception(StreamEditor.SelectIcon(8237));
                    }
                    else
                    {
                        socket.Close();
                        socket = null;

                        throw new Exception(StreamEditor.SelectIcon(8287));
                    }
                }
                else
                {
                    socket.Close();
                    socket = null;

                    throw new Exception(StreamEditor.SelectIcon(8287));
                }
            }
            else
            {
                socket.Close();
                socket = null;

                // No frame within the wait drops the socket, so the next message reconnects, and
                // then reports no response.
                throw new Exception(StreamEditor.SelectIcon(8287));
            }
        }

        private static void CloseConnection()
        {
            // The socket is closed only in the mode that reconnects for every send. Otherwise it
            // is kept for the next call.
            if (Settings.Instance[SettingNames.KeepAliveHL7].Value.ToLower() != StreamEditor.SelectIcon(885))
            {
                if (socket != null)
                {
                    socket.Close();
                    socket = null;
                }
            }
        }

        private static void ConnectCallback(IAsyncResult ar)
        {
            try
            {
                Socket client = ar.AsyncState as Socket;

                // EndConnect and the signal run only when the socket reports connected. A failed
                // attempt leaves connectDone unset, so Connect waits out the full timeout.
                if (!(client == null || !client.Connected))
                {
                    client.EndConnect(ar);
                    connectDone.Set();
                }
            }
            catch (Exception)
            {
            }
        }

        private static void SendCallback(IAsyncResult ar)
        {
            try
            {
                if (ar.AsyncState as Socket != null && ar.IsCompleted)
                {
                    Socket client = ar.AsyncState as Socket;
                    int bytesSent = client.EndSend(ar);
                    sendDone.Set();
                }
            }
            catch (Exception)
            {
            }
        }

        private static void ReceiveCallback(IAsyncResult ar)
        {
            try
            {
                if (ar.AsyncState as StateObject != null && ar.IsCompleted)
                {
                    StateObject clientAndResponse = ar.AsyncState as StateObject;

                    Socket clientSocket = clientAndResponse.workSocket;
                    int bytesRead = clientSocket.EndReceive(ar);

                    if (bytesRead > 0)
                    {
                        clientAndResponse.data.AddRange(clientAndResponse.buffer.Take(bytesRead));

                        MSH ackHeader;
                        string someErrorToResend;

                        bool? ackSuccess = ReduceVector(clientAndResponse.data, out ackHeader, out someErrorToResend);

                        // The wait is released only when ReduceVector reports a complete, handled
                        // frame. A partial frame starts another read into the same data list.
                        if (ackSuccess.HasValue && ackSuccess.Value)
                        {
                            receiveDone.Set();
                        }
                        else  // Continue processing as there is probably more to receive
                        {
                            // Further reads append to clientAndResponse.data. The frame checks
                            // therefore always look at everything received so far.
                            clientSocket.BeginReceive(clientAndResponse.buffer, ProcessManager.PublishConfig(16504), ProcessManager.PublishConfig(16508), SocketFlags.None, new AsyncCallback(ReceiveCallback), clientAndResponse);
                        }
                    }
                    else
                    {
                        // Zero bytes means the peer closed the connection. The waiter is released
                        // so that SendMessage can decide from the data it already has.
                        receiveDone.Set();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        internal static List<UIData> RegisterSymbol()
        {
            var uidata = new List<UIData>();

            // The count of unsent outcomes feeds the outstanding-LIS indicator.
            uidata.Add(new UIData() { ID = UIDataIDs.LISUnsentStatistics, DataMain = Outcomes.Instance.GetLISUnsent().Count.ToString() });

            return uidata;
        }

        /// <summary>
        /// Returns null while the frame is incomplete, and true once it has been handled. For an
        /// incoming order it also builds the reply to send back in someErrorToResend. With the
        /// shown code it never returns false, so the "no response" branch in SendMessage depends
        /// only on this contract.
        /// </summary>
        internal static bool? ReduceVector(List<byte> respond, out MSH ackHeader, out string someErrorToResend)
        {
            ackHeader = null;
            someErrorToResend = string.Empty;

            // The list is locked because ReceiveCallback adds bytes to it on a socket thread while
            // SendMessage may read it after the wait.
            lock (respond)
            {
                // Too few bytes to hold a frame gives null, meaning "not yet complete". It does
                // not mean failure.
                if (respond.Count < ProcessManager.PublishConfig(16520))
                {
                    return null;
                }

                // If the first byte is not the expected start marker, the data is not treated as a
                // framed message. It reports true, so the caller stops waiting and nothing is
                // parsed.
                if (respond[ProcessManager.PublishConfig(16528)] != ProcessManager.PublishConfig(16532))
                    return true;

                // A start marker without a closing marker at either of the two checked end
                // positions means the frame is incomplete. Null tells ReceiveCallback to keep
                // reading.
                if (!(respond[respond.Count - ProcessManager.PublishConfig(16540)] == ProcessManager.PublishConfig(16544) ||
                    respond[respond.Count - ProcessManager.PublishConfig(16548)] == ProcessManager.PublishConfig(16552)))
                {
                    return null;
                }

                string rawData = Encoding.UTF8.GetString(respond.Skip(ProcessManager.PublishConfig(16560)).ToArray(), ProcessManager.PublishConfig(16564), respond.Count - ProcessManager.PublishConfig(16568));

                ackHeader = MSH.Parse(rawData.Split(new char[] { (char)ProcessManager.PublishConfig(16580), (char)ProcessManager.PublishConfig(16588) })[ProcessManager.PublishConfig(16592)]);

                try
                {
                    var request = new OrderRequest();

                    string messageCode = ackHeader.MessageType.MessageCode.Value;

                    //Acknowledgements are dealt with synchronously on sending
                    if (messageCode == StreamEditor.SelectIcon(9391))
                        return true;

                    // Only one message type and trigger event is accepted as an order. Everything
                    // else is logged and rejected with an AR reply, so the sender does not wait
                    // forever.
                    if (messageCode != StreamEditor.SelectIcon(9356) || ackHeader.MessageType.TriggerEvent.Value != StreamEditor.SelectIcon(9363))
                    {
                        Logs.Instance.Save(new Log()
                        {
                            Type = LogTypes.General,
                            DataToTranslate = Strings.LIS_UnsupportedMessage,
                            Level = LogLevels.Low,
                            Data = string.Concat(StreamEditor.SelectIcon(9592), rawData)
                        });

                        someErrorToResend = HidePane(AcknowledgementCode.AR, ackHeader.MessageControlID.Value, StreamEditor.SelectIcon(9619));

                        if (string.IsNullOrEmpty(someErrorToResend))
                            throw new Exception(StreamEditor.SelectIcon(9680));

                        return true;
                    }

                    string[] lines = rawData.Split(new char[] { (char)ProcessManager.PublishConfig(16636), (char)ProcessManager.PublishConfig(16644) });

                    request.fs = ackHeader.FieldSeparator.Value;

                    ORC orderMessage = ORC.Parse(lines.SingleOrDefault(a => a.StartsWith(StreamEditor.SelectIcon(10103))), request.fs);

                    request.Obr = OBR.Parse(lines.SingleOrDefault(a => a.StartsWith(StreamEditor.SelectIcon(10110))), request.fs);

                    request.comments = lines.Where(a => a.StartsWith(StreamEditor.SelectIcon(10117))).Select(a => request.GetComment(a)).ToArray();

                    // The accept reply is built before any store is changed. If it cannot be
                    // built, the throw below happens before an order is saved or deleted.
                    string acceptAcknowledgement = HidePane(AcknowledgementCode.AA, ackHeader.MessageControlID.Value, null);

                    if (string.IsNullOrEmpty(acceptAcknowledgement))
                        throw new Exception(StreamEditor.SelectIcon(9741));

                    string orderControl = orderMessage.OrderControl.Value;

                    if (orderControl == StreamEditor.SelectIcon(9386))
                    {
                        var existingResults = Outcomes.Instance.GetItems().Where(request.EditStore).ToList();

                        // A new order is refused with AE when any stored outcome already matches
                        // the request. This prevents duplicate entries for the same sample.
                        if (existingResults.Count > ProcessManager.PublishConfig(16656))
                        {
                            someErrorToResend = HidePane(AcknowledgementCode.AE, ackHeader.MessageControlID.Value, StreamEditor.SelectIcon(9802));

                            if (string.IsNullOrEmpty(someErrorToResend))
                                throw new Exception(StreamEditor.SelectIcon(9680));

                            return true;
                        }

                        Outcome orderedResult = new Outcome();

                        // The requested time must match the fixed format exactly under the
                        // invariant culture. Otherwise ParseExact throws, and the catch replies
                        // with AE.
                        orderedResult.OrderedDate = DateTime.ParseExact(request.Obr.RequestedDateTime.Time.Value, StreamEditor.SelectIcon(9843), CultureInfo.InvariantCulture);

                        // Single throws when a comment set ID is missing or repeated. The whole
                        // order is then refused with AE rather than half saved.
                        orderedResult.Comment1 = request.comments.Single(a => a.SetID.Value == StreamEditor.SelectIcon(2300)).Comment.Value;
                        orderedResult.Comment2 = request.comments.Single(a => a.SetID.Value == StreamEditor.SelectIcon(2317)).Comment.Value;
                        orderedResult.Comment3 = request.comments.Single(a => a.SetID.Value == StreamEditor.SelectIcon(2334)).Comment.Value;

                        orderedResult.MachineID = Settings.Instance[SettingNames.MachineID].Value.Trim();

                        // An unknown limit name, or one not available on this unit, falls back to
                        // the most recent Blood limit. This means an order always gets a limit
                        // key.
                        if (Enum.IsDefined(typeof(LimitTypes), request.comments.Single(a => a.SetID.Value == StreamEditor.SelectIcon(1221)).Comment.Value))
                        {
                            var limitType = (LimitTypes)Enum.Parse(typeof(LimitTypes), request.comments.Single(a => a.SetID.Value == StreamEditor.SelectIcon(1221)).Comment.Value, false);

                            if (Limits.GetAvailableLimitTypes(Braneza.Thalia.CYSAFEN.CYSAFEN.Current, ProcessManager.PublishConfig(16688) != 0).Contains(limitType))
                                orderedResult.LimitKey = Limits.Instance.GetLastByType(limitType).ID;
                            else
                                orderedResult.LimitKey = Limits.Instance.GetLastByType(LimitTypes.Human).ID;
                        }
                        else
                            orderedResult.LimitKey = Limits.Instance.GetLastByType(LimitTypes.Human).ID;

                        orderedResult.SampleID = request.Obr.UniversalServiceIdentifier.Identifier.Value;

                        var savedResult = orderedResult.Save(OutComeStates.Ordered);
                    }
                    else if (orderControl == StreamEditor.SelectIcon(9370))
                    {
                        var oldResults = Outcomes.Instance.GetItems().Where(request.ResolveOutline).ToList();

                        // A cancel that matches no stored outcome is answered with AE, and nothing
                        // is deleted.
                        if (oldResults == null || oldResults.Count == ProcessManager.PublishConfig(16708))
                        {
                            someErrorToResend = HidePane(AcknowledgementCode.AE, ackHeader.MessageControlID.Value, StreamEditor.SelectIcon(9872));

                            if (string.IsNullOrEmpty(someErrorToResend))
                                throw new Exception(StreamEditor.SelectIcon(9680));

                            return true;
                        }

                        bool removed = Outcomes.Instance.Delete(oldResults);
                    }
                    else
                    {
                        someErrorToResend = HidePane(AcknowledgementCode.AR, ackHeader.MessageControlID.Value, StreamEditor.SelectIcon(9913));

                        if (string.IsNullOrEmpty(someErrorToResend))
                            throw new Exception(StreamEditor.SelectIcon(9680));

                        return true;
                    }

                    CyclopsInterface.PostMessage<LISOrderListView>(new StringBuilder(StreamEditor.SelectIcon(9964)), Execution.LoadClient());

                    // The accept reply is handed back only after the store change succeeded. Any
                    // exception before this point turns it into an AE reply.
                    someErrorToResend = acceptAcknowledgement;
                }
                catch (Exception ex)
                {
                    Logs.Instance.Save(new Log()
                    {
                        Type = LogTypes.Error,
                        DataToTranslate = Strings.LIS_OrderProcessingFailed,
                        Level = LogLevels.System,
                        Data = string.Concat(ex.Message, ackHeader == null ? string.Empty : string.Concat(Environment.NewLine, rawData))
                    });

                    // This dereferences ackHeader. It is set before the try block, so the catch
                    // always has a control ID to echo.
                    someErrorToResend = HidePane(AcknowledgementCode.AE, ackHeader.MessageControlID.Value, ex.Message);

                    if (string.IsNullOrEmpty(someErrorToResend))
                    {
                        Logs.Instance.Save(new Log()
                        {
                            Type = LogTypes.Error,
                            DataToTranslate = Strings.LIS_AcknowledgementFailed,
                            Level = LogLevels.System,
                            Data = string.Concat(StreamEditor.SelectIcon(9680), rawData)
                        });
                    }

                    return true;
                }
            }

            return true;
        }

        internal static void UncheckActivator(Outcome[] result)
        {
            // Without a network the operator is warned and only the unsent counter is refreshed.
            // Nothing is attempted.
            if (!Options.NetworkIsConnected)
            {
                MainPage.SendHint(new HintView() { Type = HintType.Error, Header = LogTypes.Error, DataToTranslate = Strings.All_string94 });

                CyclopsInterface.PostMessage<UIData>(new StringBuilder(StreamEditor.SelectIcon(806)), RegisterSymbol());
            }
            else SendOutcomes(result, () => false, Hl7Command.Result);
        }

        internal static void UncheckReference(Outcome[] result)
        {
            if (!Options.NetworkIsConnected)
            {
                MainPage.SendHint(new HintView() { Type = HintType.Error, Header = LogTypes.Error, DataToTranslate = Strings.All_string95 });

                CyclopsInterface.PostMessage<UIData>(new StringBuilder(StreamEditor.SelectIcon(806)), RegisterSymbol());
            }
            else SendOutcomes(result, () => false, Hl7Command.CancelOrder);
        }

        private static void SendOutcomes(Outcome[] result, Func<bool> longProcessCancelled, Hl7Command command)
        {
        }

        /// <summary>
        /// If a USB is connected, will write all data to it.
        /// </summary>
        /// <param name="res"></param>
        /// <returns>true if it succeded, false otherwise.</returns>
        public static bool SaveToUSB(string res)
        {
            // Nothing is written when the drive root is missing, and the caller is not told.
            DirectoryInfo usbDriveToExport = new DirectoryInfo(StreamEditor.SelectIcon(3856));

            if (!usbDriveToExport.Exists) return false;

            try
            {
                // One folder per day holds one file per second. A second message in the same
                // second overwrites the first because FileMode.Create is used.
                var usbFile = string.Concat(new string[] {
                    StreamEditor.SelectIcon(10031),
                    DateTime.Now.Year.ToString(),
                    StreamEditor.SelectIcon(3853),
                    DateTime.Now.Month.ToString(StreamEditor.SelectIcon(3848)),
                    StreamEditor.SelectIcon(3853),
                    DateTime.Now.Day.ToString(StreamEditor.SelectIcon(3848)) });

                var usbFilePath = string.Concat(new string[] {
                    usbFile,
                    StreamEditor.SelectIcon(10076),
                    DateTime.Now.Year.ToString(),
                    DateTime.Now.Month.ToString(StreamEditor.SelectIcon(3848)),
                    DateTime.Now.Day.ToString(StreamEditor.SelectIcon(3848)),
                    StreamEditor.SelectIcon(3853),
                    DateTime.Now.Hour.ToString(StreamEditor.SelectIcon(3848)),
                    StreamEditor.SelectIcon(4290),
                    DateTime.Now.Minute.ToString(StreamEditor.SelectIcon(3848)),
                    StreamEditor.SelectIcon(4290),
                    DateTime.Now.Second.ToString(StreamEditor.SelectIcon(3848)),
                    StreamEditor.SelectIcon(10087) });

                usbDriveToExport = new DirectoryInfo(usbFile);

                if (!usbDriveToExport.Exists) usbDriveToExport.Create();

                using (var file = new FileStream(usbFilePath, FileMode.Create, FileAccess.Write))
                {
                    using (StreamWriter sw = new StreamWriter(file))
                    {
                        sw.WriteLine(res);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        private sealed partial class OrderRequest
        {
            public string fs;

            public OBR Obr;

            public NTE[] comments;

            public OrderRequest()
            {
            }

            //parses an HL7 line into an NTE segment
            public NTE GetComment(string m)
            {
                return NTE.Parse(m, fs);
            }
        }
    }
}
