namespace Braneza.Zenrilin.MainPanels
{
	public static partial class MainPage
	{
        /// <summary>
        /// Reads the date-format setting and parses it into DateFormats. The third Enum.Parse
        /// argument is the ignoreCase flag, taken from config. Parse throws if the stored value
        /// names no member. One configured format selects the first pattern; every other value
        /// falls back to the second.
        /// </summary>
        internal static string PublishProject(System.DateTime date) { Braneza.Hephaestus.Data.DateFormats format=(Braneza.Hephaestus.Data.DateFormats)System.Enum.Parse(System.Type.GetTypeFromHandle(PartitionContext.EnableReference()),Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(9640)].Value,ProcessManager.PublishConfig(9644)!=0); if((int)format != ProcessManager.PublishConfig(9648)) { } else return date.ToString(StreamEditor.SelectIcon(4649));
			return date.ToString(StreamEditor.SelectIcon(4670));
		}
		/// <summary>
		/// Same scheme as the date formatter above, but for the time-format setting and the
		/// TimeFormats enum. An unparsable setting throws here too.
		/// </summary>
		internal static string UncheckBitmap(System.DateTime date) { Braneza.Hephaestus.Data.TimeFormats format=(Braneza.Hephaestus.Data.TimeFormats)System.Enum.Parse(System.Type.GetTypeFromHandle(ControlDictionary.EnableReference()),Braneza.Hephaestus.Data.Settings.Instance[(Braneza.Hephaestus.Data.SettingNames)ProcessManager.PublishConfig(9652)].Value,ProcessManager.PublishConfig(9656)!=0); if((int)format != ProcessManager.PublishConfig(9660)) { } else return date.ToString(StreamEditor.SelectIcon(4691));
			return date.ToString(StreamEditor.SelectIcon(4714));
		}
		/// <summary>
		/// Builds the full timestamp from the date part, a separator and the time part, so both
		/// settings apply independently.
		/// </summary>
		internal static string QuoteEditor(System.DateTime date) { return ContextLoader.EnableReference(PublishProject(date),StreamEditor.SelectIcon(803),UncheckBitmap(date));
		}
		/// <summary>
		/// Decides whether to run a fluidics cleaning function after a result. If any of the six
		/// WBC flags is present, flagState takes a config value; otherwise it depends on whether
		/// the seventh flag is present. The step is skipped whenever flagState is non-zero after
		/// the byte cast.
		/// </summary>
		internal static void TogglePane(Braneza.Hephaestus.Data.Outcome outcome) { int flagState; if(!outcome.WBCFlags.Contains(StreamEditor.SelectIcon(4731))&&!outcome.WBCFlags.Contains(StreamEditor.SelectIcon(4736))&&!outcome.WBCFlags.Contains(StreamEditor.SelectIcon(4741))&&!outcome.WBCFlags.Contains(StreamEditor.SelectIcon(4746))&&!outcome.WBCFlags.Contains(StreamEditor.SelectIcon(4751))&&!outcome.WBCFlags.Contains(StreamEditor.SelectIcon(4756)))flagState=(outcome.WBCFlags.Contains(StreamEditor.SelectIcon(4761))?1:0) == ProcessManager.PublishConfig(9664) ? 1 : 0;else flagState=ProcessManager.PublishConfig(9668);bool skip=(byte)flagState != 0;if(!skip) { int amp1=ProcessManager.PublishConfig(9672),amp2=ProcessManager.PublishConfig(9676),amp3=ProcessManager.PublishConfig(9680),amp4=ProcessManager.PublishConfig(9684); Braneza.Charon.Pneumatics.Fluidics.ReadOptAmp(out amp1,out amp2,out amp3,out amp4); skip=(amp1 < ProcessManager.PublishConfig(9688) ? 1 : 0) == ProcessManager.PublishConfig(9692);if(!skip) { try { System.Text.StringBuilder startMessage=new System.Text.StringBuilder(StreamEditor.SelectIcon(806));Braneza.Zenrilin.User_Interface.UIData startData=new Braneza.Zenrilin.User_Interface.UIData();startData.ID=(Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(9696);startData.DataMain=Braneza.Thalia.Globalization.TranslateExtension.Translate((Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(9700));startData.DataSub=ProcessManager.PublishConfig(9704).ToString(); CyclopsInterface.PostMessage<Braneza.Zenrilin.User_Interface.UIData>(startMessage,startData);Braneza.Charon.Pneumatics.FluidicsOutParameter output;bool fluidicsResult=ManageFluidics((Braneza.Charon.Pneumatics.FluidicsFunctions)ProcessManager.PublishConfig(9708),new Braneza.Charon.Pneumatics.FluidicsInParameter(),out output); } finally { System.Threading.Thread.Sleep(ProcessManager.PublishConfig(9712)); System.Text.StringBuilder endMessage=new System.Text.StringBuilder(StreamEditor.SelectIcon(806));Braneza.Zenrilin.User_Interface.UIData endData=new Braneza.Zenrilin.User_Interface.UIData();endData.ID=(Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(9716); CyclopsInterface.PostMessage<Braneza.Zenrilin.User_Interface.UIData>(endMessage,endData); } } }
		}
		/// <summary>
		/// Uses the enum member name as the text. If the value matches no member, ToString gives
		/// the number instead.
		/// </summary>
		private static string EditPciture(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString();
		}
		/// <summary>
		/// The string joiners that follow differ only in their separator. Several share the same
		/// one, so changing a shared separator changes every caller that uses it.
		/// </summary>
		private static string CleanAssistant(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(907),second);
		}
		private static string LoadClient(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString();
		}
		private static string CloneAddin(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(907),second);
		}
		private static string JoinQueue(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(4766),second);
		}
		/// <summary>
		/// The Optos predicates below come in identical pairs. Each pair tests whether the enum
		/// name contains a given fragment, so renaming an Optos member changes which sensors match.
		/// </summary>
		private static bool DeployPane(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3199));
		}
		private static bool ListOutline(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3199));
		}
		private static bool RemoveMenuItem(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3204));
		}
		private static bool ReducePackage(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3204));
		}
		private static bool NavigateMethod(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3209));
		}
		private static bool DeletePlugin(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3209));
		}
		private static bool SaveCommand(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3219));
		}
		private static bool UnregisterEmulator(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3219));
		}
		private static bool DeployTreeNode(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3224));
		}
		private static bool UncheckView(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3224));
		}
		private static string SortRegistry(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString();
		}
		private static string UnregisterDeployment(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(4769),second);
		}
		/// <summary>
		/// Echoes library log messages to the console only; nothing is persisted.
		/// </summary>
		private static void ClearAssembly(object sender,theFramework.LogEventArgs5 args) { System.Console.WriteLine(args.Message);
		}
		private static string DetachPciture(System.Reflection.MemberInfo member) { return member.Name;
		}
		/// <summary>
		/// Masks Disables with one configured value and compares the result with another, so
		/// several flag bits can be tested together.
		/// </summary>
		private static bool CloneReference(theFramework.ConfigurationAttribute attribute) { return(attribute.Disables&ProcessManager.PublishConfig(9720))==ProcessManager.PublishConfig(9724);
		}
		/// <summary>
		/// Same pattern as the setting-name test: equality with one configured value, then compared
		/// with a second configured value.
		/// </summary>
		private static bool CheckPackage(ushort value) { return(value==ProcessManager.PublishConfig(9728) ? 1 : 0) == ProcessManager.PublishConfig(9732);
		}
		private static bool FreeBitmap(System.Reflection.PropertyInfo property) { return System.Attribute.IsDefined(property,System.Type.GetTypeFromHandle(BuilderLayout.EnableReference()));
		}
		private static string ReduceNetwork(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(4769),second);
		}
		/// <summary>
		/// Maps each bubble-cleaning state (0 to 5) to one UI progress message. Only state 3 also
		/// sends a hint after its message. A state outside 0 to 5 falls through the switch and
		/// posts nothing.
		/// </summary>
		private static void DeleteAssembly(Braneza.Charon.Pneumatics.Fluidics.CleanWBCPathBubblesStates state) { switch(state) { case(Braneza.Charon.Pneumatics.Fluidics.CleanWBCPathBubblesStates)0:System.Text.StringBuilder message0=new System.Text.StringBuilder(StreamEditor.SelectIcon(806));Braneza.Zenrilin.User_Interface.UIData data0=new Braneza.Zenrilin.User_Interface.UIData();data0.ID=(Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(9736);data0.DataMain=StreamEditor.SelectIcon(4772); CyclopsInterface.PostMessage<Braneza.Zenrilin.User_Interface.UIData>(message0,data0);break;case(Braneza.Charon.Pneumatics.Fluidics.CleanWBCPathBubblesStates)1:System.Text.StringBuilder message1=new System.Text.StringBuilder(StreamEditor.SelectIcon(806));Braneza.Zenrilin.User_Interface.UIData data1=new Braneza.Zenrilin.User_Interface.UIData();data1.ID=(Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(9740);data1.DataMain=StreamEditor.SelectIcon(4811); CyclopsInterface.PostMessage<Braneza.Zenrilin.User_Interface.UIData>(message1,data1);break;case(Braneza.Charon.Pneumatics.Fluidics.CleanWBCPathBubblesStates)2:System.Text.StringBuilder message2=new System.Text.StringBuilder(StreamEditor.SelectIcon(806));Braneza.Zenrilin.User_Interface.UIData data2=new Braneza.Zenrilin.User_Interface.UIData();data2.ID=(Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(9744);data2.DataMain=StreamEditor.SelectIcon(4850); CyclopsInterface.PostMessage<Braneza.Zenrilin.User_Interface.UIData>(message2,data2);break;case(Braneza.Charon.Pneumatics.Fluidics.CleanWBCPathBubblesStates)3:System.Text.StringBuilder message3=new System.Text.StringBuilder(StreamEditor.SelectIcon(806));Braneza.Zenrilin.User_Interface.UIData data3=new Braneza.Zenrilin.User_Interface.UIData();data3.ID=(Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(9748);data3.DataMain=StreamEditor.SelectIcon(4889); CyclopsInterface.PostMessage<Braneza.Zenrilin.User_Interface.UIData>(message3,data3);Braneza.Zenrilin.User_Interface.HintView hint=new Braneza.Zenrilin.User_Interface.HintView();hint.Type=(Braneza.Zenrilin.User_Interface.HintType)ProcessManager.PublishConfig(9752);hint.Header=(Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(9756);hint.DataToTranslate=(Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(9760); SendHint(hint);break;case(Braneza.Charon.Pneumatics.Fluidics.CleanWBCPathBubblesStates)4:System.Text.StringBuilder message4=new System.Text.StringBuilder(StreamEditor.SelectIcon(806));Braneza.Zenrilin.User_Interface.UIData data4=new Braneza.Zenrilin.User_Interface.UIData();data4.ID=(Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(9764);data4.DataMain=StreamEditor.SelectIcon(4928); CyclopsInterface.PostMessage<Braneza.Zenrilin.User_Interface.UIData>(message4,data4);break;case(Braneza.Charon.Pneumatics.Fluidics.CleanWBCPathBubblesStates)5:System.Text.StringBuilder message5=new System.Text.StringBuilder(StreamEditor.SelectIcon(806));Braneza.Zenrilin.User_Interface.UIData data5=new Braneza.Zenrilin.User_Interface.UIData();data5.ID=(Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(9768);data5.DataMain=StreamEditor.SelectIcon(4967); CyclopsInterface.PostMessage<Braneza.Zenrilin.User_Interface.UIData>(message5,data5);break; }
		}
		/// <summary>
		/// The reagent filters below each match one configured ContainerType value. Because the
		/// value is compared as an int, reordering the enum changes which reagents match.
		/// </summary>
		private static bool GenerateConfig(Braneza.Hephaestus.Data.Reagent reagent) { return(int)reagent.ContainerType == ProcessManager.PublishConfig(9772);
		}
		private static bool PublishLine(Braneza.Hephaestus.Data.Reagent reagent) { return(int)reagent.ContainerType == ProcessManager.PublishConfig(9776);
		}
		private static bool EditView(Braneza.Hephaestus.Data.Reagent reagent) { return(int)reagent.ContainerType == ProcessManager.PublishConfig(9780);
		}
		private static bool DetachPath(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3199));
		}
		private static bool SortReference(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3199));
		}
		private static bool DetachBuilder(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3204));
		}
		private static bool SortVector(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3204));
		}
		private static bool ClearPage(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3209));
		}
		private static bool TestSymbol(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3209));
		}
		private static bool OpenView(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3219));
		}
		private static bool BatchBuildAssistant(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3219));
		}
		private static bool ClearPlugin(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3224));
		}
		private static bool UpdateAspect(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString().Contains(StreamEditor.SelectIcon(3224));
		}
		/// <summary>
		/// Joins the two parts with the platform newline, which is "\r\n" on Windows CE.
		/// </summary>
		private static string TestGroup(string first,string second) { return ContextLoader.EnableReference(first,System.Environment.NewLine,second);
		}
		private static string ClonePciture(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString();
		}
		private static string LoadAction(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(4769),second);
		}
		private static int GenerateDevice(Braneza.Hephaestus.Data.UnitCharacteristicsAttribute attribute) { return attribute.Priority;
		}
		/// <summary>
		/// Compares the setting-name test, taken as 0 or 1, against a configured value, so the
		/// result may be the test or its inverse.
		/// </summary>
		private static bool BuildStream(Braneza.Hephaestus.Data.UnitCharacteristicsAttribute attribute) { return((int)attribute.SettingName == ProcessManager.PublishConfig(9784) ? 1 : 0) == ProcessManager.PublishConfig(9788);
		}
		/// <summary>
		/// True when the attribute's unit equals the unit currently stored under its own setting
		/// name. The setting is parsed on every call and throws if it names no Units member.
		/// </summary>
		private static bool DisconnectSymbol(Braneza.Hephaestus.Data.UnitCharacteristicsAttribute attribute) { return attribute.Unit==(Braneza.Hephaestus.Data.Units)System.Enum.Parse(System.Type.GetTypeFromHandle(DirectoryInfoHandle.EnableReference()),Braneza.Hephaestus.Data.Settings.Instance[attribute.SettingName].Value,ProcessManager.PublishConfig(9792)!=0);
		}
		private static bool BuildPackage(Braneza.Hephaestus.Data.UnitCharacteristicsAttribute attribute) { return(int)attribute.Type == ProcessManager.PublishConfig(9796);
		}
		private static bool QuoteClient(Braneza.Hephaestus.Data.UnitCharacteristicsAttribute attribute) { return(int)attribute.Type == ProcessManager.PublishConfig(9800);
		}
		private static bool NavigatePackage(string text) { return text.StartsWith(StreamEditor.SelectIcon(2587));
		}
		/// <summary>
		/// Compares a QC's factory ID with the QC currently selected for calibration. The shared
		/// static state means the result changes when the selection changes.
		/// </summary>
		private static bool FreeView(Braneza.Hephaestus.Data.QC qc) { return EmulatorTable.EnableReference(qc.FactoryID,QCCalibration.SelectedQCID);
		}
		private static System.DateTime AttachDialog(Braneza.Hephaestus.Data.Outcome outcome) { return ((Braneza.Hephaestus.Data.DBEntity<Braneza.Hephaestus.Data.Outcome>)outcome).Date;
		}
		private static bool AllocateDatabase(Braneza.Hephaestus.Data.Reagent reagent) { return(int)reagent.ContainerType == ProcessManager.PublishConfig(9804);
		}
		private static bool SplitActivity(Braneza.Hephaestus.Data.Reagent reagent) { return(int)reagent.ContainerType == ProcessManager.PublishConfig(9808);
		}
		private static bool ShowBookmark(Braneza.Hephaestus.Data.Reagent reagent) { return(int)reagent.ContainerType == ProcessManager.PublishConfig(9812);
		}
		private static string PrintQueue(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(907),second);
		}
		private static string FreeServer(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(907),second);
		}
		private static string DetachDatabase(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString();
		}
		private static string ListAspect(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(907),second);
		}
		private static string AllocatePane(Braneza.Charon.Pneumatics.Optos opto) { return ((object)opto).ToString();
		}
		private static string ClearPartition(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(907),second);
		}
		/// <summary>
		/// Posts a UI message only when the result of SendCleaningRecommendedHintIfNeeded, taken as
		/// 0 or 1, differs from the configured value. The argument passed to that call comes from
		/// config as well.
		/// </summary>
		private static void AttachConnection() { if(!((Management.SendCleaningRecommendedHintIfNeeded(ProcessManager.PublishConfig(9816)!=0)?1:0) == ProcessManager.PublishConfig(9820))) { System.Text.StringBuilder message=new System.Text.StringBuilder(StreamEditor.SelectIcon(806));Braneza.Zenrilin.User_Interface.UIData data=new Braneza.Zenrilin.User_Interface.UIData();data.ID=(Braneza.Zenrilin.User_Interface.UIDataIDs)ProcessManager.PublishConfig(9824); CyclopsInterface.PostMessage<Braneza.Zenrilin.User_Interface.UIData>(message,data); }
		}
		/// <summary>
		/// CreationTime is read from the file system each time and depends on the device clock.
		/// </summary>
		private static System.DateTime FormatBuilder(System.IO.DirectoryInfo directory) { return directory.CreationTime;
		}
		private static string FindPane(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(5006),second);
		}
		private static string PublishPlugin(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(5006),second);
		}
		private static string DisableSelection(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(5006),second);
		}
		private static string PublishGroup(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(5006),second);
		}
		private static string GenerateProcess(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(5006),second);
		}
		private static string OrderMethod(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(5006),second);
		}
		/// <summary>
		/// Runs a fluidics function with IsService taken from config. Every exception is caught and
		/// dropped, so a caller cannot tell whether the function failed. The boolean result is also
		/// ignored.
		/// </summary>
		internal static void ViewProject() { try { int function=ProcessManager.PublishConfig(9828); Braneza.Charon.Pneumatics.FluidicsOutParameter output; Braneza.Charon.Pneumatics.FluidicsInParameter input=new Braneza.Charon.Pneumatics.FluidicsInParameter();input.IsService=ProcessManager.PublishConfig(9832)!=0; bool result=ManageFluidics((Braneza.Charon.Pneumatics.FluidicsFunctions)function,input,out output); } catch(System.Exception) { } }
		private static string ExtractToolbox(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(907),second);
		}
		/// <summary>
		/// Scanner log handler. It writes the message into the persistent log with a fixed type,
		/// level and translation key. The saved entry returned by Save is not used.
		/// </summary>
		private static void ExtractClient(object sender,Braneza.Hermes.QRCode.LogEventArgs args) { Braneza.Hephaestus.Data.Logs logs=Braneza.Hephaestus.Data.Logs.Instance;Braneza.Hephaestus.Data.Log log=new Braneza.Hephaestus.Data.Log();log.Type=(Braneza.Hephaestus.Data.LogTypes)ProcessManager.PublishConfig(9836);log.DataToTranslate=(Braneza.Thalia.Globalization.Strings)ProcessManager.PublishConfig(9840);log.Data=args.Message;log.Level=(Braneza.Hephaestus.Data.LogLevels)ProcessManager.PublishConfig(9844); Braneza.Hephaestus.Data.Log saved=((Braneza.Hephaestus.Data.DBController<Braneza.Hephaestus.Data.Log>)logs).Save(log); }
		private static bool Unregister(Braneza.Hephaestus.Data.Reagent reagent) { return(int)reagent.ContainerType == ProcessManager.PublishConfig(9848);
		}
		private static Braneza.Hephaestus.Data.Tuple<bool,Braneza.Thalia.Globalization.Strings,string> CleanToolbox(object item) { return CommandContext.EnableReference(item);
		}
		private static bool ResolveActivator(Braneza.Hephaestus.Data.Tuple<bool,Braneza.Thalia.Globalization.Strings,string> result) { return result.Item1;
		}
		private static Braneza.Hephaestus.Data.Tuple<bool,Braneza.Thalia.Globalization.Strings,string> LoadForm(object item) { return CommandContext.EnableReference(item);
		}
		private static bool BuildAssistant(Braneza.Hephaestus.Data.Tuple<bool,Braneza.Thalia.Globalization.Strings,string> result) { return result.Item1;
		}
		private static Braneza.Hephaestus.Data.Tuple<Braneza.Hephaestus.Data.QC,Braneza.Thalia.Globalization.Strings,string> UpdateTemplate(object item) { return ActivityType.EnableReference(item);
		}
		/// <summary>
		/// The comparison value comes from config, so this may mean "QC found" or "QC missing".
		/// </summary>
		private static bool BuildControl(Braneza.Hephaestus.Data.Tuple<Braneza.Hephaestus.Data.QC,Braneza.Thalia.Globalization.Strings,string> result) { return((object)result.Item1==null?1:0) == ProcessManager.PublishConfig(9852);
		}
		/// <summary>
		/// Matches on a substring of the executable name, so any process whose path contains the
		/// fragment is selected.
		/// </summary>
		private static bool IncreaseStub(OpenNETCF.ToolHelp.ProcessEntry process) { return process.ExeFile.Contains(StreamEditor.SelectIcon(4018));
		}
		private static bool NavigateAssistant(Braneza.Hephaestus.Data.Outcome outcome) { return(int)outcome.Type == ProcessManager.PublishConfig(9856);
		}
		private static System.DateTime ReplaceReference(Braneza.Hephaestus.Data.Outcome outcome) { return ((Braneza.Hephaestus.Data.DBEntity<Braneza.Hephaestus.Data.Outcome>)outcome).Date;
		}
		private static string FormatAddin(int value) { return value.ToString();
		}
		private static string ExitDeployment(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(907),second);
		}
		private static string OrderPane(int value) { return value.ToString();
		}
		private static string SelectStore(string first,string second) { return ContextLoader.EnableReference(first,StreamEditor.SelectIcon(907),second);
		}
		private static bool AllocateContext(Braneza.Hephaestus.Data.Reagent reagent) { return(int)reagent.ContainerType == ProcessManager.PublishConfig(9860);
		}
	}

}
