using System;
using System.Linq;
using Braneza.Zenrilin.MainPanels.Properties;
using Braneza.Hephaestus.Data;
using Braneza.Charon.Pneumatics;
using theFramework;
using System.Windows.Forms;
using System.Reflection;

namespace Braneza.Zenrilin.MainPanels
{
  public static partial class Management
  {
    #region Pneumatics Related
    private sealed class ServerLayout
    {
      public DateTime _batch;

      public bool BatchFilter(Outcome o)
      {
        // Only the calendar date is compared, so results from any time of day on the batch day
        // match and the time part of _batch is ignored.
        return o.Date.Year == this._batch.Year && o.Date.Month == this._batch.Month && o.Date.Day == this._batch.Day;
      }
    }

    /// <summary>
    /// Joins two values with the resource separator; an empty side still leaves the separator in
    /// the result.
    /// </summary>
    private static string CleanMethod(string left, string right)
    {
      return left + Resources.SEPARATOR + right;
    }

    private static string FreeAssembly(MemberInfo inspector)
    {
      return inspector.Name;
    }

    private static string ConnectStub(string left, string right)
    {
      return left + Resources.SEPARATOR + right;
    }

    private static string SortTemplate(MemberInfo inspector)
    {
      return inspector.Name;
    }

    private static string EditAssistant(string left, string right)
    {
      return left + Resources.SEPARATOR + right;
    }

    private static string ExtractNode(MemberInfo inspector)
    {
      return inspector.Name;
    }

    private static string CheckReference(string left, string right)
    {
      return left + Resources.SEPARATOR + right;
    }

    private static string OrderMemory(MemberInfo inspector)
    {
      return inspector.Name;
    }

    private static string SelectClient(string left, string right)
    {
      return left + Resources.SEPARATOR + right;
    }

    /// <summary>
    /// Gives the phase order as a sort key; equal orders keep no defined relative position unless
    /// the caller's sort is stable.
    /// </summary>
    private static int DeployBitmap(PhaseAttribute phase)
    {
      return phase.Order;
    }

    #endregion

    #region Data Repository
#if TABLE_NAMES
    // Tables of another version carry a Name; this version's IDBTable has none, and nothing calls
    // this filter.
    private static bool CopyGroup(IDBTable obj)
    {
      // Keeps every table except the one whose name equals the ServerDatabase setting; the setting
      // is read on each call, so a change applies to the next filter run.
      return obj.Name != Settings.Instance[SettingNames.ServerDatabase].Value;
    }
#endif

    private static bool SaveDialog(IDBTable obj)
    {
      // Strictly later than the stored date, so a table stamped exactly at
      // LastAssistantIssueProvider is excluded.
      return obj.Date > Settings.Instance[SettingNames.LastAssistantIssueProvider].Date;
    }
    #endregion

    #region Framework
    /// <summary>
    /// Widens a Calibration to IDBTable so calibration, QC and outcome lists can go through the
    /// same table filters.
    /// </summary>
    private static IDBTable ClearDisk(Calibration obj)
    {
      return obj;
    }

    private static IDBTable FreeGroup(QC obj)
    {
      return obj;
    }

    private static IDBTable BatchBuildStub(Outcome obj)
    {
      return obj;
    }
    #endregion

    #region Ethernet Commands
    private static void ProcessDevice(object sender, LogEventArgs5 e)
    {
      Console.WriteLine(e.Message);
    }
    #endregion

    #region Ethernet Commands
    /// <summary>
    /// Matching uses Contains, so any line holding the IP address label is accepted, wherever it
    /// appears and however often.
    /// </summary>
    private static bool GenerateMemory(string s)
    {
      return s.Contains(Resources.IP_ADDRESS);
    }
    #endregion

    #region Ethernet Commands
    private static bool AddPlugin(string s)
    {
      return s.Contains(Resources.MAC_ADDRESS);
    }

    private static bool ListToolbox(string s)
    {
      return s.Contains(Resources.HOSTNAME);
    }

    private static bool JoinMenu(string s)
    {
      return s.Contains(Resources.MAC_ADDRESS);
    }

    private static bool PrintEditor(string s)
    {
      return s.Contains(Resources.HOSTNAME);
    }
    #endregion

    /// <summary>
    /// Each reagent predicate matches exactly one container type (diluent, cleaner or lyse, as
    /// the cleaning wizard uses them), so a reagent passes at most one of each three.
    /// </summary>
    private static bool FindBuilder(Reagent r)
    {
      return r.ContainerType == ReagentContainerTypes.Diluent;
    }

    private static bool NavigateCommand(Reagent r)
    {
      return r.ContainerType == ReagentContainerTypes.Cleaner;
    }

    private static bool ClearAssistant(Reagent r)
    {
      return r.ContainerType == ReagentContainerTypes.Lyse;
    }

    private static bool SearchDeployment(Reagent r)
    {
      return r.ContainerType == ReagentContainerTypes.Diluent;
    }

    private static bool CloneQueue(Reagent r)
    {
      return r.ContainerType == ReagentContainerTypes.Cleaner;
    }

    private static bool SearchToolbox(Reagent r)
    {
      return r.ContainerType == ReagentContainerTypes.Lyse;
    }

    private static bool ExtractControl(Reagent r)
    {
      return r.ContainerType == ReagentContainerTypes.Diluent;
    }

    private static bool PublishIcon(Reagent r)
    {
      return r.ContainerType == ReagentContainerTypes.Cleaner;
    }

    private static bool CloneDockingPane(Reagent r)
    {
      return r.ContainerType == ReagentContainerTypes.Lyse;
    }

    private static bool ReduceXmlFile(Reagent r)
    {
      return r.ContainerType == ReagentContainerTypes.Diluent;
    }

    private static bool InsertComponent(Reagent r)
    {
      return r.ContainerType == ReagentContainerTypes.Cleaner;
    }

    private static bool SearchPane(Reagent r)
    {
      return r.ContainerType == ReagentContainerTypes.Lyse;
    }
    
    private static bool UpdateOptions(string s)
    {
      return s.Contains(Resources.MAC_ADDRESS);
    }

    private static bool AttachServer(string s)
    {
      return s.Contains(Resources.MAC_ADDRESS);
    }

    private static bool FindDirectory(string s)
    {
      return s.Contains(Resources.HOSTNAME);
    }
  }  
}
