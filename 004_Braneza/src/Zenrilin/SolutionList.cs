using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;

using Braneza.Charon.Pneumatics;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.MainPanels;
using Braneza.Zenrilin.User_Interface;
using RemoteManagementMessage;

namespace Braneza.Zenrilin
{
    /// <summary>
    /// The program: its start, the state that Scheduler keeps here (the UI's last watchdog call,
    /// the remote-management session) and the dispatcher of the UI's commands.
    /// </summary>
    public static class SolutionList
    {
        #region members
        /// <summary>
        /// When the UI last called the watchdog; Scheduler takes a UI that stops calling it as hung.
        /// </summary>
        public static DateTime currentAddress = DateTime.Now;

        /// <summary>
        /// The open remote-management session, or null.
        /// </summary>
        public static RemoteManagement.RemoteManagement firstMessage;
        #endregion

        #region start
        /// <summary>
        /// Creates the program's parts in the order the code implies and runs the UI loop. A step
        /// that fails is logged and the start goes on.
        /// </summary>
        [STAThread]
        public static int Main(string[] args)
        {
            Step("database", () =>
            {
                DBUtilities.DBInit(null);
                DBUtilities.Maintain();
            });
            Step("default settings", () => Options.SetSettingsToDefault(true, false));
            Step("boards", () =>
            {
                // The Hydra tables as Supervision.OverwritePrograms loads them, the WBC table started.
                Fluidics.LoadHydraXml(HYDRATpyes.RBC, StreamEditor.SelectIcon(19815));
                Fluidics.LoadHydraXml(HYDRATpyes.WBC, StreamEditor.SelectIcon(20172));
                Fluidics.StartWBCTable(new FluidicsInParameter());
            });
            Step("fluidics", () =>
            {
                Fluidics.ReagentUsageAction = Reags.ConsumeReagents;
                // The raw data of a measurement go to the analysis; the opto, heater and test events
                // have no view in the build (OptoStatusView and HeaterView are out of it).
                Fluidics.RawDataReadyEvent += RawDataReady;
                Supervision.CheckMissingComponents();
            });
            Step("LIS", () => Options.NetworkIsConnected = NetworkInterface.GetIsNetworkAvailable());
            Step("log level", () => Supervision.LogLevel = Settings.Instance[SettingNames.EnableLog].Value == bool.TrueString ? LogLevels.Debug : LogLevels.Release);
            Step("scheduler", Scheduler.StartSchedule);

            // The options that the code prepares for the UI are the language button's
            // (Options.JoinMenu); nothing prepares language nodes.
            StringBuilder options = new StringBuilder();
            Step("UI options", () => options.Append(XMLSerializer.Serialize(Options.JoinMenu())));
            return CyclopsInterface.RunXamlUI(WatchDog, Dispatch, options, new StringBuilder());
        }

        private static void Step(string name, Action step)
        {
            try
            {
                step();
            }
            catch (Exception ex)
            {
                Report(name, ex);
            }
        }
        #endregion

        #region callbacks
        /// <summary>
        /// A measurement's raw data, analysed as one sample per blank.
        /// </summary>
        private static void RawDataReady(FluidicsOutParameter outParam, SamplingModes modes, out theFramework.Results5 results)
        {
            MainPage.UnregisterPath(outParam, modes, out results, 1);
        }

        private static void WatchDog(string msg)
        {
            currentAddress = DateTime.Now;
        }

        /// <summary>
        /// The control callback of the UI: msg names the handler as "Class.Method", a public
        /// static method of Braneza.Zenrilin.MainPanels with no parameter or with the event
        /// arguments as its one string parameter; what it returns (a view or a list of views) is
        /// posted to the sender's path. A command that names no handler, or a handler that throws,
        /// is logged and answered with a hint.
        /// </summary>
        public static void Dispatch(string msg, string sender, string eventArgs)
        {
            try
            {
                Scheduler.LastOperation = DateTime.Now;
            }
            catch (TypeInitializationException ex)
            {
                // Scheduler stops at a hidden value as it loads; the command still goes on.
                Console.Error.WriteLine(msg + ": the activity stamp failed: " + ex.InnerException.Message);
            }
            try
            {
                MethodInfo handler = FindHandler(msg);
                if (handler == null)
                    throw new MissingMethodException(typeof(Options).Namespace, msg);

                object result;
                try
                {
                    result = handler.Invoke(null, handler.GetParameters().Length == 0 ? null : new object[] { eventArgs });
                }
                catch (TargetInvocationException ex)
                {
                    throw ex.InnerException;
                }

                if (result != null)
                    Post(new StringBuilder(sender), result);
            }
            catch (Exception ex)
            {
                Report(msg, ex);
            }
        }

        private static MethodInfo FindHandler(string msg)
        {
            int dot = (msg ?? string.Empty).LastIndexOf('.');
            if (dot < 0)
                return null;
            Type panel = typeof(Options).Assembly.GetType(typeof(Options).Namespace + "." + msg.Substring(0, dot));
            if (panel == null)
                return null;
            return panel.GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(m => m.Name == msg.Substring(dot + 1) && !m.IsGenericMethod)
                .FirstOrDefault(m => m.GetParameters().Length == 0
                    || (m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(string)));
        }

        /// <summary>
        /// Posts a view, or a list of views, through CyclopsInterface.PostMessage.
        /// </summary>
        private static void Post(StringBuilder path, object result)
        {
            Type list = result.GetType().GetInterfaces().Concat(new[] { result.GetType() })
                .FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>));
            Type item = list != null ? list.GetGenericArguments()[0] : result.GetType();
            if (!typeof(IXmlSerializable).IsAssignableFrom(item))
                return;

            MethodInfo post = typeof(CyclopsInterface).GetMethods()
                .Single(m => m.Name == "PostMessage" && m.GetParameters().Length == 2
                    && m.GetParameters()[1].ParameterType.IsGenericType == (list != null));
            post.MakeGenericMethod(item).Invoke(null, new object[] { path, result });
        }

        /// <summary>
        /// A remote-management link failed: logged as the UI's commands are.
        /// </summary>
        public static void BuildStream(Exception ex)
        {
            Report(typeof(RemoteManagement.RemoteManagement).Name, ex);
        }

        /// <summary>
        /// A message of the remote side: a UI command goes to the dispatcher like a local one.
        /// </summary>
        public static void GenerateDevice(Message message)
        {
            string msg, sender, eventArgs;
            if (message.GetAsUserInterfaceMessage(out msg, out sender, out eventArgs))
                Dispatch(msg, sender, eventArgs);
        }

        /// <summary>
        /// The remote session has ended; its caller has already routed the UI's messages back to
        /// the local display, and nothing in the program shows more to do then.
        /// </summary>
        public static void TestGroup()
        {
        }

        /// <summary>
        /// Logs a failure and tells the user with an error hint, as the handlers do; where that
        /// fails too (a hidden value on its way), the failure goes to the standard error.
        /// </summary>
        private static void Report(string what, Exception ex)
        {
            Console.Error.WriteLine(what + ": " + ex);
            try
            {
                MainPage.SendHint(new HintView { Type = HintType.Error, Header = LogTypes.Error, Data = what + ": " + ex.Message });
            }
            catch (Exception hintError)
            {
                Console.Error.WriteLine(what + ": the hint failed: " + hintError.Message);
            }
        }
        #endregion
    }
}
