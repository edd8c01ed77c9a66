/*
 * Holds process-wide shared state: each sealed class wraps exactly one internal static field named
 * activeVariable, each of a different type, and none of them has methods or initializers. Any code
 * in the assembly can read or replace a field, and a write is seen by every later reader on any
 * thread, since static fields are not per-thread. Two delegate types sit beside them for callbacks
 * taking a remote management message or a pane context.
 */
namespace Braneza {
    using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Xml;

using Charon.Pneumatics;
using Thalia.Globalization;

    /// <summary>
    /// Callback shape for handling one remote management message; WindowDictionary.activeVariable
    /// holds a value of the same message type, so it can be passed to such a callback.
    /// </summary>
    internal delegate void PathStack(RemoteManagementMessage.Message message);

    /// <summary>
    /// Callback shape that receives a pane context and returns nothing.
    /// </summary>
    internal delegate void PaneHelper(PaneContext sh);

    internal sealed class PageList {
        /// <summary>
        /// As with every class here, the class is only a container, and its field is reached as
        /// PageList.activeVariable.
        /// </summary>
        internal static Zenrilin.User_Interface.CyclopsIdentifierAttribute activeVariable;
    }
    internal sealed class PageService {
        internal static System.Collections.Generic.IEnumerable<Hephaestus.Data.Outcome> activeVariable;
    }
    internal sealed class MenuItemProvider {
        internal static System.Collections.Generic.List<Hephaestus.Data.Tuple<Thalia.Globalization.Strings, int, Thalia.Globalization.Strings>> activeVariable;
    }
    internal sealed class MethodTable {
        /// <summary>
        /// A stored enumerator keeps a single shared position, so each MoveNext by any caller
        /// advances it for all callers.
        /// </summary>
        internal static System.Collections.Generic.IEnumerator<System.Linq.IGrouping<SolutionInvoker<string, string>, Hephaestus.Data.Log>> activeVariable;
    }
    internal sealed class VectorTable {
        internal static System.Collections.Generic.IEnumerator<System.Linq.IGrouping<string, Hephaestus.Data.Outcome>> activeVariable;
    }
    internal sealed class PackageProvider {
        /// <summary>
        /// Predicate over a property; it can hold a filter that callers apply to reflected
        /// properties, such as those walked through StubSet.activeVariable.
        /// </summary>
        internal static Func<PropertyInfo,bool> activeVariable;
    }
    internal sealed class OutlineQueue {
        internal static Zenrilin.User_Interface.OutcomeView[] activeVariable;
    }
    internal sealed class ToolboxStack {
        /// <summary>
        /// Enumerator over XML elements, shared in the same way as the other enumerators here: once
        /// exhausted it stays exhausted for every caller.
        /// </summary>
        internal static System.Collections.Generic.IEnumerator<XmlElement> activeVariable;
    }
    internal sealed class StubAttribute {
        /// <summary>
        /// Thread entry point stored for later use; assigning it runs nothing by itself.
        /// </summary>
        internal static ThreadStart activeVariable;
    }
    internal sealed class ResourceProvider {
        internal static Hermes.HL7.Segments.OBR activeVariable;
    }
    internal sealed class ProjectCollection {
        internal static Hermes.HL7.Field.ID activeVariable;
    }
    internal sealed class ServerStack {
        /// <summary>
        /// Holds a reference to an open reader; overwriting the field does not dispose the reader
        /// it held.
        /// </summary>
        internal static System.IO.StreamReader activeVariable;
    }
    internal sealed class NetworkManager {
        /// <summary>
        /// A process handle; as with the streams, replacing it leaves the earlier Process object
        /// undisposed.
        /// </summary>
        internal static System.Diagnostics.Process activeVariable;
    }
    internal sealed class NetworkTable {
        internal static Exception activeVariable;
    }
    internal sealed class ToolbarHelper {
        internal static Hephaestus.Data.Limit activeVariable;
    }
    internal sealed class Pane {
        internal static theFramework.Selftest5 activeVariable;
    }
    internal sealed class PaneLayout {
        /// <summary>
        /// Same ownership rule as the reader above: whoever replaces or clears this stream must
        /// close the old one themselves.
        /// </summary>
        internal static FileStream activeVariable;
    }
    internal sealed class NetworkDictionary {
        internal static System.Collections.Generic.List<Hephaestus.Data.Tuple<string,int,bool>> activeVariable;
    }
    internal sealed class QueueLayout {
        internal static Athene.EvaluationOutcome activeVariable;
    }
    internal sealed class OptionsManager {
        internal static theFramework.Results5 activeVariable;
    }
    internal sealed class StreamLoader {
        /// <summary>
        /// Byte buffer shared by reference, so changes to its contents are visible through every
        /// reader of the field.
        /// </summary>
        internal static byte[] activeVariable;
    }
    internal sealed class WindowDictionary {
        internal static RemoteManagementMessage.Message activeVariable;
    }
    internal sealed class SelectionContext {
        internal static BookmarkAttribute activeVariable;
    }
    internal sealed class StreamHelper {
        internal static MilestoneEventHandler activeVariable;
    }
    internal sealed class PluginList {
        internal static Func<DialogSite, bool> activeVariable;
    }
    internal sealed class ReferenceSet {
        internal static System.Drawing.Graphics activeVariable;
    }
    internal sealed class RegistryStream {
        internal static Zenrilin.User_Interface.UIData activeVariable;
    }
    internal sealed class NetworkToken {
        internal static Action<Zenrilin.User_Interface.OutcomeView> activeVariable;
    }
    internal sealed class ServerSet {
        internal static Func<int,string> activeVariable;
    }
    internal sealed class ResourceSerializer {
        /// <summary>
        /// Registry key handle, disposable like the streams, so the same release rule applies.
        /// </summary>
        internal static Microsoft.Win32.RegistryKey activeVariable;
    }
    internal sealed class SelectionInfo {
        internal static FluidicsInParameter activeVariable;
    }
    internal sealed class TreeNodeContext {
        internal static Hermes.HL7.Segments.OBX activeVariable;
    }
    internal sealed class StubSet {
        internal static System.Collections.Generic.IEnumerator<PropertyInfo> activeVariable;
    }
    internal sealed class MethodDesigner {
        /// <summary>
        /// A ManualResetEvent stays signalled until Reset is called, so Set releases every waiter
        /// at once, not just one.
        /// </summary>
        internal static ManualResetEvent activeVariable;
    }
    internal sealed class SolutionDictionary {
        internal static Action<string> activeVariable;
    }
    internal sealed class StoreCollection {
        /// <summary>
        /// Enumerator over outcome views; NetworkToken.activeVariable holds an action taking the
        /// same element type, which fits a loop over it.
        /// </summary>
        internal static System.Collections.Generic.IEnumerator<Zenrilin.User_Interface.OutcomeView> activeVariable;
    }
    internal sealed class ToolboxSet {
        internal static O2S.Components.PDF4NET.Graphics.PDFPen activeVariable;
    }
    internal sealed class TextFileList {
        internal static ControlScope activeVariable;
    }
    internal sealed class OptionsDictionary {
        internal static System.Collections.Generic.List<Hephaestus.Data.Log> activeVariable;
    }
    internal sealed class PcitureSettings {
        internal static System.Collections.Generic.List<Charon.Pneumatics.Optos> activeVariable;
    }
    internal sealed class WindowLoader {
        internal static System.Collections.Generic.List<Hephaestus.Data.Tuple<bool,bool,int,string[]>> activeVariable;
    }
    internal sealed class NetworkContext {
        /// <summary>
        /// Maps a pair of a property and a string to a string.
        /// </summary>
        internal static Func<Hephaestus.Data.Tuple<PropertyInfo, string>,string> activeVariable;
    }
}
