/*
 * Provides many small sealed holder classes, each with one static method named ClearProject that
 * does a single primitive operation. These operations are returning a type handle, casting or
 * soft-casting an object to a domain type, concatenating or comparing strings, allocating an
 * array, or measuring a reflection array. A second group of classes each exposes one static field
 * named activeVariable, giving assembly-wide storage that any caller can read or overwrite.
 * Nothing shown here sets or reads those fields, so callers control when they are assigned and in
 * what order. ConfigList supplies three ordinal values.
 */
using System;
using System.Runtime.CompilerServices;
using Braneza.Hephaestus.Data;

namespace Hephaestus
{
	/// <summary>
	/// Returns the handle of the closed generic DBEntity&lt;Factor&gt;, which differs from the
	/// handle of Factor itself returned by GroupSite. Each DBEntity&lt;T&gt; instantiation has its
	/// own handle.
	/// </summary>
	internal sealed class DeploymentLoader
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(DBEntity<Factor>).TypeHandle;
	}
	internal sealed class DialogTable
	{
		/// <summary>
		/// string.Concat(object, object, object) converts each argument with ToString and treats
		/// null as empty, so ("a", null, 3) yields "a3".
		/// </summary>
		internal static string ClearProject(object activeVariable, object nextPath, object lastNode) => string.Concat(activeVariable, nextPath, lastNode);
	}
	internal sealed class DockingPaneInfo
	{
		/// <summary>
		/// The as operator yields null instead of throwing when the argument is null or not a
		/// Limit. FunctionList performs the throwing variant.
		/// </summary>
		internal static Limit ClearProject(object activeVariable) => activeVariable as Limit;
	}
	internal sealed class DriveToken
	{
		/// <summary>
		/// The direct cast throws InvalidCastException for any object that is not a Setting, while
		/// a null argument passes through as null. TemplateLoader is the non-throwing counterpart.
		/// </summary>
		internal static Setting ClearProject(object activeVariable) => (Setting)activeVariable;
	}
	internal sealed class EditorContext
	{
		internal static System.Linq.Expressions.MemberExpression ClearProject(object activeVariable) => activeVariable as System.Linq.Expressions.MemberExpression;
	}
	internal sealed class EmulatorTree
	{
		/// <summary>
		/// A length of zero yields an empty array, and a negative length throws OverflowException.
		/// </summary>
		internal static byte[] ClearProject(int activeVariable) => new byte[activeVariable];
	}
	internal sealed class FunctionHelper
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(bool).TypeHandle;
	}
	internal sealed class FunctionList
	{
		/// <summary>
		/// Throws InvalidCastException on a wrong type, unlike the as-based DockingPaneInfo.
		/// </summary>
		internal static Limit ClearProject(object activeVariable) => (Limit)activeVariable;
	}
	internal sealed class GroupAttribute
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(DBEntity<Calibration>).TypeHandle;
	}
	internal sealed class GroupCollection
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(ParameterNameAttribute).TypeHandle;
	}
	internal sealed class GroupLoader
	{
		internal static Log ClearProject(object activeVariable) => (Log)activeVariable;
	}
	internal sealed class GroupSite
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(Factor).TypeHandle;
	}
	internal sealed class IconInvoker
	{
		internal static QC ClearProject(object activeVariable) => activeVariable as QC;
	}
	internal sealed class ImageToken
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(Calibration).TypeHandle;
	}
	internal sealed class MemorySerializer
	{
		/// <summary>
		/// Throws InvalidCastException if the object is some other MemberInfo, such as a
		/// PropertyInfo.
		/// </summary>
		internal static System.Reflection.MethodInfo ClearProject(object activeVariable) => (System.Reflection.MethodInfo)activeVariable;
	}
	internal sealed class MenuCollection
	{
		/// <summary>
		/// Allocates a fresh array whose slots start null, with the same zero and negative length
		/// behaviour as EmulatorTree.
		/// </summary>
		internal static System.Linq.Expressions.ParameterExpression[] ClearProject(int activeVariable) => new System.Linq.Expressions.ParameterExpression[activeVariable];
	}
	internal sealed class MenuResolver
	{
		internal static Outcome ClearProject(object activeVariable) => activeVariable as Outcome;
	}
	internal sealed class NetworkInvoker
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(DateTime).TypeHandle;
	}
	internal sealed class NetworkTree
	{
		/// <summary>
		/// The + operator on strings treats null operands as empty, so (null, "x") gives "x" and
		/// (null, null) gives "".
		/// </summary>
		internal static string ClearProject(string activeVariable, string nextPath) => activeVariable + nextPath;
	}
	internal sealed class NodeInfo
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(string).TypeHandle;
	}
	internal sealed class OptionsSet
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(DBEntity<Outcome>).TypeHandle;
	}
	internal sealed class PackageTree
	{
		internal static Reagent ClearProject(object activeVariable) => (Reagent)activeVariable;
	}
	internal sealed class PageResolver
	{
		internal static Factor ClearProject(object activeVariable) => activeVariable as Factor;
	}
	internal sealed class PaneSettings
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(FlagsWBC).TypeHandle;
	}
	internal sealed class PartitionToken
	{
		/// <summary>
		/// String == compares contents ordinally, so two nulls are equal and null compared with ""
		/// is false.
		/// </summary>
		internal static bool ClearProject(string activeVariable, string nextPath) => activeVariable == nextPath;
	}
	internal sealed class PathEditor
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(DBEntity<Reagent>).TypeHandle;
	}
	internal sealed class PcitureContext
	{
		/// <summary>
		/// Length is never negative, so the conversion to nuint cannot wrap. A null array throws
		/// NullReferenceException.
		/// </summary>
		internal static nuint ClearProject(System.Reflection.PropertyInfo[] activeVariable) => (nuint)activeVariable.Length;
	}
	internal sealed class PluginStack
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(DBEntity<Log>).TypeHandle;
	}
	internal sealed class ReferenceList
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(int).TypeHandle;
	}
	internal sealed class ReferenceScope
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(DBEntity<QC>).TypeHandle;
	}
	internal sealed class ResourceStream
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(Limit).TypeHandle;
	}
	internal sealed class SolutionConverter
	{
		internal static Calibration ClearProject(object activeVariable) => activeVariable as Calibration;
	}
	internal sealed class StoreLoader
	{
		internal static ParameterNameAttribute ClearProject(object activeVariable) => (ParameterNameAttribute)activeVariable;
	}
	internal sealed class StreamEditor
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(DeviceLayout).TypeHandle;
	}
	internal sealed class SymbolCollection
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(double).TypeHandle;
	}
	internal sealed class SymbolType
	{
		internal static Reagent ClearProject(object activeVariable) => activeVariable as Reagent;
	}
	internal sealed class TemplateLoader
	{
		internal static Setting ClearProject(object activeVariable) => activeVariable as Setting;
	}
	internal sealed class TemplateSet
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(Setting).TypeHandle;
	}
	internal sealed class TextFileFactory
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(SettingAttribute).TypeHandle;
	}
	internal sealed class ToolboxLayout
	{
		/// <summary>
		/// Concatenates four strings left to right, with null parts contributing nothing.
		/// </summary>
		internal static string ClearProject(string activeVariable, string nextPath, string lastNode, string activeTimer) => activeVariable + nextPath + lastNode + activeTimer;
	}
	internal sealed class TreeNodeEventArgs
	{
		internal static string ClearProject(string activeVariable, string nextPath, string lastNode) => activeVariable + nextPath + lastNode;
	}
	internal sealed class TreeNodeResolver
	{
		internal static QC ClearProject(object activeVariable) => (QC)activeVariable;
	}
	internal sealed class TreeNodeScope
	{
		internal static string ClearProject(object activeVariable, object nextPath) => string.Concat(activeVariable, nextPath);
	}
	/// <summary>
	/// A null element is treated as empty, but a null array throws ArgumentNullException.
	/// </summary>
	internal sealed class TreeNodeStream
	{
		internal static string ClearProject(string[] activeVariable) => string.Concat(activeVariable);
	}
	internal sealed class VectorLoader
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(object).TypeHandle;
	}
	internal sealed class VectorService
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(QC).TypeHandle;
	}
	internal sealed class XmlFileToken
	{
		internal static RuntimeTypeHandle ClearProject() => typeof(Reagent).TypeHandle;
	}
	internal sealed class ActionQueue
	{
		/// <summary>
		/// Like every static field below, this starts as null and is shared by all threads with no
		/// locking, so concurrent users overwrite each other's values.
		/// </summary>
		internal static System.Collections.Generic.IEnumerator<System.Reflection.MethodInfo> activeVariable;
	}
	internal sealed class ActivatorTree
	{
		internal static System.Collections.Generic.List<Log> activeVariable;
	}
	internal sealed class ActivityLoader
	{
		internal static System.Linq.Expressions.UnaryExpression activeVariable;
	}
	internal sealed class AddinLayout
	{
		internal static QCs activeVariable;
	}
	internal sealed class ComponentAttribute
	{
		internal static System.Reflection.PropertyInfo activeVariable;
	}
	internal sealed class ConditionFactory
	{
		internal static System.Reflection.MethodInfo activeVariable;
	}
	internal enum ConfigList
	{
		/// <summary>
		/// The explicit values fix the ordinals at 0, 1 and 2. Casting any other int to ConfigList
		/// still succeeds without validation.
		/// </summary>
		activeVariable = 0,
		nextPath = 1,
		lastNode = 2,
	}
	internal sealed class DatabaseScope
	{
		internal static System.IO.MemoryStream activeVariable;
	}
	internal sealed class DockingPaneLayout
	{
		internal static Limit activeVariable;
	}
	internal sealed class EmulatorAttribute
	{
		internal static System.Collections.Generic.List<QC> activeVariable;
	}
	internal sealed class FormProvider
	{
		internal static Reagent activeVariable;
	}
	internal sealed class GroupScope
	{
		internal static System.Linq.Expressions.ParameterExpression[] activeVariable;
	}
	internal sealed class ImageProvider
	{
		/// <summary>
		/// None of the command, transaction, reader or stream fields is disposed anywhere shown
		/// here, so whoever assigns one manages its lifetime.
		/// </summary>
		internal static System.Data.SqlServerCe.SqlCeCommand activeVariable;
	}
	internal sealed class LineList
	{
		internal static System.Data.SqlServerCe.SqlCeTransaction activeVariable;
	}
	internal sealed class LineResolver
	{
		internal static System.Collections.Generic.List<IDBTable> activeVariable;
	}
	internal sealed class MenuItemSerializer
	{
		internal static System.IO.StringWriter activeVariable;
	}
	internal sealed class MethodLoader
	{
		/// <summary>
		/// Holding the array shares the same instance, so later writes to its elements are visible
		/// to every reader of this field.
		/// </summary>
		internal static object[] activeVariable;
	}
	internal sealed class MethodSite
	{
		internal static Setting activeVariable;
	}
	internal sealed class NodeStream
	{
		internal static Reagents activeVariable;
	}
	internal sealed class OutlineSite
	{
		internal static Factor activeVariable;
	}
	internal sealed class PackageContext
	{
		internal static System.Collections.Generic.List<Calibration> activeVariable;
	}
	internal sealed class PackageLayout
	{
		internal static Calibration activeVariable;
	}
	internal sealed class PageSerializer
	{
		internal static System.IO.TextReader activeVariable;
	}
	internal sealed class PageType
	{
		internal static Log activeVariable;
	}
	internal sealed class PaneStream
	{
		internal static System.Collections.Generic.List<Reagent> activeVariable;
	}
	internal sealed class PcitureHelper
	{
		internal static QC activeVariable;
	}
	internal sealed class ProcessInfo
	{
		internal static System.Collections.Generic.List<Limit> activeVariable;
	}
	internal sealed class ProcessType
	{
		/// <summary>
		/// This holds a System.Type object, as opposed to the RuntimeTypeHandle values returned by
		/// the methods above.
		/// </summary>
		internal static Type activeVariable;
	}
	internal sealed class ReferenceEventArgs
	{
		internal static Limits activeVariable;
	}
	internal sealed class RegistrySite
	{
		internal static System.Collections.Generic.List<Setting> activeVariable;
	}
	internal sealed class ServerAttribute
	{
		/// <summary>
		/// Typed as object, so readers must cast, for example through DriveToken or TemplateLoader,
		/// before using it as a domain type.
		/// </summary>
		internal static object activeVariable;
	}
	internal sealed class StubTable
	{
		internal static Outcome activeVariable;
	}
	internal sealed class SymbolEventArgs
	{
		internal static System.Xml.Schema.XmlSchema activeVariable;
	}
	internal sealed class SymbolScope
	{
		/// <summary>
		/// An enumerator over the nested ScatterPoint3 type. Once it has been moved past its end,
		/// it cannot be reused without obtaining a new one.
		/// </summary>
		internal static System.Collections.Generic.IEnumerator<Braneza.Hephaestus.Misc.ScatterSlice.ScatterPoint3> activeVariable;
	}
	internal sealed class SymbolTree
	{
		/// <summary>
		/// The delegate stays null until assigned, and invoking it while null throws
		/// NullReferenceException.
		/// </summary>
		internal static Action<Log> activeVariable;
	}
	internal sealed class TextFileInvoker
	{
		internal static Outcomes activeVariable;
	}
	internal sealed class ToolboxInfo
	{
		internal static Settings activeVariable;
	}
	internal sealed class VectorCollection
	{
		/// <summary>
		/// Null until assigned, which the concatenation helpers above treat as an empty string.
		/// </summary>
		internal static string activeVariable;
	}
	internal sealed class ViewToken
	{
		internal static Calibrations activeVariable;
	}
	internal sealed class WindowDesigner
	{
		/// <summary>
		/// A SqlCeDataReader stored here stays tied to its connection, so it is only usable while
		/// that connection remains open.
		/// </summary>
		internal static System.Data.SqlServerCe.SqlCeDataReader activeVariable;
	}
	internal sealed class WindowToken
	{
		internal static System.IO.FileStream activeVariable;
	}
}
