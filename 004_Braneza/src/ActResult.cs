using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;

namespace Braneza
{
    /// <summary>
    /// Immutable triple whose three values are fixed at construction and read back through y, m and
    /// d.
    /// </summary>
    sealed class DeploymentInvoker<T0, T1,T2>
    {
        /// <summary>
        /// The fields are readonly, so ToString and GetHashCode always see the values given to the
        /// constructor.
        /// </summary>
        readonly T0 sessionInitialized;
        readonly T1 parentTimer;
        readonly T2 logLength;
        [global::System.Diagnostics.DebuggerHiddenAttribute]
        public DeploymentInvoker(T0 sessionInitialized,T1 parentTimer,T2 logLength)
        {
            this.sessionInitialized = sessionInitialized;
            this.parentTimer = parentTimer;
            this.logLength = logLength;
        }
        public T0 y => sessionInitialized;
        public T1 m => parentTimer;
        public T2 d => logLength;
        [global::System.Diagnostics.DebuggerHiddenAttribute]
        public override string ToString()
        {
            var builder = new StringBuilder();
            // The four separator pieces come from StreamEditor.SelectIcon and wrap the three
            // values in order y, m, d. Keep these calls and the value appends interleaved as they
            // are, or the text output changes shape.
            builder = builder.Append(StreamEditor.SelectIcon(56306));
            // StringBuilder.Append(object) writes nothing for a null value, so a null field leaves
            // only the two separators around it.
            builder = builder.Append(y);
            builder = builder.Append(StreamEditor.SelectIcon(56319));
            builder = builder.Append(m);
            builder = builder.Append(StreamEditor.SelectIcon(56332));
            builder = builder.Append(d);
            // This closing piece, 56345, is also used by ConfigManager.ToString, so both records
            // end their text the same way.
            builder = builder.Append(StreamEditor.SelectIcon(56345));
            return builder.ToString();
        }
        /// <summary>
        /// Equal when the other value is a triple of the same types whose three values are equal by
        /// their default comparers, as GetHashCode hashes them, so GroupBy makes one group per day.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute]
        public override bool Equals(object value)
        {
            var other = value as DeploymentInvoker<T0, T1, T2>;
            return other != null
                && global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(sessionInitialized, other.sessionInitialized)
                && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(parentTimer, other.parentTimer)
                && global::System.Collections.Generic.EqualityComparer<T2>.Default.Equals(logLength, other.logLength);
        }
        [global::System.Diagnostics.DebuggerHiddenAttribute]
        public override int GetHashCode()
        {
            // The seed and the multipliers come from ProcessManager.PublishConfig. Changing any of
            // them changes every hash this record produces, so hashes must not be stored across
            // builds that differ here.
            var hash = ProcessManager.PublishConfig(92792);
            // EqualityComparer<T>.Default returns 0 for a null value instead of throwing, so null
            // fields are allowed. In the default unchecked context the int multiply wraps on
            // overflow rather than throwing.
            hash = ProcessManager.PublishConfig(92796)*hash + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(sessionInitialized);
            hash = ProcessManager.PublishConfig(92800)*hash + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(parentTimer);
            hash = ProcessManager.PublishConfig(92804)*hash + global::System.Collections.Generic.EqualityComparer<T2>.Default.GetHashCode(logLength);
            return hash;
        }
    }
    /// <summary>
    /// Immutable pair whose two values are fixed at construction and exposed as Type and IsInit.
    /// </summary>
    sealed class ConfigManager<T0,T1>
    {
        readonly T0 sessionInitialized;
        readonly T1 parentTimer;
        [global::System.Diagnostics.DebuggerHiddenAttribute]
        public ConfigManager( T0 sessionInitialized,T1 parentTimer)
        {
            this.sessionInitialized = sessionInitialized;
            this.parentTimer = parentTimer;
        }
        public T0 Type => sessionInitialized;
        public T1 IsInit => parentTimer;
        [global::System.Diagnostics.DebuggerHiddenAttribute]
        public override string ToString()
        {
            var builder = new StringBuilder();
            // The opening piece, 56366, and the middle separator, 56385, differ from the triple's.
            // The closing piece is shared with it.
            builder = builder.Append(StreamEditor.SelectIcon(56366));
            builder = builder.Append(Type);
            builder = builder.Append(StreamEditor.SelectIcon(56385));
            builder = builder.Append(IsInit);
            // Append returns the same builder instance, so dropping the assignment here still
            // leaves the closing piece in the result.
            builder.Append(StreamEditor.SelectIcon(56345));
            return builder.ToString();
        }
        /// <summary>
        /// Equal when the other value is a pair of the same types whose two values are equal by
        /// their default comparers, as GetHashCode hashes them.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute]
        public override bool Equals(object value)
        {
            var other = value as ConfigManager<T0, T1>;
            return other != null
                && global::System.Collections.Generic.EqualityComparer<T0>.Default.Equals(sessionInitialized, other.sessionInitialized)
                && global::System.Collections.Generic.EqualityComparer<T1>.Default.Equals(parentTimer, other.parentTimer);
        }
        [global::System.Diagnostics.DebuggerHiddenAttribute]
        public override int GetHashCode()
        {
            // Same multiply-and-add scheme as the triple, with its own seed and multipliers. It
            // hashes Type first and IsInit second.
            var hash = ProcessManager.PublishConfig(92916);
            hash = ProcessManager.PublishConfig(92920)*hash + global::System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(Type);
            hash = ProcessManager.PublishConfig(92924)*hash + global::System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(IsInit);
            return hash;
        }
    }
    /// <summary>
    /// Each EnableReference that returns a TypeHandle does only one thing: it names a type through
    /// typeof. That keeps the type referenced from this assembly so it stays in the build. The
    /// returned handle carries no other meaning.
    /// </summary>
    sealed class ActionContext
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.ReagentUsages).TypeHandle;
    }
    sealed class ActionType
    {
        /// <summary>
        /// Resets the caller's variable to a nullable with no value, so HasValue is false
        /// afterwards. Any earlier value is lost.
        /// </summary>
        internal static void EnableReference(ref int? sessionInitialized)
        {
            sessionInitialized = new int?();
        }
    }
    sealed class ActivatorDictionary
    {
        /// <summary>
        /// A direct cast. It throws InvalidCastException when the object is not this array type,
        /// and passes null through as null.
        /// </summary>
        internal static Hephaestus.Data.ParameterNameAttribute[] EnableReference(object sessionInitialized) => (Hephaestus.Data.ParameterNameAttribute[])sessionInitialized;
    }
    sealed class ActivatorEditor
    {
        /// <summary>
        /// Creates an array of the given length whose elements are all null. A length of zero gives
        /// an empty array, and a negative length throws.
        /// </summary>
        internal static O2S.Components.PDF4NET.Graphics.PDFBrush[] EnableReference(int sessionInitialized) => new O2S.Components.PDF4NET.Graphics.PDFBrush[sessionInitialized];
    }
    sealed class ActivatorOptions
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.HistoryListView).TypeHandle;
    }
    sealed class ActivatorStream
    {
        internal static Hephaestus.Data.Reagent[] EnableReference(int sessionInitialized) => new Hephaestus.Data.Reagent[sessionInitialized];
    }
    sealed class ActivatorTree
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.FirmwareListView).TypeHandle;
    }
    sealed class ActivityContext
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.FlagsWBC).TypeHandle;
    }
    sealed class ActivityEditor
    {
        internal static global::System.RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.ReagentListView).TypeHandle;
    }
    sealed class ActivityType
    {
        internal static Hephaestus.Data.Tuple<Hephaestus.Data.QC, Thalia.Globalization.Strings, string> EnableReference(object sessionInitialized) => (Hephaestus.Data.Tuple<Hephaestus.Data.QC, Thalia.Globalization.Strings, string>)sessionInitialized;
    }
    sealed class AddinManager
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.Photo).TypeHandle;
    }
    sealed class AspectDesigner
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.QC).TypeHandle;
    }
    sealed class AspectProvider
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.NeedleCleaningFrequencies).TypeHandle;
    }
    sealed class AspectResolver
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.MaintenanceWizardView).TypeHandle;
    }
    sealed class AspectService
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.Limit).TypeHandle;
    }
    sealed class AssemblyEditor
    {
        /// <summary>
        /// Uses "as", so a wrong type yields null instead of throwing. Callers must check for null.
        /// </summary>
        internal static string[] EnableReference(object sessionInitialized)=> sessionInitialized as string[];
    }
    sealed class AssemblyLayout
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.MainPanels.IntegerAttribute).TypeHandle;
    }
    sealed class AssemblyLoader
    {
        /// <summary>
        /// Returns the array length as a UIntPtr. Length is never negative, so the uint cast keeps
        /// the value. A null array throws NullReferenceException.
        /// </summary>
        internal static UIntPtr EnableReference(Zenrilin.User_Interface.LISOrderView[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class AssemblyType
    {
        /// <summary>
        /// string.Concat treats null elements as empty strings, but a null array throws
        /// ArgumentNullException.
        /// </summary>
        internal static string EnableReference(string[] sessionInitialized) => string.Concat(sessionInitialized);
    }
    sealed class BitmapAttribute
    {
        internal static Hephaestus.Data.UnitCharacteristicsAttribute[] EnableReference(object sessionInitialized) => (Hephaestus.Data.UnitCharacteristicsAttribute[])sessionInitialized;
    }
    sealed class BitmapDictionary
    {
        /// <summary>
        /// DateTime equality compares ticks only, so two values with the same ticks but different
        /// Kind compare equal.
        /// </summary>
        internal static bool EnableReference(global::System.DateTime sessionInitialized, System.DateTime parentTimer) => sessionInitialized == parentTimer;
    }
    sealed class BitmapQueue
    {
        /// <summary>
        /// The elements start as null. Zero gives an empty array, and a negative count throws.
        /// </summary>
        internal static object[] EnableReference(int sessionInitialized) => new object[sessionInitialized];
    }
    sealed class BitmapStream
    {
        internal static Charon.Pneumatics.FluidicsFunctions[] EnableReference(int sessionInitialized) => new Charon.Pneumatics.FluidicsFunctions[sessionInitialized];
    }
    sealed class BitmapToken
    {
        /// <summary>
        /// The elements start at zero. Zero gives an empty array, and a negative count throws.
        /// </summary>
        internal static short[] EnableReference(int sessionInitialized) => new short[sessionInitialized];
    }
    sealed class BookmarkResolver
    {
        internal static Zenrilin.User_Interface.TabSeparatedAttribute[] EnableReference(object sessionInitialized) => (Zenrilin.User_Interface.TabSeparatedAttribute[])sessionInitialized;
    }
    sealed class Builder
    {
        /// <summary>
        /// Keeps byte[] referenced in the same way as the other TypeHandle helpers.
        /// </summary>
        internal static RuntimeTypeHandle EnableReference() => typeof(byte[]).TypeHandle;
    }
    sealed class BuilderInfo
    {
        internal static UIntPtr EnableReference(global::OpenNETCF.Net.NetworkInformation.INetworkInterface[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class BuilderLayout
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(global::System.ComponentModel.CategoryAttribute).TypeHandle;
    }
    sealed class BuilderSite
    {
        internal static UIntPtr EnableReference(Zenrilin.User_Interface.OutcomeListItemView[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class BuilderStack
    {
        /// <summary>
        /// Creates a zero-filled buffer of the given size. A negative size throws.
        /// </summary>
        internal static byte[] EnableReference(int sessionInitialized) => new byte[sessionInitialized];
    }
    sealed class ClientCollection
    {
        internal static Charon.Pneumatics.LINAddresses[] EnableReference(int sessionInitialized) => new Charon.Pneumatics.LINAddresses[sessionInitialized];
    }
    sealed class ClientSettings
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.CyclopsIdentifierAttribute).TypeHandle;
    }
    sealed class ClientType
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Charon.Pneumatics.PrimeDrainModes).TypeHandle;
    }
    sealed class CommandContext
    {
        internal static Hephaestus.Data.Tuple<bool, Thalia.Globalization.Strings, string> EnableReference(object sessionInitialized) => (Hephaestus.Data.Tuple<bool, Thalia.Globalization.Strings, string>)sessionInitialized;
    }
    sealed class CommandStack
    {
        /// <summary>
        /// A direct cast to Socket, so a non-socket object throws. Compare LineContext, which
        /// returns null instead.
        /// </summary>
        internal static global::System.Net.Sockets.Socket EnableReference(object sessionInitialized) => (global::System.Net.Sockets.Socket)sessionInitialized;
    }
    sealed class ComponentCollection
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(bool).TypeHandle;
    }
    sealed class ComponentDesigner
    {
        internal static Zenrilin.MainPanels.IntegerAttribute[] EnableReference(object sessionInitialized) => (Zenrilin.MainPanels.IntegerAttribute[])sessionInitialized;
    }
    sealed class ComponentLayout
    {
        internal static Hephaestus.Data.ParameterNameAttribute EnableReference(object sessionInitialized) => (Hephaestus.Data.ParameterNameAttribute)sessionInitialized;
    }
    sealed class ComponentQueue
    {
        internal static UIntPtr EnableReference(global::Zenrilin.PrintImage[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class ComponentTree
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Charon.Pneumatics.MachineIDTypes).TypeHandle;
    }
    sealed class ConditionAttribute
    {
        internal static UIntPtr EnableReference(Charon.Pneumatics.PhaseAttribute[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class ConfigEditor
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.LISOrderListView).TypeHandle;
    }
    sealed class ConnectionStream
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.UIItemTypes).TypeHandle;
    }
    sealed class ContextLoader
    {
        /// <summary>
        /// String + treats null operands as empty, so the result is never null. For example, "a" +
        /// null + "c" gives "ac".
        /// </summary>
        internal static string EnableReference(string sessionInitialized, string parentTimer, string logLength) => sessionInitialized+parentTimer+logLength;
    }
    sealed class ContextStack
    {
        internal static Hephaestus.Data.SettingAttribute EnableReference(object sessionInitialized) => (Hephaestus.Data.SettingAttribute)sessionInitialized;
    }
    sealed class ControlDictionary
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.TimeFormats).TypeHandle;
    }
    sealed class ControlLoader
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.OutcomeTSFView).TypeHandle;
    }
    sealed class ControlToken
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.FlagsPLT).TypeHandle;
    }
    sealed class DatabaseList
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.ReagentGroupView).TypeHandle;
    }
    sealed class DatabaseLoader
    {
        internal static Hephaestus.Data.SettingNames[] EnableReference(int sessionInitialized) => new Hephaestus.Data.SettingNames[sessionInitialized];
    }
    sealed class DatabaseTree
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(int).TypeHandle;
    }
    sealed class DeploymentConverter
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.QCParameters).TypeHandle;
    }
    sealed class DeploymentDesigner
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.LISServerTypes).TypeHandle;
    }
    sealed class DeploymentEditor
    {
        internal static Zenrilin.External_Interfaces.StateObject EnableReference(object sessionInitialized) => (Zenrilin.External_Interfaces.StateObject)sessionInitialized;
    }
    sealed class DeploymentFactory
    {
        internal static global::System.RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.OutcomeListView).TypeHandle;
    }
    sealed class DeploymentManager
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.FlagsRBC).TypeHandle;
    }
#if STRESS_LIST_VIEW
    // The type handle of StressListView, which is out of the build (README); nothing calls it.
    sealed class DialogConverter
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.StressListView).TypeHandle;
    }
#endif
    sealed class DialogDesigner
    {
        internal static void EnableReference(ref bool? sessionInitialized)
        {
            // Resets the caller's variable to a bool? with no value. This is distinct from false.
            sessionInitialized = new bool?();
        }
    }
    sealed class DialogEditor
    {
        internal static global::System.Reflection.AssemblyInformationalVersionAttribute EnableReference(object sessionInitialized) => (global::System.Reflection.AssemblyInformationalVersionAttribute)sessionInitialized;
    }
    sealed class DialogSite
    {
        /// <summary>
        /// Counts the array slots, including null entries. A null array throws.
        /// </summary>
        internal static UIntPtr EnableReference(string[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class DirectoryEventArgs
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.Factor).TypeHandle;
    }
    /// <summary>
    /// Named DirectoryInfo before; in namespace Braneza that name hid System.IO.DirectoryInfo from
    /// all of Zenrilin.
    /// </summary>
    sealed class DirectoryInfoHandle
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.Units).TypeHandle;
    }
    sealed class DirectoryQueue
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.PrintoutSchemasWBC).TypeHandle;
    }
    sealed class DiskConverter
    {
        internal static Zenrilin.User_Interface.UIData[] EnableReference(int sessionInitialized) => new Zenrilin.User_Interface.UIData[sessionInitialized];
    }
    sealed class DiskLayout
    {
        internal static Hephaestus.Data.Parameters[] EnableReference(int sessionInitialized) => new Hephaestus.Data.Parameters[sessionInitialized];
    }
    sealed class DockingPaneFactory
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(double).TypeHandle;
    }
    sealed class DockingPaneSet
    {
        /// <summary>
        /// Uses the built-in Rectangle to RectangleF conversion. The int coordinates become floats,
        /// which hold integers exactly up to 2^24 in magnitude.
        /// </summary>
        internal static System.Drawing.RectangleF EnableReference(System.Drawing.Rectangle sessionInitialized) => (System.Drawing.RectangleF)sessionInitialized;
    }
    sealed class DomainDictionary
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(global::System.Reflection.AssemblyInformationalVersionAttribute).TypeHandle;
    }
    sealed class DomainHelper
    {
        internal static Athene.EvaluationOutcome EnableReference(object sessionInitialized) => (Athene.EvaluationOutcome)sessionInitialized;
    }
    sealed class DomainInvoker
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.KeyboardTypes).TypeHandle;
    }
    sealed class Drive
    {
        internal static UIntPtr EnableReference(double[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class DriveList
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Charon.Pneumatics.CleanModes).TypeHandle;
    }
    sealed class DriveOptions
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Athene.OutcomeTypes).TypeHandle;
    }
    sealed class EditorOptions
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.SettingAttribute).TypeHandle;
    }
    sealed class EmulatorList
    {
        internal static UIntPtr EnableReference(System.Drawing.Color[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class EmulatorQueue
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.UnitCharacteristicsAttribute).TypeHandle;
    }
    sealed class EmulatorResolver
    {
        internal static double[] EnableReference(int sessionInitialized) => new double[sessionInitialized];
    }
    sealed class EmulatorTable
    {
        /// <summary>
        /// String == compares contents ordinally and is case-sensitive. Two nulls compare equal,
        /// and a null never equals "".
        /// </summary>
        internal static bool EnableReference(string sessionInitialized, string parentTimer) => sessionInitialized == parentTimer;
    }
    sealed class FormSettings
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.AutoRinseFrequencies).TypeHandle;
    }
    sealed partial class FormToken
    {
        internal static Hephaestus.Data.Outcome[] EnableReference(int sessionInitialized) => new Hephaestus.Data.Outcome[sessionInitialized];
    }
    sealed class FormType
    {
        internal static global::System.RuntimeTypeHandle EnableReference() => typeof(Thalia.Globalization.Strings).TypeHandle;
    }
    sealed class FunctionDesigner
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.AutoFastblankFrequencies).TypeHandle;
    }
    sealed class FunctionSet
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.DiagnosticalInformationFrequencies).TypeHandle;
    }
    sealed class FunctionSettings
    {
        internal static global::Zenrilin.PrintImage[] EnableReference(int sessionInitialized) => new global::Zenrilin.PrintImage[sessionInitialized];
    }
    sealed class GroupLoader
    {
        /// <summary>
        /// Returns null when the object is not a PneuException, including when it is some other
        /// exception type.
        /// </summary>
        internal static Charon.Pneumatics.PneuException EnableReference(object sessionInitialized) => sessionInitialized as Charon.Pneumatics.PneuException;
    }
    sealed class GroupSet
    {
        /// <summary>
        /// The exact inverse of the == comparison, with the same null rules.
        /// </summary>
        internal static bool EnableReference(string sessionInitialized, string parentTimer) => sessionInitialized != parentTimer;
    }
    sealed class IconDictionary
    {
        /// <summary>
        /// Each argument is turned into text with ToString, and null arguments become empty. The
        /// result is never null.
        /// </summary>
        internal static string EnableReference(object sessionInitialized, object parentTimer, object logLength) => string.Concat(sessionInitialized, parentTimer, logLength);
    }
    sealed class IconLayout
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.ClosedCleanFrequencies).TypeHandle;
    }
    sealed class IconToken
    {
        /// <summary>
        /// Yields null for any non-byte[] input rather than throwing.
        /// </summary>
        internal static byte[] EnableReference(object sessionInitialized) => sessionInitialized as byte[];
    }
    sealed class ImageContext
    {
        internal static string[] EnableReference(int sessionInitialized) => new string[sessionInitialized];
    }
    sealed class ImageLoader
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.PrintoutSchemasRBC).TypeHandle;
    }
    sealed class ImageTree
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.UIData).TypeHandle;
    }
    sealed class ImageType
    {
        /// <summary>
        /// A direct cast, unlike AssemblyEditor's "as". Here a wrong type throws instead of giving
        /// null.
        /// </summary>
        internal static string[] EnableReference(object sessionInitialized) => (string[])sessionInitialized;
    }
    sealed class LineContext
    {
        /// <summary>
        /// The tolerant counterpart of CommandStack: a non-socket input gives null.
        /// </summary>
        internal static global::System.Net.Sockets.Socket EnableReference(object sessionInitialized) => sessionInitialized as global::System.Net.Sockets.Socket;
    }
    sealed class LineProvider
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.LimitTypes).TypeHandle;
    }
    sealed class MemoryOptions
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.ResultTypeView).TypeHandle;
    }
    sealed class MemoryProvider
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.PrimaryNetworkTypes).TypeHandle;
    }
    sealed class MemoryResolver
    {
        internal static Charon.Pneumatics.OptoEventArgs EnableReference(object sessionInitialized) => (Charon.Pneumatics.OptoEventArgs)sessionInitialized;
    }
    sealed class MenuFactory
    {
        /// <summary>
        /// Compares the two native-sized integers by value. A typical use is checking a handle
        /// against zero.
        /// </summary>
        internal static bool EnableReference(global::System.IntPtr sessionInitialized, nint parentTimer) => sessionInitialized != parentTimer;
    }
    sealed class MenuItemContext
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hermes.HL7.Segments.AcknowledgementCode).TypeHandle;
    }
    sealed class MenuItemConverter
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.Backgrounds).TypeHandle;
    }
    sealed class MenuItemEventArgs
    {
        internal static bool EnableReference(System.Drawing.Color sessionInitialized, System.Drawing.Color parentTimer) => sessionInitialized == parentTimer;
    }
    sealed class MenuQueue
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.NeedleCleaningCounts).TypeHandle;
    }
    sealed class MethodConverter
    {
        /// <summary>
        /// Uses an explicit cast instead of new UIntPtr((uint)...). The result is the same because
        /// Length is never negative.
        /// </summary>
        internal static UIntPtr EnableReference(Hephaestus.Data.Outcome[] sessionInitialized) => (UIntPtr)(sessionInitialized.Length);
    }
    sealed class MethodSettings
    {
        internal static UIntPtr EnableReference(Charon.Pneumatics.LINAddresses[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class NetworkDesigner
    {
        /// <summary>
        /// Compares ticks only, with Kind ignored. Equal instants return true.
        /// </summary>
        internal static bool EnableReference(global::System.DateTime sessionInitialized, DateTime parentTimer) => sessionInitialized >= parentTimer;
    }
    sealed partial class NetworkInfo
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Thalia.Globalization.Languages).TypeHandle;
    }
    sealed class NetworkInvoker
    {
        /// <summary>
        /// A strict comparison: equal instants return false. This is the complement of
        /// NetworkDesigner.
        /// </summary>
        internal static bool EnableReference(global::System.DateTime sessionInitialized, DateTime parentTimer) => sessionInitialized < parentTimer;
    }
    sealed class NodeSet
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.FlagsTechnical).TypeHandle;
    }
    sealed class OptionsOptions
    {
        internal static UIntPtr EnableReference(object[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class OptionsSerializer
    {
        internal static global::System.Char[] EnableReference(int sessionInitialized) => new global::System.Char[sessionInitialized];
    }
    sealed class OptionsStack
    {
        internal static System.Drawing.SolidBrush[] EnableReference(int sessionInitialized) => new System.Drawing.SolidBrush[sessionInitialized];
    }
    sealed class OutlineService
    {
        internal static global::System.RuntimeTypeHandle EnableReference() => typeof(theFramework.ConfigurationAttribute).TypeHandle;
    }
    sealed class OutlineSet
    {
        internal static int[] EnableReference(int sessionInitialized) => new int[sessionInitialized];
    }
    sealed class PageScope
    {
        internal static global::Braneza.Zenrilin.User_Interface.CyclopsIdentifierAttribute[] EnableReference(object sessionInitialized) => (global::Braneza.Zenrilin.User_Interface.CyclopsIdentifierAttribute[])sessionInitialized;
    }
    sealed class PaneEventArgs
    {
        /// <summary>
        /// Null operands count as empty, so two nulls give "" rather than null.
        /// </summary>
        internal static string EnableReference(string sessionInitialized, string parentTimer) => sessionInitialized + parentTimer;
    }
    sealed class PaneFactory
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.SettingNames).TypeHandle;
    }
    sealed class PaneOptions
    {
        /// <summary>
        /// Returns null for anything that is not a SocketException, including other exception
        /// types.
        /// </summary>
        internal static global::System.Net.Sockets.SocketException EnableReference(object sessionInitialized) => sessionInitialized as global::System.Net.Sockets.SocketException;
    }
    sealed class Partition
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.ProgramTableListView).TypeHandle;
    }
    sealed class PartitionAttribute
    {
        internal static UIntPtr EnableReference(global::System.Reflection.FieldInfo[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class PartitionContext
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.DateFormats).TypeHandle;
    }
    sealed class PartitionDesigner
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.ClosedCleanCycles).TypeHandle;
    }
    sealed class PartitionFactory
    {
        internal static global::System.RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.MaintenanceGroupView).TypeHandle;
    }
    sealed class PartitionHelper
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.OutcomeView).TypeHandle;
    }
    sealed class PartitionLoader
    {
        /// <summary>
        /// The tolerant counterpart of DeploymentEditor: a wrong type gives null.
        /// </summary>
        internal static Zenrilin.External_Interfaces.StateObject EnableReference(object sessionInitialized) => sessionInitialized as Zenrilin.External_Interfaces.StateObject;
    }
    sealed class PartitionType
    {
        internal static global::System.RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.SelftestView).TypeHandle;
    }
    sealed class PathContext
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.UIItemIDs).TypeHandle;
    }
    sealed class PathDesigner
    {
        internal static global::System.RuntimeTypeHandle EnableReference() => typeof(Zenrilin.User_Interface.QCListView).TypeHandle;
    }
    sealed class PathEditor
    {
        /// <summary>
        /// A direct cast that throws for any object that is not an EmulatorManager. A null input
        /// passes through.
        /// </summary>
        internal static EmulatorManager EnableReference(object sessionInitialized) => (EmulatorManager)sessionInitialized;
    }
    sealed class PcitureDesigner
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.ReagentContainerTypes).TypeHandle;
    }
    sealed class PcitureInfo
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.Outcome).TypeHandle;
    }
    sealed class PcitureSite
    {
        internal static global::System.RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.LISMessageVersions).TypeHandle;
    }
    sealed class PcitureTable
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.EnergySavings).TypeHandle;
    }
    sealed class PluginType
    {
        internal static UIntPtr EnableReference(int[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class ProcessConverter
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Athene.SamplingModes).TypeHandle;
    }
    sealed class ProcessDesigner
    {
        internal static ushort[] EnableReference(int sessionInitialized) => new ushort[sessionInitialized];
    }
    sealed class ProcessList
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.LogGroups).TypeHandle;
    }
    sealed class ProcessSerializer
    {
        internal static bool[] EnableReference(int sessionInitialized) => new bool[sessionInitialized];
    }
    sealed class ProcessService
    {
        internal static UIntPtr EnableReference(char[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class ProcessSite
    {
        internal static global::System.RuntimeTypeHandle EnableReference() => typeof(global::Braneza.Zenrilin.User_Interface.MessageBoxDataIDs).TypeHandle;
    }
    sealed class ProcessStack
    {
        internal static void EnableReference(ref Zenrilin.MEMORYSTATUS sessionInitialized)
        {
            // Replaces the caller's struct with a default instance, so every field is zero. Any
            // sizes or values set earlier are lost.
            sessionInitialized = new Zenrilin.MEMORYSTATUS();
        }
    }
    sealed class ProjectDictionary
    {
        internal static UIntPtr EnableReference(Zenrilin.StressListItem[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
    sealed class ProjectInvoker
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.LogTypes).TypeHandle;
    }
    sealed class ProjectResolver
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.DisplayEnergySavings).TypeHandle;
    }
    sealed class ProjectService
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(global::Braneza.Zenrilin.User_Interface.TabSeparatedAttribute).TypeHandle;
    }
    sealed class QueueContext
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(theFramework.LimitTypes).TypeHandle;
    }
    sealed class QueueSettings
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.PrintoutSchemasPLT).TypeHandle;
    }
    sealed class ReferenceAttribute
    {
        internal static global::System.ComponentModel.CategoryAttribute EnableReference(object sessionInitialized) => (global::System.ComponentModel.CategoryAttribute)sessionInitialized;
    }
    sealed class ReferenceHelper
    {
        /// <summary>
        /// The result is negative when the first time is earlier, for example 10:00 minus 10:05
        /// gives -5 minutes. Kind is ignored.
        /// </summary>
        internal static global::System.TimeSpan EnableReference(DateTime sessionInitialized, DateTime parentTimer) => sessionInitialized - parentTimer;
    }
    sealed class ReferenceLoader
    {
        internal static RuntimeTypeHandle EnableReference() => typeof(Hephaestus.Data.ReagentStates).TypeHandle;
    }
    sealed class RegistryCollection
    {
        /// <summary>
        /// The colors start as the default Color value, which is not any named color. A negative
        /// count throws.
        /// </summary>
        internal static System.Drawing.Color[] EnableReference(int sessionInitialized) => new System.Drawing.Color[sessionInitialized];
    }
    sealed class RegistryEventArgs
    {
        /// <summary>
        /// Counts the FileInfo entries without touching the files. A null array throws.
        /// </summary>
        internal static UIntPtr EnableReference(global::System.IO.FileInfo[] sessionInitialized) => new UIntPtr((uint)(sessionInitialized.Length));
    }
}
