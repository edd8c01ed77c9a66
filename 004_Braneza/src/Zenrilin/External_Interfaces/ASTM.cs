namespace Braneza.Zenrilin.External_Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Sockets;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using Hephaestus.Data;
    using Thalia.Globalization;
    using Zenrilin.MainPanels;
    using Zenrilin.User_Interface;
    
    
    /// <summary>
    /// Formats measured outcomes as ASTM/LIS records and sends them to the LIS or saves them to a USB device.
    /// </summary>
    public static partial class ASTM
    {
        
        /// <summary>
        /// Frame number of the next record.
        /// </summary>
        private static int frameNumber;
        
        /// <summary>
        /// Socket to communicate with LIS.
        /// </summary>
        private static System.Net.Sockets.Socket socket;
        
        /// <summary>
        /// Signalled when the connection to the LIS has been established.
        /// </summary>
        private static System.Threading.ManualResetEvent connectDone;
        
        /// <summary>
        /// Command to be sent to LIS equipment.
        /// </summary>
        public enum ASTMCommand
        {
            
            /// <summary>
            /// Respond measured outcome from readout.
            /// </summary>
            Result = 0,
            
            /// <summary>
            /// Cancel existing order.
            /// </summary>
            CancelOrder = 1,
            
            /// <summary>
            /// Request new order.
            /// </summary>
            NormalOrder = 2,
        }
        
        /// <summary>
        /// Initializes Class resources and dependencies.
        /// </summary>
        static ASTM()
        {
            frameNumber = Braneza.ProcessManager.PublishConfig(20836);
            socket = Braneza.PageTree.sessionInitialized;
            connectDone = new ManualResetEvent(Braneza.ProcessManager.PublishConfig(20840) != 0);
        }
        
        /// <summary>
        /// Save a register to USB device.
        /// </summary>
        /// <param name="outcomesIn">
        /// Collection of measured outcomes.
        /// </param>
        /// <param name="command">
        /// Command to manage outcome order processing.
        /// </param>
        /// <returns>
        /// True if operation successed.
        /// </returns>
        public static bool SaveToUSB(Hephaestus.Data.Outcome[] outcomesIn, ASTM.ASTMCommand command)
        {
            // A missing drive is reported through the return value rather than an exception.
            DirectoryInfo usb = new DirectoryInfo(Braneza.StreamEditor.SelectIcon(3856));
            if (usb.Exists == false)
            {
                return Convert.ToBoolean(Braneza.ProcessManager.PublishConfig(18280));
            }
            try
            {
                DateTime now = DateTime.Now;
                // Files go into a per-date folder, and the file name carries the date and time
                // down to seconds. Two saves within the same second produce the same name, so the
                // configured file mode decides what happens to the earlier file.
                string path = string.Concat(new string[]
                    {
                        Braneza.StreamEditor.SelectIcon(10031), 
                        now.Year.ToString(), 
                        Braneza.StreamEditor.SelectIcon(3853), 
                        now.Month.ToString(Braneza.StreamEditor.SelectIcon(3848)), 
                        Braneza.StreamEditor.SelectIcon(3853), 
                        now.Day.ToString(Braneza.StreamEditor.SelectIcon(3848))
                    });
                string fileName =
                    string.Concat(new string[]
                        {
                            path, 
                            Braneza.StreamEditor.SelectIcon(11052), 
                            now.Year.ToString(), 
                            now.Month.ToString(Braneza.StreamEditor.SelectIcon(3848)), 
                            now.Day.ToString(Braneza.StreamEditor.SelectIcon(3848)), 
                            Braneza.StreamEditor.SelectIcon(3853), 
                            now.Hour.ToString(Braneza.StreamEditor.SelectIcon(3848)), 
                            Braneza.StreamEditor.SelectIcon(4290), 
                            now.Minute.ToString(Braneza.StreamEditor.SelectIcon(3848)), 
                            Braneza.StreamEditor.SelectIcon(4290), 
                            now.Second.ToString(Braneza.StreamEditor.SelectIcon(3848)), 
                            Braneza.StreamEditor.SelectIcon(10087)
                        });
                // The date folder is created on the first save of the day.
                DirectoryInfo dir = new DirectoryInfo(path);
                if (dir.Exists == false)
                {
                    dir.Create();
                }
                List<UnitCharacteristicsAttribute> currentUnitCharacteristics = MainPage.GetCurrentUnitCharacteristics();
                string supplierAnalyzerVersion = string.Empty;
                // A failing version read does not stop the save; a fixed text stands in for the
                // analyzer version.
                try
                {
                    byte[] data;
                    Charon.Communication.DCent.ReadTableLine(
                        (Charon.Communication.SerialPortTypes)Braneza.ProcessManager.PublishConfig(18364), 
                        (byte)Braneza.ProcessManager.PublishConfig(18368), 
                        (byte)Braneza.ProcessManager.PublishConfig(18372), 
                        out data);
                    supplierAnalyzerVersion = 
                        string.Concat(data[Braneza.ProcessManager.PublishConfig(18384)].ToString(Braneza.StreamEditor.SelectIcon(8123)), 
                            Braneza.StreamEditor.SelectIcon(8128), 
                            data[Braneza.ProcessManager.PublishConfig(18396)].ToString(Braneza.StreamEditor.SelectIcon(8123)), 
                            Braneza.StreamEditor.SelectIcon(8128), 
                            data[Braneza.ProcessManager.PublishConfig(18408)].ToString(Braneza.StreamEditor.SelectIcon(8123)));
                }
                catch (Exception)
                {
                    supplierAnalyzerVersion = Braneza.StreamEditor.SelectIcon(8135);
                }

                FileStream fs = 
                    new FileStream(
                        fileName, 
                        (System.IO.FileMode)Braneza.ProcessManager.PublishConfig(18412), 
                        (System.IO.FileAccess)Braneza.ProcessManager.PublishConfig(18416));
                try
                {
                    StreamWriter streamWriter = new StreamWriter(fs);
                    try
                    {
                        // The long-process message goes out before writing starts. The finally
                        // block below always replaces it with the short-process message, even when
                        // writing fails.
                        StringBuilder logBuilder = new StringBuilder(Braneza.StreamEditor.SelectIcon(806));
                        Zenrilin.User_Interface.UIData data2 = new Zenrilin.User_Interface.UIData();
                        data2.ID = Zenrilin.User_Interface.UIDataIDs.ShowProgress;
                        data2.DataMain = 
                            Thalia.Globalization.TranslateExtension.Translate(Thalia.Globalization.Strings.WriteMemoryDevice);
                        data2.DataSub = Braneza.ProcessManager.PublishConfig(18428).ToString();
                        CyclopsInterface.PostMessage<Zenrilin.User_Interface.UIData>(logBuilder, data2);
                        try
                        {
                            int order = Braneza.ProcessManager.PublishConfig(18432);
                            Hephaestus.Data.Outcome[] array = outcomesIn;
                            int num = Braneza.ProcessManager.PublishConfig(18436);
                            while (num < array.Length)
                            {
                                Hephaestus.Data.Outcome outcomeIn = array[num];
                                List<string> fileContext = Braneza.ResourceHelper.sessionInitialized;
                                LISMessageVersions versionLIS = 
                                    (LISMessageVersions)
                                        Enum.Parse(
                                            typeof(LISMessageVersions), 
                                            Settings.Instance[
                                                (SettingNames)
                                                    Braneza.ProcessManager.PublishConfig(18440)].Value, 
                                            Convert.ToBoolean(Braneza.ProcessManager.PublishConfig(18444)));
                                switch (versionLIS)
                                {
                                    case LISMessageVersions.ASTM_Version_1_1:
                                    case LISMessageVersions.ASTM_Version_1_0:
                                        switch (command)
                                        {
                                            case ASTM.ASTMCommand.Result:
                                                fileContext = 
                                                    ASTM.InsertOptions(
                                                        ASTM.BuildResultMessage(
                                                            outcomeIn, 
                                                            currentUnitCharacteristics, 
                                                            supplierAnalyzerVersion, 
                                                            versionLIS == LISMessageVersions.ASTM_Version_1_1));
                                                break;
                                            case ASTM.ASTMCommand.CancelOrder:
                                                fileContext = ASTM.InsertOptions(ASTM.BuildCancelOrderMessage(outcomeIn));
                                                break;
                                            case ASTM.ASTMCommand.NormalOrder:
                                                fileContext = ASTM.InsertOptions(ASTM.BuildOrderMessage(outcomeIn));
                                                break;
                                        }
                                        // The file gets the same edge markers as the TCP session:
                                        // one line before the first written outcome and one after
                                        // the last, counted by order.
                                        if (order == Braneza.ProcessManager.PublishConfig(18456))
                                        {
                                            fileContext.Insert(Braneza.ProcessManager.PublishConfig(18464), Braneza.StreamEditor.SelectIcon(11065));
                                        }
                                        if (order == outcomesIn.Length - Braneza.ProcessManager.PublishConfig(18468))
                                        {
                                            fileContext.Add(Braneza.StreamEditor.SelectIcon(11076));
                                        }
                                        // Each outcome is written as its frames rendered as text,
                                        // one frame per line.
                                        streamWriter.WriteLine(fileContext.Aggregate(ASTM.JoinLines));
                                        order += Braneza.ProcessManager.PublishConfig(18476);
                                        break;
                                }
                                num += Braneza.ProcessManager.PublishConfig(18480);
                            }
                        }
                        finally
                        {
                            logBuilder = new StringBuilder(Braneza.StreamEditor.SelectIcon(806));
                            data2 = new Zenrilin.User_Interface.UIData();
                            data2.ID = Zenrilin.User_Interface.UIDataIDs.HideProgress;
                            CyclopsInterface.PostMessage<Zenrilin.User_Interface.UIData>(logBuilder, data2);
                        }
                    }
                    finally
                    {
                        if (streamWriter != null)
                        {
                            streamWriter.Dispose();
                        }
                    }
                }
                finally
                {
                    if (fs != null)
                    {
                        fs.Dispose();
                    }
                }
            }
            catch (Exception)
            {
                return Convert.ToBoolean(Braneza.ProcessManager.PublishConfig(18488));
            }
            return Convert.ToBoolean(Braneza.ProcessManager.PublishConfig(18492));
        }
        
        /// <summary>
        /// Converts collection of framed records to new collection of strings.
        /// </summary>
        /// <param name="frames">
        /// Collection of framed records.
        /// </param>
        /// <returns>
        /// New collection of <see cref="string"/>.
        /// </returns>
        internal static List<string> InsertOptions(List<byte[]> frames)
        {
            // Each frame becomes one text line with its control bytes replaced by readable
            // markers.
            return frames.Select<byte[], string>(ASTM.FrameToText).ToList();
        }
        
        /// <summary>
        /// Send a register to LIS.
        /// </summary>
        /// <param name="outcomesIn">
        /// Collection of measured outcomes.
        /// </param>
        /// <param name="command">
        /// Command to manage outcome order processing.
        /// </param>
        /// <param name="longProcessCancelled">
        /// Returns true when the user has cancelled the transmission.
        /// </param>
        public static void Send(Hephaestus.Data.Outcome[] outcomesIn, ASTM.ASTMCommand command, Func<bool> longProcessCancelled)
        {
            DateTime date = default(DateTime);
            try
            {
                try
                {
                    // A timeout setting that is not an integer aborts the whole send before any
                    // connection attempt.
                    int connectionTimeout = Braneza.ProcessManager.PublishConfig(18496);
                    try
                    {
                        connectionTimeout =
                            int.Parse(
                                Settings.Instance[
                                    (SettingNames)Braneza.ProcessManager.PublishConfig(18500)].Value);
                    }
                    catch (Exception)
                    {
                        throw new Exception(Braneza.StreamEditor.SelectIcon(8094));
                    }
                    List<UnitCharacteristicsAttribute> currentUnitCharacteristics = 
                        MainPage.GetCurrentUnitCharacteristics();
                    string supplierAnalyzerVersion = string.Empty;
                    // A failing version read does not stop the send; a fixed text stands in for
                    // the analyzer version.
                    try
                    {
                        byte[] data;
                        Charon.Communication.DCent.ReadTableLine(
                            (Charon.Communication.SerialPortTypes)Braneza.ProcessManager.PublishConfig(18504), 
                            (byte)Braneza.ProcessManager.PublishConfig(18508), 
                            (byte)Braneza.ProcessManager.PublishConfig(18512), 
                            out data);
                        supplierAnalyzerVersion = 
                            string.Concat(data[Braneza.ProcessManager.PublishConfig(18524)].ToString(Braneza.StreamEditor.SelectIcon(8123)), 
                                Braneza.StreamEditor.SelectIcon(8128),
                                data[Braneza.ProcessManager.PublishConfig(18536)].ToString(Braneza.StreamEditor.SelectIcon(8123)), 
                                Braneza.StreamEditor.SelectIcon(8128),
                                data[Braneza.ProcessManager.PublishConfig(18548)].ToString(Braneza.StreamEditor.SelectIcon(8123)));
                    }
                    catch (Exception)
                    {
                        supplierAnalyzerVersion = Braneza.StreamEditor.SelectIcon(8135);
                    }

                    // The connection is made once before the loop and reused for every outcome.
                    EnsureConnected(connectionTimeout);
                    int order = Braneza.ProcessManager.PublishConfig(18552);
                    Hephaestus.Data.Outcome[] array = outcomesIn;
                    int num = Braneza.ProcessManager.PublishConfig(18556);
                    while (num < array.Length)
                    {
                        Hephaestus.Data.Outcome outcomeIn = array[num];
                        // Cancellation is checked before each outcome. Outcomes already sent stay
                        // sent and already saved or deleted, and the hint then shows the partial
                        // count.
                        if (longProcessCancelled())
                        {
                            break;
                        }
                        List<byte[]> currentList = Braneza.FormLoader.sessionInitialized;
                        LISMessageVersions versionLIS = 
                            (LISMessageVersions)
                                Enum.Parse(
                                    typeof(LISMessageVersions), 
                                    Settings.Instance[
                                        (SettingNames)Braneza.ProcessManager.PublishConfig(18564)].Value, 
                                    Convert.ToBoolean(Braneza.ProcessManager.PublishConfig(18568)));
                        switch (versionLIS)
                        {
                            case LISMessageVersions.ASTM_Version_1_1:
                            case LISMessageVersions.ASTM_Version_1_0:
                                switch (command)
                                {
                                    case ASTM.ASTMCommand.Result:
                                        currentList = 
                                            ASTM.BuildResultMessage(
                                                outcomeIn, 
                                                currentUnitCharacteristics, 
                                                supplierAnalyzerVersion, 
                                                versionLIS == LISMessageVersions.ASTM_Version_1_1);
                                        break;
                                    case ASTM.ASTMCommand.CancelOrder:
                                        currentList = ASTM.BuildCancelOrderMessage(outcomeIn);
                                        break;
                                    case ASTM.ASTMCommand.NormalOrder:
                                        currentList = ASTM.BuildOrderMessage(outcomeIn);
                                        break;
                                }
                                try
                                {
                                    // order counts only outcomes actually formatted. The leading
                                    // frame goes before the first of them, and the trailing frame
                                    // after the last, so a whole batch forms one session.
                                    if (order == Braneza.ProcessManager.PublishConfig(18580))
                                    {
                                        currentList.Insert(
                                            Braneza.ProcessManager.PublishConfig(18588), 
                                            new byte[]
                                                {
                                                    (byte)Braneza.ProcessManager.PublishConfig(18600)
                                                });
                                    }
                                    if (order == outcomesIn.Length - Braneza.ProcessManager.PublishConfig(18604))
                                    {
                                        currentList.Add(
                                            new byte[]
                                                {
                                                    (byte)Braneza.ProcessManager.PublishConfig(18620)
                                                });
                                    }
                                    ASTM.SendFrames(currentList, connectionTimeout);
                                }
                                catch (Exception ex)
                                {
                                    // When the setting allows it, a failed send gets exactly one
                                    // retry on a new connection with the same frames. A second
                                    // failure propagates to the outer handler.
                                    if (
                                        Braneza.EmulatorTable.EnableReference(
                                            Settings.Instance[
                                                (SettingNames)
                                                    Braneza.ProcessManager.PublishConfig(18624)].Value.ToLower(), 
                                            Braneza.StreamEditor.SelectIcon(885)))
                                    {
                                        // The old socket is closed first so that EnsureConnected
                                        // opens a new one instead of reusing a broken connection.
                                        if (ASTM.socket != Braneza.PageTree.sessionInitialized)
                                        {
                                            ASTM.socket.Close();
                                            ASTM.socket = Braneza.PageTree.sessionInitialized;
                                        }
                                        EnsureConnected(connectionTimeout);
                                        ASTM.SendFrames(currentList, connectionTimeout);
                                    }
                                    else
                                    {
                                        // Rethrowing with throw ex resets the stack trace. Only
                                        // the message matters to the handler below.
                                        throw ex;
                                    }
                                }
                                order += Braneza.ProcessManager.PublishConfig(18632);
                                // Post-send bookkeeping happens only after the frames were
                                // acknowledged. A result gets its LIS query date set and saved; a
                                // cancelled order is deleted from the outcomes.
                                switch (command)
                                {
                                    case ASTM.ASTMCommand.Result:
                                        Braneza.ViewHelper.EnableReference(ref date);
                                        outcomeIn.LISQueryDate = 
                                            MyExtensionMethods.DBDateMinValue(
                                                date);
                                        outcomeIn.Save();
                                        break;
                                    case ASTM.ASTMCommand.CancelOrder:
                                        Outcomes.Instance.Delete(outcomeIn);
                                        break;
                                }
                                // LIS versions other than those listed are skipped. They do not
                                // advance order, so the leading and trailing frames follow only
                                // the outcomes that were sent.
                                break;
                        }
                        num += Braneza.ProcessManager.PublishConfig(18636);
                    }
                    HintView hint = new HintView();
                    hint.Type = HintType.OperationSucceed;
                    hint.Header = LogTypes.ShortSummary;
                    hint.DataToTranslate = Thalia.Globalization.Strings.RegisterHasSentToLIS;
                    // The hint shows how many outcomes were sent against how many were given,
                    // which is what reveals a cancelled or partial batch.
                    hint.Data = string.Concat(order.ToString(), Braneza.StreamEditor.SelectIcon(806), outcomesIn.Length.ToString());
                    hint.IsTechnocratic = Convert.ToBoolean(Braneza.ProcessManager.PublishConfig(18652));
                    MainPage.SendHint(hint);
                }
                catch (Exception ex)
                {
                    // After any failure the socket is dropped, so the next Send always reconnects.
                    if (ASTM.socket != Braneza.PageTree.sessionInitialized)
                    {
                        ASTM.socket.Close();
                        ASTM.socket = Braneza.PageTree.sessionInitialized;
                    }
                    // Errors are identified by exact message text. The texts thrown in TryConnect,
                    // EnsureConnected and SendFrames must stay equal to these comparisons, or the
                    // general hint is shown instead.
                    string errorMessage = ex.Message;
                    if (errorMessage == Braneza.StreamEditor.SelectIcon(8160))
                    {
                        HintView hint = new HintView();
                        hint.Type = HintType.Exclamation;
                        hint.Header = LogTypes.ShortSummary;
                        hint.DataToTranslate = Thalia.Globalization.Strings.SocketIPAddressBad;
                        MainPage.SendHint(hint);
                    }
                    else if (errorMessage == Braneza.StreamEditor.SelectIcon(8195))
                    {
                        HintView hint2 = new HintView();
                        hint2.Type = HintType.Exclamation;
                        hint2.Header = LogTypes.ShortSummary;
                        hint2.DataToTranslate = Thalia.Globalization.Strings.SocketPortBad;
                        MainPage.SendHint(hint2);
                    }
                    else if (errorMessage == Braneza.StreamEditor.SelectIcon(8218))
                    {
                        HintView hint3 = new HintView();
                        hint3.Type = HintType.NotAccomplished;
                        hint3.Header = LogTypes.ShortSummary;
                        hint3.DataToTranslate = Thalia.Globalization.Strings.SocketToLISBad;
                        MainPage.SendHint(hint3);
                    }
                    else if (errorMessage == Braneza.StreamEditor.SelectIcon(8237))
                    {
                        HintView hint4 = new HintView();
                        hint4.Type = HintType.NotAccomplished;
                        hint4.Header = LogTypes.ShortSummary;
                        hint4.DataToTranslate = Thalia.Globalization.Strings.SocketToLISTimeout;
                        hint4.Data = 
                            ((ex.InnerException != null) ? ex.InnerException.Message : string.Empty);
                        MainPage.SendHint(hint4);
                    }
                    else if (errorMessage == Braneza.StreamEditor.SelectIcon(8264))
                    {
                        HintView hint5 = new HintView();
                        hint5.Type = HintType.BadCommunication;
                        hint5.Header = LogTypes.ShortSummary;
                        hint5.DataToTranslate = Thalia.Globalization.Strings.SocketAdvClosed;
                        MainPage.SendHint(hint5);
                    }
                    else if (errorMessage == Braneza.StreamEditor.SelectIcon(8287))
                    {
                        HintView hint6 = new HintView();
                        hint6.Type = HintType.BadCommunication;
                        hint6.Header = LogTypes.ShortSummary;
                        hint6.DataToTranslate = Thalia.Globalization.Strings.SocketAdvRefused;
                        MainPage.SendHint(hint6);
                    }
                    else
                    {
                        HintView hintView = new HintView();
                        hintView.Type = HintType.BadCommunication;
                        hintView.Header = LogTypes.ShortSummary;
                        hintView.DataToTranslate = Thalia.Globalization.Strings.SocketErrorComm;
                        hintView.Data = ex.Message;
                        MainPage.SendHint(hintView);
                    }
                }
            }
            finally
            {
                // This runs on success, failure and cancellation alike, so the connection policy
                // is applied and the UI options are restored every time.
                ASTM.ReleaseConnection();
                CyclopsInterface.PostMessage<Zenrilin.User_Interface.UIData>(
                    new StringBuilder(Braneza.StreamEditor.SelectIcon(806)), 
                    LIS.EnableOptions());
            }
        }
        
        /// <summary>
        /// Handles frame number of the next record.
        /// </summary>
        private static int FrameNumber
        {
            get
            {
                return ASTM.frameNumber;
            }

            set
            {
                // Frame numbers wrap. Any value above the configured limit is replaced by the
                // configured restart value, so a caller that keeps adding to FrameNumber never
                // leaves the allowed range.
                ASTM.frameNumber = (value > Braneza.ProcessManager.PublishConfig(18768)) ? Braneza.ProcessManager.PublishConfig(18772) : value;
            }
        }
        
        /// <summary>
        /// Builds the records of a complete outcome.
        /// </summary>
        /// <param name="logicalRegister">
        /// The current outcome.
        /// </param>
        /// <param name="currentCharacteristics">
        /// The unit characteristics from current characterization module.
        /// </param>
        /// <param name="supplierAnalyzerVersion">
        /// Instrument version.
        /// </param>
        /// <param name="lis2">
        /// True when the LIS 2 message version is configured.
        /// </param>
        /// <returns>
        /// The new <see cref="List{T}"/> of framed records.
        /// </returns>
        private static List<byte[]> BuildResultMessage(
            Hephaestus.Data.Outcome logicalRegister, 
            List<UnitCharacteristicsAttribute> currentCharacteristics, 
            string supplierAnalyzerVersion, 
            bool lis2)
        {
            OutcomeView data = new OutcomeView(logicalRegister, currentCharacteristics);
            List<byte[]> result = new List<byte[]>();
            StringBuilder outputMessage = new StringBuilder();
            // Every record takes the current frame number and advances the shared counter.
            // Numbering therefore continues across records, across outcomes and across calls, and
            // is not reset per message.
            int number = ASTM.FrameNumber;
            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(18776);
            outputMessage.Append(number);
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11087));
            // The informational version attribute is preferred. The assembly version is used only
            // when that attribute is absent.
            AssemblyInformationalVersionAttribute version = 
                (AssemblyInformationalVersionAttribute)
                    Assembly.GetExecutingAssembly().GetCustomAttributes(
                        typeof(AssemblyInformationalVersionAttribute), 
                        Convert.ToBoolean(Braneza.ProcessManager.PublishConfig(18780))).FirstOrDefault();
            if (version != null)
            {
                outputMessage.Append(
                    string.Concat(new string[]
                        {
                            Braneza.DeploymentResolver.UncheckSymbol(Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(Braneza.StreamEditor.SelectIcon(8323))), 
                            Braneza.StreamEditor.SelectIcon(11104), 
                            Settings.Instance[(SettingNames)Braneza.ProcessManager.PublishConfig(18800)].Value.Trim(), 
                            Braneza.StreamEditor.SelectIcon(11104), 
                            version.InformationalVersion, 
                            Braneza.StreamEditor.SelectIcon(11107)
                        }));
            }
            else
            {
                outputMessage.Append(
                    string.Concat(new string[]
                        {
                            Braneza.DeploymentResolver.UncheckSymbol(Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(Braneza.StreamEditor.SelectIcon(8323))), 
                            Braneza.StreamEditor.SelectIcon(11104), 
                            Settings.Instance[(SettingNames)Braneza.ProcessManager.PublishConfig(18832)].Value.Trim(), 
                            Braneza.StreamEditor.SelectIcon(11104), 
                            Assembly.GetExecutingAssembly().GetName().Version.ToString(), 
                            Braneza.StreamEditor.SelectIcon(11107)
                        }));
            }
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11110));
            outputMessage.Append(DateTime.Now.ToString(Braneza.StreamEditor.SelectIcon(9843)));
            result.Add(ASTM.FrameRecord(outputMessage));
            outputMessage = new StringBuilder();
            number = ASTM.FrameNumber;
            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(18848);
            outputMessage.Append(number);
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11145));
            outputMessage.Append(string.Concat(logicalRegister.Comment1.Trim(), Braneza.StreamEditor.SelectIcon(11160)));
            outputMessage.Append(
                string.Concat(
                    logicalRegister.BirthDate.ToString(Braneza.StreamEditor.SelectIcon(11165)), 
                    Braneza.StreamEditor.SelectIcon(11107)));
            // Only one character of the gender name is sent, taken at a configured index.
            outputMessage.Append(
                string.Concat(logicalRegister.Gender.ToString()[Braneza.ProcessManager.PublishConfig(18852)].ToString(), Braneza.StreamEditor.SelectIcon(11107)));
            // When the outcome's limit key has no entry, the limit type falls back to Enabled
            // rather than failing.
            outputMessage.Append(
                string.Concat(
                    (Limits.Instance[logicalRegister.LimitKey] != null)
                        ? Limits.Instance[logicalRegister.LimitKey].Type.ToString()
                        : LimitTypes.Enabled.ToString(), 
                    Braneza.StreamEditor.SelectIcon(11182)));
            outputMessage.Append(
                string.Concat(
                    logicalRegister.Comment2.Trim(), Braneza.StreamEditor.SelectIcon(11107)));
            outputMessage.Append(logicalRegister.Comment3.Trim());
            result.Add(ASTM.FrameRecord(outputMessage));
            outputMessage = new StringBuilder();
            number = ASTM.FrameNumber;
            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(18860);
            outputMessage.Append(number);
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11193));
            outputMessage.Append(string.Concat(data.SampleID.Trim(), Braneza.StreamEditor.SelectIcon(11202)));
            outputMessage.Append(
                string.Concat(
                    logicalRegister.OrderedDate.ToString(Braneza.StreamEditor.SelectIcon(9843)), 
                    Braneza.StreamEditor.SelectIcon(11107)));
            outputMessage.Append(
                string.Concat(
                    logicalRegister.Date.ToString(Braneza.StreamEditor.SelectIcon(9843)), Braneza.StreamEditor.SelectIcon(11107)));
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11211));
            result.Add(ASTM.FrameRecord(outputMessage));
            // Flag records are added only when flags exist, so the number of records per outcome
            // varies.
            if (data.TechnicalFlags.Length > Braneza.ProcessManager.PublishConfig(18864))
            {
                outputMessage = new StringBuilder();
                number = ASTM.FrameNumber;
                ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(18872);
                outputMessage.Append(number);
                outputMessage.Append(
                    string.Concat(
                        Braneza.StreamEditor.SelectIcon(11258), 
                        logicalRegister.TechnicalFlags, 
                        Braneza.StreamEditor.SelectIcon(11283)));
                result.Add(ASTM.FrameRecord(outputMessage));
            }
            int counter = Braneza.ProcessManager.PublishConfig(18876);
            Dictionary<Parameters, string[]> literals = 
                new Dictionary<
                    Parameters, 
                    string[]>
                    {
                        {
                            Parameters.WBC,
                            new[]
                                {
                                    data.WBC, 
                                    data.WBCL, 
                                    data.WBCH,
                                    data.WBCUnit
                                }
                        },
                        {
                            Parameters.LYM,
                            new[]
                                {
                                    data.LYM, 
                                    data.LYML, 
                                    data.LYMH,
                                    data.LYMUnit
                                }
                        },
                        {
                            Parameters.LYMP,
                            new[]
                                {
                                    data.LYMP, 
                                    data.LYMPL, 
                                    data.LYMPH,
                                    data.LYMPUnit
                                }
                        },
                        {
                            Parameters.MON,
                            new[]
                                {
                                    data.MON, 
                                    data.MONL, 
                                    data.MONH,
                                    data.MONUnit
                                }
                        },
                        {
                            Parameters.MONP,
                            new[]
                                {
                                    data.MONP, 
                                    data.MONPL, 
                                    data.MONPH,
                                    data.MONPUnit
                                }
                        },
                        {
                            Parameters.NEU,
                            new[]
                                {
                                    data.NEU, 
                                    data.NEUL, 
                                    data.NEUH,
                                    data.NEUUnit
                                }
                        },
                        {
                            Parameters.NEUP,
                            new[]
                                {
                                    data.NEUP, 
                                    data.NEUPL, 
                                    data.NEUPH,
                                    data.NEUPUnit
                                }
                        },
                        {
                            Parameters.EOS,
                            new[]
                                {
                                    data.EOS, 
                                    data.EOSL, 
                                    data.EOSH,
                                    data.EOSUnit
                                }
                        },
                        {
                            Parameters.EOSP,
                            new[]
                                {
                                    data.EOSP, 
                                    data.EOSPL, 
                                    data.EOSPH,
                                    data.EOSPUnit
                                }
                        },
                        {
                            Parameters.BAS,
                            new[]
                                {
                                    data.BAS, 
                                    data.BASL, 
                                    data.BASH,
                                    data.BASUnit
                                }
                        },
                        {
                            Parameters.BASP,
                            new[]
                                {
                                    data.BASP, 
                                    data.BASPL, 
                                    data.BASPH,
                                    data.BASPUnit
                                }
                        },
                        {
                            Parameters.RBC,
                            new[]
                                {
                                    data.RBC, 
                                    data.RBCL, 
                                    data.RBCH,
                                    data.RBCUnit
                                }
                        },
                        {
                            Parameters.HGB,
                            new[]
                                {
                                    data.HGB, 
                                    data.HGBL, 
                                    data.HGBH,
                                    data.HGBUnit
                                }
                        },
                        {
                            Parameters.MCV,
                            new[]
                                {
                                    data.MCV, 
                                    data.MCVL, 
                                    data.MCVH,
                                    data.MCVUnit
                                }
                        },
                        {
                            Parameters.HCT,
                            new[]
                                {
                                    data.HCT, 
                                    data.HCTL, 
                                    data.HCTH,
                                    data.HCTUnit
                                }
                        },
                        {
                            Parameters.MCH,
                            new[]
                                {
                                    data.MCH, 
                                    data.MCHL, 
                                    data.MCHH,
                                    data.MCHUnit
                                }
                        },
                        {
                            Parameters.MCHC,
                            new[]
                                {
                                    data.MCHC, 
                                    data.MCHCL, 
                                    data.MCHCH,
                                    data.MCHCUnit
                                }
                        },
                        {
                            Parameters.RDWcv,
                            new[]
                                {
                                    data.RDWcv, 
                                    data.RDWcvL, 
                                    data.RDWcvH,
                                    data.RDWcvUnit
                                }
                        },
                        {
                            Parameters.RDWsd,
                            new[]
                                {
                                    data.RDWsd, 
                                    data.RDWsdL, 
                                    data.RDWsdH,
                                    data.RDWsdUnit
                                }
                        },
                        {
                            Parameters.PLT,
                            new[]
                                {
                                    data.PLT, 
                                    data.PLTL, 
                                    data.PLTH,
                                    data.PLTUnit
                                }
                        },
                        {
                            Parameters.MPV,
                            new[]
                                {
                                    data.MPV, 
                                    data.MPVL, 
                                    data.MPVH,
                                    data.MPVUnit
                                }
                        },
                        {
                            Parameters.PCT,
                            new[]
                                {
                                    data.PCT, 
                                    data.PCTL, 
                                    data.PCTH,
                                    data.PCTUnit
                                }
                        },
                        {
                            Parameters.PDWcv,
                            new[]
                                {
                                    data.PDWcv, 
                                    data.PDWcvL, 
                                    data.PDWcvH,
                                    data.PDWcvUnit
                                }
                        },
                        {
                            Parameters.PDWsd,
                            new[]
                                {
                                    data.PDWsd, 
                                    data.PDWsdL, 
                                    data.PDWsdH,
                                    data.PDWsdUnit
                                }
                        },
                        {
                            Parameters.PLCR,
                            new[]
                                {
                                    data.PLCR, 
                                    data.PLCRL, 
                                    data.PLCRH,
                                    data.PLCRUnit
                                }
                        },
                        {
                            Parameters.PLCC,
                            new[]
                                {
                                    data.PLCC, 
                                    data.PLCCL, 
                                    data.PLCCH,
                                    data.PLCCUnit
                                }
                        }
                    };
            // One result record is written per parameter, numbered by a running counter that is
            // independent of the frame number.
            foreach (Parameters parameter in literals.Keys)
            {
                outputMessage = new StringBuilder();
                number = ASTM.FrameNumber;
                ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19504);
                outputMessage.Append(number);
                int resultIndex = counter;
                counter = resultIndex + Braneza.ProcessManager.PublishConfig(19508);
                outputMessage.Append(
                    string.Concat(Braneza.StreamEditor.SelectIcon(11288), resultIndex.ToString(), Braneza.StreamEditor.SelectIcon(11107)));
                outputMessage.Append(
                    string.Concat(Braneza.StreamEditor.SelectIcon(11293), parameter.ToString(), Braneza.StreamEditor.SelectIcon(11107)));
                outputMessage.Append(
                    string.Concat(
                        literals[parameter][Braneza.ProcessManager.PublishConfig(19512)], Braneza.StreamEditor.SelectIcon(11107)));
                string unitIndex;
                // LIS 1 messages carry the index of the current unit characteristic. LIS 2
                // messages carry the unit text taken from the outcome view.
                if (!lis2)
                {
                    unitIndex = MainPage.IndexOfCurrentUnitCharacteristics(parameter).ToString();
                }
                else
                {
                    unitIndex = literals[parameter][Braneza.ProcessManager.PublishConfig(19516)];
                }
                outputMessage.Append(string.Concat(unitIndex, Braneza.StreamEditor.SelectIcon(11107)));
                outputMessage.Append(
                    string.Concat(
                        literals[parameter][Braneza.ProcessManager.PublishConfig(19520)], 
                        Braneza.StreamEditor.SelectIcon(33), 
                        literals[parameter][Braneza.ProcessManager.PublishConfig(19524)], 
                        Braneza.StreamEditor.SelectIcon(11107)));
                // Printing.GetFlag compares the value with its low and high limits. Only its two
                // recognised results produce a flag field; null or any other result leaves the
                // field empty.
                string eqFlagged = Printing.GetFlag(
                    literals[parameter][Braneza.ProcessManager.PublishConfig(19528)], 
                    literals[parameter][Braneza.ProcessManager.PublishConfig(19532)], 
                    literals[parameter][Braneza.ProcessManager.PublishConfig(19536)]);
                if (eqFlagged != null)
                {
                    if (Braneza.EmulatorTable.EnableReference(eqFlagged, Braneza.StreamEditor.SelectIcon(11300)))
                    {
                        outputMessage.Append(Braneza.StreamEditor.SelectIcon(11306));
                    }
                    else if (Braneza.EmulatorTable.EnableReference(eqFlagged, Braneza.StreamEditor.SelectIcon(11303)))
                    {
                        outputMessage.Append(Braneza.StreamEditor.SelectIcon(11311));
                    }
                    else
                    {
                        outputMessage.Append(Braneza.StreamEditor.SelectIcon(11107));
                    }
                }
                else
                {
                    outputMessage.Append(Braneza.StreamEditor.SelectIcon(11107));
                }
                outputMessage.Append(Braneza.StreamEditor.SelectIcon(11316));
                outputMessage.Append(
                    string.Concat(
                        logicalRegister.Date.ToString(Braneza.StreamEditor.SelectIcon(9843)), Braneza.StreamEditor.SelectIcon(11107)));
                result.Add(ASTM.FrameRecord(outputMessage));
                // Histogram, scatter and flag records are emitted straight after their parameter's
                // result record, so they sit inside the result sequence and not at the end.
                switch (parameter)
                {
                    case Parameters.RBC:
                        // The RBC histogram is sent in fixed-size slices, one record per slice.
                        // Each record carries its slice number and the first and last bin indexes
                        // it covers.
                        for (int index1 = Braneza.ProcessManager.PublishConfig(19552); index1 < Braneza.ProcessManager.PublishConfig(19612); index1 += Braneza.ProcessManager.PublishConfig(19608))
                        {
                            outputMessage = new StringBuilder();
                            number = ASTM.FrameNumber;
                            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19556);
                            outputMessage.Append(number);
                            outputMessage.Append(
                                string.Concat(new string[]
                                    {
                                        Braneza.StreamEditor.SelectIcon(11329), 
                                        (index1 / Braneza.ProcessManager.PublishConfig(19572) + Braneza.ProcessManager.PublishConfig(19576)).ToString(), 
                                        Braneza.StreamEditor.SelectIcon(11334), 
                                        index1.ToString(), 
                                        Braneza.StreamEditor.SelectIcon(11104), 
                                        (index1 + Braneza.ProcessManager.PublishConfig(19596)).ToString(), 
                                        Braneza.StreamEditor.SelectIcon(11104)
                                    }));
                            outputMessage.Append(
                                logicalRegister.RBCHisto
                                    .Skip(index1)
                                    .Take(Braneza.ProcessManager.PublishConfig(19604))
                                    .Select<byte, string>(ASTM.RbcValueToText)
                                    .Aggregate(ASTM.AppendRbcValue));
                            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11283));
                            result.Add(ASTM.FrameRecord(outputMessage));
                        }
                        if (data.RBCFlags.Length > Braneza.ProcessManager.PublishConfig(19616))
                        {
                            outputMessage = new StringBuilder();
                            number = ASTM.FrameNumber;
                            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19624);
                            outputMessage.Append(number);
                            outputMessage.Append(
                                string.Concat(
                                    Braneza.StreamEditor.SelectIcon(11361), 
                                    logicalRegister.RBCFlags, 
                                    Braneza.StreamEditor.SelectIcon(11283)));
                            result.Add(ASTM.FrameRecord(outputMessage));
                        }
                        break;

                    case Parameters.PLT:
                        // The PLT histogram is sliced the same way as the RBC histogram. The
                        // discriminator record and any PLT flags follow the last slice.
                        for (int index2 = Braneza.ProcessManager.PublishConfig(19628); index2 < Braneza.ProcessManager.PublishConfig(19688); index2 += Braneza.ProcessManager.PublishConfig(19684))
                        {
                            outputMessage = new StringBuilder();
                            number = ASTM.FrameNumber;
                            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19632);
                            outputMessage.Append(number);
                            outputMessage.Append(
                                string.Concat(new string[]
                                    {
                                        Braneza.StreamEditor.SelectIcon(11329), 
                                        (index2 / Braneza.ProcessManager.PublishConfig(19648) + Braneza.ProcessManager.PublishConfig(19652)).ToString(), 
                                        Braneza.StreamEditor.SelectIcon(11386), 
                                        index2.ToString(), 
                                        Braneza.StreamEditor.SelectIcon(11104), 
                                        (index2 + Braneza.ProcessManager.PublishConfig(19672)).ToString(), 
                                        Braneza.StreamEditor.SelectIcon(11104)
                                    }));
                            outputMessage.Append(
                                logicalRegister.PLTHisto
                                    .Skip(index2)
                                    .Take(Braneza.ProcessManager.PublishConfig(19680))
                                    .Select<byte, string>(ASTM.PltValueToText)
                                    .Aggregate(ASTM.AppendPltValue));
                            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11283));
                            result.Add(ASTM.FrameRecord(outputMessage));
                        }
                        outputMessage = new StringBuilder();
                        number = ASTM.FrameNumber;
                        ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19692);
                        outputMessage.Append(number);
                        int discriminator = logicalRegister.RBCDiscriminator;
                        outputMessage.Append(
                            string.Concat(
                                Braneza.StreamEditor.SelectIcon(11413), 
                                discriminator.ToString(Braneza.StreamEditor.SelectIcon(8123)),
                                Braneza.StreamEditor.SelectIcon(11283)));
                        result.Add(ASTM.FrameRecord(outputMessage));
                        if (data.PLTFlags.Length > Braneza.ProcessManager.PublishConfig(19696))
                        {
                            outputMessage = new StringBuilder();
                            number = ASTM.FrameNumber;
                            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19704);
                            outputMessage.Append(number);
                            outputMessage.Append(
                                string.Concat(
                                    Braneza.StreamEditor.SelectIcon(11454), 
                                    logicalRegister.PLTFlags, 
                                    Braneza.StreamEditor.SelectIcon(11283)));
                            result.Add(ASTM.FrameRecord(outputMessage));
                        }
                        break;

                    case Parameters.WBC:
                        if (data.WBCFlags.Length > Braneza.ProcessManager.PublishConfig(19708))
                        {
                            outputMessage = new StringBuilder();
                            number = ASTM.FrameNumber;
                            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19716);
                            outputMessage.Append(number);
                            outputMessage.Append(
                                string.Concat(
                                    Braneza.StreamEditor.SelectIcon(11258), 
                                    logicalRegister.WBCFlags, 
                                    Braneza.StreamEditor.SelectIcon(11283)));
                            result.Add(ASTM.FrameRecord(outputMessage));
                        }
                        byte[] scatter = logicalRegister.WbcScatter;
                        // The scatter is decoded only when its first byte has a marker value. That
                        // header is then removed, so length counts only the remaining bytes.
                        if (scatter[Braneza.ProcessManager.PublishConfig(19720)] == Braneza.ProcessManager.PublishConfig(19724))
                        {
                            int length = scatter.Length - Braneza.ProcessManager.PublishConfig(19728);
                            scatter = scatter.Skip(Braneza.ProcessManager.PublishConfig(19732)).ToArray();
                            int position = Braneza.ProcessManager.PublishConfig(19736);
                            bool carry = Braneza.ProcessManager.PublishConfig(19740) != 0;
                            List<byte[]> wbcScatterData = new List<byte[]>();
                            for (int i = Braneza.ProcessManager.PublishConfig(19744); i < length; i += Braneza.ProcessManager.PublishConfig(19804))
                            {
                                // A byte with the flag bit set holds no point. It moves the
                                // position forward by its masked value and sets the carry flag.
                                if ((scatter[i] & Braneza.ProcessManager.PublishConfig(19748)) > Braneza.ProcessManager.PublishConfig(19752))
                                {
                                    position += scatter[i] & Braneza.ProcessManager.PublishConfig(19760);
                                    carry = Braneza.ProcessManager.PublishConfig(19764) != 0;
                                }
                                else
                                {
                                    // A data byte that follows another data byte, rather than a
                                    // skip byte, first steps the position once. As a result,
                                    // consecutive values land on consecutive positions.
                                    if (carry)
                                    {
                                        position += Braneza.ProcessManager.PublishConfig(19772);
                                    }
                                    // Each point is stored as the position split into low and high
                                    // parts by modulo and division, followed by the raw value
                                    // byte. ScatterPointToText prints these three bytes in this
                                    // same order.
                                    wbcScatterData.Add(
                                        new[]
                                            {
                                                (byte)(position % Braneza.ProcessManager.PublishConfig(19784)), 
                                                (byte)(position / Braneza.ProcessManager.PublishConfig(19792)), 
                                                scatter[i]
                                            });
                                    carry = Braneza.ProcessManager.PublishConfig(19800) != 0;
                                }
                            }
                            // The decoded points are spread over several records of a fixed number
                            // of points each. The record index shown is currentIndex divided by
                            // that chunk size plus an offset.
                            for (int currentIndex = Braneza.ProcessManager.PublishConfig(19808); currentIndex < wbcScatterData.Count; currentIndex += Braneza.ProcessManager.PublishConfig(19828))
                            {
                                outputMessage = new StringBuilder();
                                number = ASTM.FrameNumber;
                                ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19812);
                                outputMessage.Append(number);
                                outputMessage.Append(
                                    string.Concat(
                                        Braneza.StreamEditor.SelectIcon(11329), 
                                        (currentIndex / Braneza.ProcessManager.PublishConfig(19816) + Braneza.ProcessManager.PublishConfig(19820)).ToString(), 
                                        Braneza.StreamEditor.SelectIcon(11479)));
                                outputMessage.Append(
                                    wbcScatterData
                                        .Skip(currentIndex)
                                        .Take(Braneza.ProcessManager.PublishConfig(19824))
                                        .Select<byte[], string>(ASTM.ScatterPointToText)
                                        .Aggregate(ASTM.AppendScatterPoint));
                                outputMessage.Append(Braneza.StreamEditor.SelectIcon(11283));
                                result.Add(ASTM.FrameRecord(outputMessage));
                            }
                        }
                        break;
                }
            }

            // The terminator record closes every message and consumes a frame number just like the
            // other records.
            outputMessage = new StringBuilder();
            number = ASTM.FrameNumber;
            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19832);
            outputMessage.Append(number);
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11510));
            result.Add(ASTM.FrameRecord(outputMessage));
            return result;
        }
        
        /// <summary>
        /// Builds the records that cancel an order.
        /// </summary>
        /// <param name="logicalRegister">
        /// The current outcome.
        /// </param>
        /// <returns>
        /// The new <see cref="List{T}"/> of framed records.
        /// </returns>
        private static List<byte[]> BuildCancelOrderMessage(Hephaestus.Data.Outcome logicalRegister)
        {
            List<byte[]> result = new List<byte[]>();
            StringBuilder outputMessage = new StringBuilder();
            int number = ASTM.FrameNumber;
            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19836);
            outputMessage.Append(number);
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11087));
            AssemblyInformationalVersionAttribute version = 
                (AssemblyInformationalVersionAttribute)
                    Assembly.GetExecutingAssembly().GetCustomAttributes(
                        typeof(AssemblyInformationalVersionAttribute), 
                        Convert.ToBoolean(Braneza.ProcessManager.PublishConfig(19840))).FirstOrDefault();
            if (version != null)
            {
                outputMessage.Append(
                    string.Concat(new string[]
                        {
                            Braneza.DeploymentResolver.UncheckSymbol(Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(Braneza.StreamEditor.SelectIcon(8323))), 
                            Braneza.StreamEditor.SelectIcon(11104), 
                            Settings.Instance[(SettingNames)Braneza.ProcessManager.PublishConfig(19860)].Value.Trim(), 
                            Braneza.StreamEditor.SelectIcon(11104), 
                            version.InformationalVersion, 
                            Braneza.StreamEditor.SelectIcon(11107)
                        }));
            }
            else
            {
                outputMessage.Append(
                    string.Concat(new string[]
                        {
                            Braneza.DeploymentResolver.UncheckSymbol(Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(Braneza.StreamEditor.SelectIcon(8323))), 
                            Braneza.StreamEditor.SelectIcon(11104), 
                            Settings.Instance[(SettingNames)Braneza.ProcessManager.PublishConfig(19892)].Value.Trim(), 
                            Braneza.StreamEditor.SelectIcon(11104), 
                            Assembly.GetExecutingAssembly().GetName().Version.ToString(), 
                            Braneza.StreamEditor.SelectIcon(11107)
                        }));
            }
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11110));
            outputMessage.Append(DateTime.Now.ToString(Braneza.StreamEditor.SelectIcon(9843)));
            result.Add(ASTM.FrameRecord(outputMessage));
            outputMessage = new StringBuilder();
            number = ASTM.FrameNumber;
            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19908);
            outputMessage.Append(number);
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11145));
            outputMessage.Append(string.Concat(logicalRegister.Comment1.Trim(), Braneza.StreamEditor.SelectIcon(11160)));
            outputMessage.Append(
                string.Concat(
                    logicalRegister.BirthDate.ToString(Braneza.StreamEditor.SelectIcon(11165)), 
                    Braneza.StreamEditor.SelectIcon(11107)));
            outputMessage.Append(
                string.Concat(
                    logicalRegister.Gender.ToString()[Braneza.ProcessManager.PublishConfig(19912)].ToString(), 
                    Braneza.StreamEditor.SelectIcon(11107)));
            outputMessage.Append(
                string.Concat(
                    (Limits.Instance[logicalRegister.LimitKey] != null)
                        ? Limits.Instance[logicalRegister.LimitKey].Type.ToString()
                        : LimitTypes.Enabled.ToString(), 
                    Braneza.StreamEditor.SelectIcon(11182)));
            outputMessage.Append(
                string.Concat(
                    logicalRegister.Comment2.Trim(), Braneza.StreamEditor.SelectIcon(11107)));
            outputMessage.Append(logicalRegister.Comment3.Trim());
            result.Add(ASTM.FrameRecord(outputMessage));
            outputMessage = new StringBuilder();
            number = ASTM.FrameNumber;
            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19920);
            outputMessage.Append(number);
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11193));
            outputMessage.Append(string.Concat(logicalRegister.SampleID.Trim(), Braneza.StreamEditor.SelectIcon(11202)));
            outputMessage.Append(
                string.Concat(
                    logicalRegister.OrderedDate.ToString(Braneza.StreamEditor.SelectIcon(9843)), 
                    Braneza.StreamEditor.SelectIcon(11107)));
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11107));
            // Cancel and order messages differ only in this final field of the order record. Both
            // leave the preceding field empty.
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11521));
            result.Add(ASTM.FrameRecord(outputMessage));
            outputMessage = new StringBuilder();
            number = ASTM.FrameNumber;
            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19924);
            outputMessage.Append(number);
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11510));
            result.Add(ASTM.FrameRecord(outputMessage));
            return result;
        }
        
        /// <summary>
        /// Builds the records of an order request.
        /// </summary>
        /// <param name="logicalRegister">
        /// The current outcome.
        /// </param>
        /// <returns>
        /// The new <see cref="List{T}"/> of framed records.
        /// </returns>
        private static List<byte[]> BuildOrderMessage(Hephaestus.Data.Outcome logicalRegister)
        {
            List<byte[]> result = new List<byte[]>();
            StringBuilder outputMessage = new StringBuilder();
            int number = ASTM.FrameNumber;
            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(19928);
            outputMessage.Append(number);
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11087));
            AssemblyInformationalVersionAttribute version = 
                (AssemblyInformationalVersionAttribute)
                    Assembly.GetExecutingAssembly().GetCustomAttributes(
                        typeof(AssemblyInformationalVersionAttribute), 
                        Convert.ToBoolean(Braneza.ProcessManager.PublishConfig(19932))).FirstOrDefault();
            if (version != null)
            {
                outputMessage.Append(
                    string.Concat(new string[]
                        {
                            Braneza.DeploymentResolver.UncheckSymbol(Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(Braneza.StreamEditor.SelectIcon(8323))), 
                            Braneza.StreamEditor.SelectIcon(11104), 
                            Settings.Instance[(SettingNames)Braneza.ProcessManager.PublishConfig(19952)].Value.Trim(), 
                            Braneza.StreamEditor.SelectIcon(11104), 
                            version.InformationalVersion, 
                            Braneza.StreamEditor.SelectIcon(11107)
                        }));
            }
            else
            {
                outputMessage.Append(
                    string.Concat(new string[]
                        {
                            Braneza.DeploymentResolver.UncheckSymbol(Thalia.CYSAFEN.CYSAFEN.Current, Encoding.Unicode.GetBytes(Braneza.StreamEditor.SelectIcon(8323))), 
                            Braneza.StreamEditor.SelectIcon(11104), 
                            Settings.Instance[(SettingNames)Braneza.ProcessManager.PublishConfig(19984)].Value.Trim(), 
                            Braneza.StreamEditor.SelectIcon(11104), 
                            Assembly.GetExecutingAssembly().GetName().Version.ToString(), 
                            Braneza.StreamEditor.SelectIcon(11107)
                        }));
            }

            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11110));
            outputMessage.Append(DateTime.Now.ToString(Braneza.StreamEditor.SelectIcon(9843)));
            result.Add(ASTM.FrameRecord(outputMessage));

            outputMessage = new StringBuilder();
            number = ASTM.FrameNumber;
            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(20000);
            outputMessage.Append(number);
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11145));
            outputMessage.Append(string.Concat(logicalRegister.Comment1.Trim(), Braneza.StreamEditor.SelectIcon(11160)));
            outputMessage.Append(
                string.Concat(
                    logicalRegister.BirthDate.ToString(Braneza.StreamEditor.SelectIcon(11165)), 
                    Braneza.StreamEditor.SelectIcon(11107)));
            outputMessage.Append(
                string.Concat(
                    logicalRegister.Gender.ToString()[Braneza.ProcessManager.PublishConfig(20004)].ToString(), 
                    Braneza.StreamEditor.SelectIcon(11107)));
            outputMessage.Append(
                string.Concat(
                    (Limits.Instance[logicalRegister.LimitKey] != null)
                        ? Limits.Instance[logicalRegister.LimitKey].Type.ToString()
                        : LimitTypes.Enabled.ToString(), 
                    Braneza.StreamEditor.SelectIcon(11182)));
            outputMessage.Append(
                string.Concat(
                    logicalRegister.Comment2.Trim(), Braneza.StreamEditor.SelectIcon(11107)));
            outputMessage.Append(logicalRegister.Comment3.Trim());
            result.Add(ASTM.FrameRecord(outputMessage));

            outputMessage = new StringBuilder();
            number = ASTM.FrameNumber;
            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(20012);
            outputMessage.Append(number);
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11193));
            outputMessage.Append(string.Concat(logicalRegister.SampleID.Trim(), Braneza.StreamEditor.SelectIcon(11202)));
            outputMessage.Append(
                string.Concat(
                    logicalRegister.OrderedDate.ToString(Braneza.StreamEditor.SelectIcon(9843)), 
                    Braneza.StreamEditor.SelectIcon(11107)));
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11107));
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11568));
            result.Add(ASTM.FrameRecord(outputMessage));
            
            outputMessage = new StringBuilder();
            number = ASTM.FrameNumber;
            ASTM.FrameNumber = number + Braneza.ProcessManager.PublishConfig(20016);
            outputMessage.Append(number);
            outputMessage.Append(Braneza.StreamEditor.SelectIcon(11510));
            result.Add(ASTM.FrameRecord(outputMessage));
            return result;
        }
        
        /// <summary>
        /// Frames a record for LIS transmission and appends its checksum.
        /// </summary>
        /// <param name="outcomeData">
        /// Record in ASTM format.
        /// </param>
        /// <returns>
        /// New collection of <see cref="byte"/>.
        /// </returns>
        private static byte[] FrameRecord(StringBuilder outcomeData)
        {
            // The replacements run before ASCII encoding. Encoding.ASCII turns every character
            // outside the ASCII range into '?', so characters left unreplaced would reach the LIS
            // as '?'.
            byte[] data =
                Encoding.ASCII.GetBytes(
                    outcomeData.ToString()
                        .Replace(Braneza.StreamEditor.SelectIcon(11615), Braneza.StreamEditor.SelectIcon(11618))
                        .Replace(Braneza.StreamEditor.SelectIcon(11623), Braneza.StreamEditor.SelectIcon(11626))
                        .Replace(Braneza.StreamEditor.SelectIcon(11631), Braneza.StreamEditor.SelectIcon(11634))
                        .Replace(Braneza.StreamEditor.SelectIcon(11639), Braneza.StreamEditor.SelectIcon(11644))
                        .Replace(Braneza.StreamEditor.SelectIcon(11651), Braneza.StreamEditor.SelectIcon(11654))
                        .Replace(Braneza.StreamEditor.SelectIcon(11657), Braneza.StreamEditor.SelectIcon(11654)));
            // The checksum adds every byte of the escaped record, plus two configured constants,
            // and reduces the total modulo a configured value before the cast to byte. Any change
            // to the escaping above changes the checksum the LIS will compute.
            byte checkSum = 
                (byte)
                ((data.Select<byte, int>(ASTM.ByteValue).Sum() + Braneza.ProcessManager.PublishConfig(20020) + Braneza.ProcessManager.PublishConfig(20024)) % Braneza.ProcessManager.PublishConfig(20028));
            // Frame layout: a leading control byte, then the escaped record, then two control
            // bytes, then the checksum as text, then two trailing bytes. The checksum covers only
            // the record bytes plus the added constants, not the leading byte.
            return
                new[] { (byte)Braneza.ProcessManager.PublishConfig(20040) }
                    .Concat(data)
                    .Concat(new[] { (byte)Braneza.ProcessManager.PublishConfig(20052), (byte)Braneza.ProcessManager.PublishConfig(20060) })
                    .Concat(Encoding.ASCII.GetBytes(checkSum.ToString(Braneza.StreamEditor.SelectIcon(8123))))
                    .Concat(new[] { (byte)Braneza.ProcessManager.PublishConfig(20072), (byte)Braneza.ProcessManager.PublishConfig(20080) })
                    .ToArray();
        }
        
        /// <summary>
        /// Sends framed records to LIS, waiting for the acknowledgement of each one.
        /// </summary>
        /// <param name="commands">
        /// Collection of framed records.
        /// </param>
        /// <param name="connectionTimeout">
        /// Connection timeout setting.
        /// </param>
        private static void SendFrames(List<byte[]> commands, int connectionTimeout)
        {
            // Frames go out strictly in list order. The LIS must acknowledge each one before the
            // next is sent.
            ASTM.socket.ReceiveTimeout = Math.Max(Braneza.ProcessManager.PublishConfig(20196), connectionTimeout) * Braneza.ProcessManager.PublishConfig(20200);
            int i = Braneza.ProcessManager.PublishConfig(20084);
            while (i < commands.Count)
            {
                // A new reply buffer is made for each frame, so a stale acknowledgement from the
                // previous frame is never read as the current one.
                byte[] inputBuffer = new byte[Braneza.ProcessManager.PublishConfig(20088)];
                int received = Braneza.ProcessManager.PublishConfig(20092);
                int attempts = Braneza.ProcessManager.PublishConfig(20096);
                do
                {
                    // Every frame is sent at least once. A repeat only happens when the reply's
                    // first byte is not the expected acknowledgement byte.
                    ASTM.socket.Send(commands[i]);
                    // A frame of exactly one byte with this particular value gets no reply wait,
                    // so the loop moves on without a Receive. The single-byte frames that Send
                    // inserts or appends at the edges of a batch are of this kind.
                    if (commands[i].Length == Braneza.ProcessManager.PublishConfig(20100) && commands[i][Braneza.ProcessManager.PublishConfig(20104)] == Braneza.ProcessManager.PublishConfig(20108))
                    {
                        break;
                    }
                    // Receive waits for the LIS answer no longer than the connection timeout. A
                    // timeout is reported with the message Send maps to the timeout hint; any
                    // other socket error escapes and is reported through the general
                    // communication hint in Send.
                    try
                    {
                        received = ASTM.socket.Receive(inputBuffer, inputBuffer.Length, SocketFlags.None);
                    }
                    catch (SocketException ex)
                    {
                        if (ex.SocketErrorCode != SocketError.TimedOut && ex.SocketErrorCode != SocketError.WouldBlock)
                        {
                            throw;
                        }
                        throw new Exception(Braneza.StreamEditor.SelectIcon(8237), ex);
                    }
                    attempts += Braneza.ProcessManager.PublishConfig(20124);
                }
                while (attempts < Braneza.ProcessManager.PublishConfig(20128) && inputBuffer != null && inputBuffer.Length > Braneza.ProcessManager.PublishConfig(20132) && inputBuffer[Braneza.ProcessManager.PublishConfig(20136)] != Braneza.ProcessManager.PublishConfig(20140));
                // The frame is treated as refused only when the attempts are used up and the last
                // reply still differs from the acknowledgement. The thrown message text is the one
                // Send matches to show the timeout hint.
                if (attempts >= Braneza.ProcessManager.PublishConfig(20152) && inputBuffer != null && inputBuffer.Length > Braneza.ProcessManager.PublishConfig(20156) && inputBuffer[Braneza.ProcessManager.PublishConfig(20160)] != Braneza.ProcessManager.PublishConfig(20164))
                {
                    // The inner exception carries the received byte count plus the received bytes
                    // rendered as text. Send shows that text as hint data.
                    string reply = received <= Braneza.ProcessManager.PublishConfig(20172)
                        ? string.Empty
                        : string.Concat(
                            Braneza.StreamEditor.SelectIcon(1736), 
                            inputBuffer.Take(received).Select<byte, string>(ASTM.ReplyByteToText).Aggregate(ASTM.JoinReplyBytes), 
                            Braneza.StreamEditor.SelectIcon(1741));
                    throw new Exception(
                        Braneza.StreamEditor.SelectIcon(8237), 
                        new Exception(string.Concat(received.ToString(), reply)));
                }
                i += Braneza.ProcessManager.PublishConfig(20176);
            }
        }
        
        /// <summary>
        /// Connects to LIS, retrying until the configured timeout elapses.
        /// </summary>
        /// <param name="connectionTimeout">
        /// Connection timeout setting.
        /// </param>
        private static void EnsureConnected(int connectionTimeout)
        {
            // counter adds up the per-attempt wait. Connecting is retried until the total reaches
            // the larger of a configured minimum and the setting, scaled by a configured factor.
            int counter = Braneza.ProcessManager.PublishConfig(20180);
            int localtime = Braneza.ProcessManager.PublishConfig(20184);
            bool isConnected = Convert.ToBoolean(Braneza.ProcessManager.PublishConfig(20188));
            do
            {
                isConnected = TryConnect(localtime);
                if (isConnected)
                {
                    break;
                }
                // A failed attempt always drops the socket, so the next TryConnect builds a new
                // one.
                ASTM.socket.Close();
                ASTM.socket = Braneza.PageTree.sessionInitialized;
                counter += localtime;
            }
            while (counter < Math.Max(Braneza.ProcessManager.PublishConfig(20196), connectionTimeout) * Braneza.ProcessManager.PublishConfig(20200));
            // This message text is what Send maps to the bad IP address hint, even when the
            // address was valid but unreachable.
            if (!isConnected)
            {
                throw new Exception(Braneza.StreamEditor.SelectIcon(8160));
            }
        }
        
        /// <summary>
        /// Check socket conncetion to LIS.
        /// </summary>
        /// <param name="time">
        /// Time in milliseconds.
        /// </param>
        /// <returns>
        /// True if connection is satisfactory.
        /// </returns>
        private static bool TryConnect(int time)
        {
            // When the configuration does not keep the connection open, any existing socket is
            // closed here, so every batch starts with a fresh connection.
            if (Braneza.GroupSet.EnableReference(Settings.Instance[(SettingNames)Braneza.ProcessManager.PublishConfig(20204)].Value.ToLower(), Braneza.StreamEditor.SelectIcon(885)) && ASTM.socket != Braneza.PageTree.sessionInitialized)
            {
                ASTM.socket.Close();
                ASTM.socket = Braneza.PageTree.sessionInitialized;
            }
            if (ASTM.socket != Braneza.PageTree.sessionInitialized)
            {
                // A socket that is still connected from an earlier batch is reused without
                // reconnecting.
                if (ASTM.socket.Connected)
                {
                    return Convert.ToBoolean(Braneza.ProcessManager.PublishConfig(20216));
                }
            }
            else
            {
                ASTM.socket = 
                    new Socket(
                        (System.Net.Sockets.AddressFamily)Braneza.ProcessManager.PublishConfig(20220), 
                        (System.Net.Sockets.SocketType)Braneza.ProcessManager.PublishConfig(20224), 
                        (System.Net.Sockets.ProtocolType)Braneza.ProcessManager.PublishConfig(20228));
            }
            // A port setting that cannot be parsed ends the attempt with the message Send maps to
            // the bad port hint.
            int analyzerPort = Braneza.ProcessManager.PublishConfig(20232);
            try
            {
                analyzerPort =
                    int.Parse(
                        Settings.Instance[
                            (SettingNames)Braneza.ProcessManager.PublishConfig(20236)].Value);
            }
            catch (Exception)
            {
                throw new Exception(Braneza.StreamEditor.SelectIcon(8195));
            }
            string analyzerIP = Settings.Instance[(SettingNames)Braneza.ProcessManager.PublishConfig(20240)].Value.Trim();
            Regex expression = new Regex(Braneza.StreamEditor.SelectIcon(9408));
            // The address must match the configured pattern before IPAddress.Parse is called. A
            // mismatch uses the message Send maps to the bad LIS socket hint.
            if (!expression.IsMatch(analyzerIP))
            {
                throw new Exception(Braneza.StreamEditor.SelectIcon(8218));
            }
            IPAddress destAddress = IPAddress.Parse(analyzerIP);
            IPEndPoint destPoint = new IPEndPoint(destAddress, analyzerPort);
            // A new event is made for each attempt, so a signal left over from an earlier attempt
            // cannot end this wait early.
            ASTM.connectDone = new ManualResetEvent(Braneza.ProcessManager.PublishConfig(20244) != 0);
            ASTM.socket.BeginConnect(destPoint, ASTM.ConnectCallback, ASTM.socket);
            // The wait is bounded by time. When it elapses, the result comes only from the
            // socket's Connected state.
            ASTM.connectDone.WaitOne(time, Braneza.ProcessManager.PublishConfig(20248) != 0);
            return ASTM.socket.Connected;
        }
        
        /// <summary>
        /// Closes the LIS connection unless the configuration keeps it open.
        /// </summary>
        private static void ReleaseConnection()
        {
            // The socket is closed after a batch only when the configuration does not keep it
            // open. Otherwise it stays connected for the next Send.
            if (Braneza.GroupSet.EnableReference(Settings.Instance[(SettingNames)Braneza.ProcessManager.PublishConfig(20252)].Value.ToLower(), Braneza.StreamEditor.SelectIcon(885)))
            {
                if (ASTM.socket != Braneza.PageTree.sessionInitialized)
                {
                    ASTM.socket.Close();
                    ASTM.socket = Braneza.PageTree.sessionInitialized;
                }
            }
        }
        
        /// <summary>
        /// Completes the asynchronous connection and signals it.
        /// </summary>
        /// <param name="communication">
        /// Object containing LIS communication information.
        /// </param>
        private static void ConnectCallback(IAsyncResult communication)
        {
            try
            {
                // The socket travels as the async state, so the callback completes the socket that
                // started the connect even if ASTM.socket has since been replaced.
                Socket sock = communication.AsyncState as Socket;
                if (sock != null && sock.Connected)
                {
                    sock.EndConnect(communication);
                    ASTM.connectDone.Set();
                }
            }
            catch (Exception)
            {
            }
        }
        
        /// <summary>
        /// Joins two record lines.
        /// </summary>
        /// <param name="accumulate">
        /// Lines joined so far.
        /// </param>
        /// <param name="next">
        /// Next line.
        /// </param>
        /// <returns>
        /// The joined lines.
        /// </returns>
        private static string JoinLines(string accumulate, string next)
        {
            return string.Concat(accumulate, Environment.NewLine, next);
        }
        
        /// <summary>
        /// Convert a framed record to readable text.
        /// </summary>
        /// <param name="p">
        /// Ascii data.
        /// </param>
        /// <returns>
        /// New string containing buffer information.
        /// </returns>
        private static string FrameToText(byte[] p)
        {
            // The control bytes added by FrameRecord are replaced here by readable markers, which
            // keeps the saved file printable.
            return
                Encoding.ASCII.GetString(p, Braneza.ProcessManager.PublishConfig(20820), p.Length)
                    .Replace(Braneza.StreamEditor.SelectIcon(11663), Braneza.StreamEditor.SelectIcon(11666))
                    .Replace(Braneza.StreamEditor.SelectIcon(11677), Braneza.StreamEditor.SelectIcon(11680))
                    .Replace(Braneza.StreamEditor.SelectIcon(11689), Braneza.StreamEditor.SelectIcon(11692))
                    .Replace(Braneza.StreamEditor.SelectIcon(11703), Braneza.StreamEditor.SelectIcon(11706))
                    .Replace(Braneza.StreamEditor.SelectIcon(11715), Braneza.StreamEditor.SelectIcon(11076))
                    .Replace(Braneza.StreamEditor.SelectIcon(11718), Braneza.StreamEditor.SelectIcon(11065));
        }
        
        /// <summary>
        /// Convert an RBC histogram value to string.
        /// </summary>
        /// <param name="p">
        /// Histogram value.
        /// </param>
        /// <returns>
        /// New string containing the value.
        /// </returns>
        private static string RbcValueToText(byte p)
        {
            return p.ToString(Braneza.StreamEditor.SelectIcon(8123));
        }
        
        /// <summary>
        /// Appends an RBC histogram value.
        /// </summary>
        /// <param name="accumulate">
        /// Values joined so far.
        /// </param>
        /// <param name="next">
        /// Next value.
        /// </param>
        /// <returns>
        /// The joined values.
        /// </returns>
        private static string AppendRbcValue(string accumulate, string next)
        {
            return string.Concat(accumulate, next);
        }
        
        /// <summary>
        /// Convert a PLT histogram value to string.
        /// </summary>
        /// <param name="p">
        /// Histogram value.
        /// </param>
        /// <returns>
        /// New string containing the value.
        /// </returns>
        private static string PltValueToText(byte p)
        {
            return p.ToString(Braneza.StreamEditor.SelectIcon(8123));
        }
        
        /// <summary>
        /// Appends a PLT histogram value.
        /// </summary>
        /// <param name="accumulate">
        /// Values joined so far.
        /// </param>
        /// <param name="next">
        /// Next value.
        /// </param>
        /// <returns>
        /// The joined values.
        /// </returns>
        private static string AppendPltValue(string accumulate, string next)
        {
            return string.Concat(accumulate, next);
        }
        
        /// <summary>
        /// Convert a WBC scatter point to string.
        /// </summary>
        /// <param name="p">
        /// Scatter point.
        /// </param>
        /// <returns>
        /// New string containing the point.
        /// </returns>
        private static string ScatterPointToText(byte[] p)
        {
            // The three point bytes are printed in the order they were stored: position low part,
            // position high part, value.
            return string.Concat(
                p[Braneza.ProcessManager.PublishConfig(20824)].ToString(Braneza.StreamEditor.SelectIcon(8123)), 
                p[Braneza.ProcessManager.PublishConfig(20828)].ToString(Braneza.StreamEditor.SelectIcon(8123)), 
                p[Braneza.ProcessManager.PublishConfig(20832)].ToString(Braneza.StreamEditor.SelectIcon(8123)));
        }
        
        /// <summary>
        /// Appends a WBC scatter point.
        /// </summary>
        /// <param name="accumulate">
        /// Points joined so far.
        /// </param>
        /// <param name="next">
        /// Next point.
        /// </param>
        /// <returns>
        /// The joined points.
        /// </returns>
        private static string AppendScatterPoint(string accumulate, string next)
        {
            return string.Concat(accumulate, next);
        }
        
        /// <summary>
        /// Returns the numeric value of a byte.
        /// </summary>
        /// <param name="here">
        /// The item.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        private static int ByteValue(byte here)
        {
            return here;
        }
        
        /// <summary>
        /// Convert a reply byte to string.
        /// </summary>
        /// <param name="p">
        /// Reply byte.
        /// </param>
        /// <returns>
        /// New string containing the byte.
        /// </returns>
        private static string ReplyByteToText(byte p)
        {
            // Each reply byte is rendered with a prefix, and JoinReplyBytes puts a separator
            // between them, so the timeout hint can list the raw reply.
            return string.Concat(Braneza.StreamEditor.SelectIcon(11721), p.ToString(Braneza.StreamEditor.SelectIcon(8123)));
        }
        
        /// <summary>
        /// Joins two reply bytes.
        /// </summary>
        /// <param name="accumulate">
        /// Bytes joined so far.
        /// </param>
        /// <param name="next">
        /// Next byte.
        /// </param>
        /// <returns>
        /// The <see cref="string"/>.
        /// </returns>
        private static string JoinReplyBytes(string accumulate, string next)
        {
            return string.Concat(accumulate, Braneza.StreamEditor.SelectIcon(907), next);
        }
        
        /// <summary>
        /// Returns the numeric value of a character.
        /// </summary>
        /// <param name="here">
        /// The item.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        private static int CharValue(char here)
        {
            return here;
        }

        /// <summary>
        /// Fields of an order to compare outcomes with.
        /// </summary>
        private sealed class OrderFields
        {
            /// <summary>
            /// Comment fields of the order.
            /// </summary>
            public string[] comments;

            /// <summary>
            /// Sample identifier and ordered date of the order.
            /// </summary>
            public string[] identifiers;
        }

        /// <summary>
        /// Compares outcomes with a reference outcome.
        /// </summary>
        private sealed class SameOrderMatcher
        {
            /// <summary>
            /// Fields of the order.
            /// </summary>
            public OrderFields fields;

            /// <summary>
            /// The reference outcome.
            /// </summary>
            public Hephaestus.Data.Outcome reference;

            /// <summary>
            /// The test hemogram equals current hemogram.
            /// </summary>
            /// <param name="outcome">
            /// Pre-exist outcome.
            /// </param>
            /// <returns>
            /// True if hemograms are equals.
            /// </returns>
            public bool Matches(Hephaestus.Data.Outcome outcome)
            {
                // An outcome matches only when it is Useful and its sample ID, all three comments,
                // ordered date (compared as formatted text) and limit type equal those of the
                // reference.
                if (outcome.State == Hephaestus.Data.OutComeStates.Ordered)
                {
                    if (Braneza.EmulatorTable.EnableReference(outcome.SampleID, this.reference.SampleID))
                    {
                        if (Braneza.EmulatorTable.EnableReference(outcome.Comment1, this.reference.Comment1))
                        {
                            if (Braneza.EmulatorTable.EnableReference(outcome.Comment2, this.reference.Comment2))
                            {
                                if (Braneza.EmulatorTable.EnableReference(outcome.Comment3, this.reference.Comment3))
                                {
                                    if (Braneza.EmulatorTable.EnableReference(outcome.OrderedDate.ToString(Braneza.StreamEditor.SelectIcon(9843)), this.reference.OrderedDate.ToString(Braneza.StreamEditor.SelectIcon(9843))))
                                    {
                                        // This assumes both limit keys have entries, because the
                                        // indexer result is dereferenced without a null test.
                                        return Limits.Instance[outcome.LimitKey].Type == Limits.Instance[this.reference.LimitKey].Type;
                                    }
                                }
                            }
                        }
                    }
                }
                return Convert.ToBoolean(Braneza.ProcessManager.PublishConfig(91872));
            }
        }

        /// <summary>
        /// Compares outcomes with order fields and a limit type.
        /// </summary>
        private sealed class OrderFieldsMatcher
        {
            /// <summary>
            /// Fields of the order.
            /// </summary>
            public OrderFields fields;

            /// <summary>
            /// Limit type of the order.
            /// </summary>
            public LimitTypes limitType;

            /// <summary>
            /// Checks whether the outcome belongs to the order.
            /// </summary>
            /// <param name="outcome">
            /// Pre-exist outcome.
            /// </param>
            /// <returns>
            /// True if the outcome matches the order.
            /// </returns>
            public bool Matches(Hephaestus.Data.Outcome outcome)
            {
                // Same checks as SameOrderMatcher, except that the expected values come from the
                // order field arrays and the limit type is given directly.
                if (outcome.State == Hephaestus.Data.OutComeStates.Ordered)
                {
                    if (Braneza.EmulatorTable.EnableReference(outcome.SampleID, this.fields.identifiers[Braneza.ProcessManager.PublishConfig(91880)]))
                    {
                        if (Braneza.EmulatorTable.EnableReference(outcome.Comment1, this.fields.comments[Braneza.ProcessManager.PublishConfig(91884)]))
                        {
                            if (Braneza.EmulatorTable.EnableReference(outcome.Comment2, this.fields.comments[Braneza.ProcessManager.PublishConfig(91888)]) && Braneza.EmulatorTable.EnableReference(outcome.Comment3, this.fields.comments[Braneza.ProcessManager.PublishConfig(91892)]))
                            {
                                if (Braneza.EmulatorTable.EnableReference(outcome.OrderedDate.ToString(Braneza.StreamEditor.SelectIcon(9843)), this.fields.identifiers[Braneza.ProcessManager.PublishConfig(91896)]))
                                {
                                    return Limits.Instance[outcome.LimitKey].Type == this.limitType;
                                }
                            }
                        }
                    }
                }
                return Convert.ToBoolean(Braneza.ProcessManager.PublishConfig(91900));
            }
        }
    }
}
