/*
 * Declares many small internal sealed classes, each with exactly one static member: either a field
 * named sessionInitialized that starts as null, or an EnableReference method doing one step. That
 * step is a cast or as-conversion, a string join, a date comparison or subtraction, an array
 * allocation, an array length as UIntPtr, or the RuntimeTypeHandle of a fixed type. The classes
 * share no state with each other and need no call order. Each static field is shared by the whole
 * process and stays null until other code assigns it. ReferenceOptions is the only enum here.
 */
using Braneza.Hephaestus.Data;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Resources;
namespace Hephaestus
{
	internal sealed class ActionAttribute
	{
		/// <summary>
		/// Joins the four strings in argument order; C# string concatenation treats a null operand
		/// as empty, so ("a", null, "b", "c") gives "abc".
		/// </summary>
		internal static string EnableReference(string sessionInitialized, string parentTimer, string logLength, string keywordsDisposed)
		{
			return sessionInitialized + parentTimer + logLength + keywordsDisposed;
		}
	}
	internal sealed class ActionSerializer
	{
		/// <summary>
		/// Shared reader slot; code reading through it while it is still null gets a
		/// NullReferenceException.
		/// </summary>
		internal static System.Data.SqlServerCe.SqlCeDataReader sessionInitialized = null;
	}
	internal sealed class ActivatorTable
	{
		/// <summary>
		/// Three-string form of the same join; ("x", "y", null) gives "xy".
		/// </summary>
		internal static string EnableReference(string sessionInitialized, string parentTimer, string logLength)
		{
			return sessionInitialized + parentTimer + logLength;
		}
	}
	internal sealed class ActivityScope
	{
		internal static IEnumerator<Braneza.Hephaestus.Misc.ScatterSlice.ScatterPoint3> sessionInitialized = null;
	}
	internal sealed class ActivityToken
	{
		/// <summary>
		/// A direct cast lets null through as null, but any object that is not a MethodInfo throws
		/// InvalidCastException.
		/// </summary>
		internal static MethodInfo EnableReference(object sessionInitialized)
		{
			return (MethodInfo)sessionInitialized;
		}
	}
	internal sealed class AddinInvoker
	{
		internal static Braneza.Hephaestus.Data.Limit sessionInitialized = null;
	}
	internal sealed class AddinType
	{
		internal static System.IO.MemoryStream sessionInitialized = null;
	}
	internal sealed class AspectDictionary
	{
		internal static List<QC> sessionInitialized = null;
	}
	internal sealed class AssemblyDictionary
	{
		/// <summary>
		/// The as-conversion gives null for an object of another type instead of throwing, so
		/// callers must check the result before use.
		/// </summary>
		internal static Setting EnableReference(object sessionInitialized)
		{
			return sessionInitialized as Setting;
		}
	}
	internal sealed class AssemblyProvider
	{
		internal static Limits sessionInitialized = null;
	}
	internal sealed class AssemblyResolver
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			// Each closed generic type has its own handle, so this differs from the handles for
			// DBEntity<Setting> or DBEntity<Log> returned by the classes below.
			return typeof(DBEntity<Calibration>).TypeHandle;
		}
	}
	internal sealed class AssemblyTable
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(FlagsRBC).TypeHandle;
		}
	}
	internal sealed class AssistantAttribute
	{
		internal static string EnableReference(object sessionInitialized)
		{
			return sessionInitialized as string;
		}
	}
	internal sealed class AssistantHelper
	{
		internal static Outcome EnableReference(object sessionInitialized)
		{
			// Direct cast: a non-Outcome argument throws InvalidCastException, whereas
			// PathProvider returns null for the same input.
			return (Outcome)sessionInitialized;
		}
	}
	internal sealed class AssistantInvoker
	{
		internal static TimeSpan EnableReference(DateTime sessionInitialized, DateTime parentTimer)
		{
			// Subtracts the second time from the first: 10:05 minus 10:00 gives plus five minutes,
			// and swapping the arguments gives minus five. Only ticks are compared, not
			// DateTime.Kind.
			return sessionInitialized - parentTimer;
		}
	}
	internal sealed class AssistantResolver
	{
		internal static System.Linq.Expressions.MemberExpression sessionInitialized = null;
	}
	internal sealed class AssistantService
	{
		internal static UIntPtr EnableReference(byte[] sessionInitialized)
		{
			// Reads Length, so a null array throws NullReferenceException; a 300-byte array gives
			// a UIntPtr of 300. Length is never negative, so the uint cast keeps the value
			// unchanged.
			return (UIntPtr)(uint)sessionInitialized.Length;
		}
	}
	internal sealed class AssistantType
	{
		internal static LimitTypes[] EnableReference(int sessionInitialized)
		{
			// Every element starts as the zero value of LimitTypes; a negative count throws
			// OverflowException.
			return new LimitTypes[sessionInitialized];
		}
	}
	internal sealed class BitmapLoader
	{
		internal static System.Reflection.MethodInfo sessionInitialized = null;
	}
	internal sealed class BookmarkDictionary
	{
		internal static System.Linq.Expressions.MemberExpression EnableReference(object sessionInitialized)
		{
			return sessionInitialized as System.Linq.Expressions.MemberExpression;
		}
	}
	internal sealed class BookmarkService
	{
		internal static bool EnableReference(string sessionInitialized, string parentTimer)
		{
			// String == compares contents ordinally, so two separately built equal strings compare
			// true and two nulls compare true, while null against an empty string gives false.
			return sessionInitialized == parentTimer;
		}
	}
	internal sealed class BuilderConverter
	{
		internal static Calibration sessionInitialized = null;
	}
	internal sealed class ClientDictionary
	{
		internal static object[] sessionInitialized = null;
	}
	internal sealed class ClientEditor
	{
		/// <summary>
		/// Expression slot, separate from the MemberExpression slot in AssistantResolver.
		/// </summary>
		internal static System.Linq.Expressions.UnaryExpression sessionInitialized = null;
	}
	internal sealed class ComponentProvider
	{
		internal static Logs sessionInitialized = null;
	}
	internal sealed class ConditionConverter
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(DBEntity<Setting>).TypeHandle;
		}
	}
	internal sealed class ConditionResolver
	{
		internal static byte[] sessionInitialized = null;
	}
	internal sealed class ConditionSettings
	{
		internal static byte[] EnableReference(object sessionInitialized)
		{
			// Direct cast: null passes through, and any non-byte-array object throws
			// InvalidCastException; Template below returns null instead.
			return (byte[])sessionInitialized;
		}
	}
	internal sealed class ConditionToken
	{
		internal static string[] EnableReference(int sessionInitialized)
		{
			// The new array holds nulls, not empty strings, until filled.
			return new string[sessionInitialized];
		}
	}
	internal sealed class ConfigInvoker
	{
		internal static void EnableReference(ref DateTime sessionInitialized)
		{
			// Overwrites the caller's variable through ref with default(DateTime), which equals
			// DateTime.MinValue.
			sessionInitialized = default(DateTime);
		}
	}
	internal sealed class ConnectionLoader
	{
		internal static Factor EnableReference(object sessionInitialized)
		{
			// Direct cast to Factor throws on a mismatched type, while PcitureInvoker uses as and
			// returns null.
			return (Factor)sessionInitialized;
		}
	}
	internal sealed class ContextAttribute
	{
		internal static System.Data.SqlServerCe.SqlCeCommand sessionInitialized = null;
	}
	internal sealed class ContextList
	{
		internal static Limit EnableReference(object sessionInitialized)
		{
			// Returns null for a non-Limit object; IconFactory casts and throws in that case.
			return sessionInitialized as Limit;
		}
	}
	internal sealed class ContextQueue
	{
		internal static SettingAttribute[] EnableReference(object sessionInitialized)
		{
			// Array cast: a null argument yields null, and an object that is not a
			// SettingAttribute array throws InvalidCastException.
			return (SettingAttribute[])sessionInitialized;
		}
	}
	internal sealed class ControlResolver
	{
		internal static QC EnableReference(object sessionInitialized)
		{
			return (QC)sessionInitialized;
		}
	}
	internal sealed class DatabaseDictionary
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(DBEntity<Factor>).TypeHandle;
		}
	}
	internal sealed class DatabaseProvider
	{
		internal static bool EnableReference(DateTime sessionInitialized, DateTime parentTimer)
		{
			// Strict comparison: equal times give false. MenuConverter uses <= on the same pair,
			// so for any two values exactly one of the two methods returns true.
			return sessionInitialized > parentTimer;
		}
	}
	internal sealed class DatabaseSet
	{
		/// <summary>
		/// Untyped slot; values read from it need a cast before typed use.
		/// </summary>
		internal static object sessionInitialized = null;
	}
	internal sealed class DatabaseSettings
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(FlagsWBC).TypeHandle;
		}
	}
	internal sealed class DatabaseSite
	{
		internal static System.Collections.Generic.List<Braneza.Hephaestus.Data.Limit> sessionInitialized = null;
	}
	internal sealed class DeploymentInfo
	{
		internal static System.Collections.Generic.List<Braneza.Hephaestus.Data.Outcome> sessionInitialized = null;
	}
	internal sealed class DeviceList
	{
		internal static string EnableReference(string sessionInitialized, string parentTimer)
		{
			// Two-string join; a null on either side is treated as empty.
			return sessionInitialized + parentTimer;
		}
	}
	internal sealed class DeviceSerializer
	{
		internal static System.Reflection.PropertyInfo sessionInitialized = null;
	}
	internal sealed class DeviceStack
	{
		internal static System.Data.SqlServerCe.SqlCeTransaction sessionInitialized = null;
	}
	internal sealed class DialogAttribute
	{
		internal static Braneza.Hephaestus.Data.Log sessionInitialized = null;
	}
	internal sealed class DirectoryContext
	{
		internal static System.Collections.Generic.List<Braneza.Hephaestus.Data.Setting> sessionInitialized = null;
	}
	internal sealed class DirectoryToken
	{
		/// <summary>
		/// Returns null for a non-Calibration object, whereas Symbol throws InvalidCastException.
		/// </summary>
		internal static Calibration EnableReference(object sessionInitialized)
		{
			return sessionInitialized as Calibration;
		}
	}
	internal sealed class DiskToken
	{
		internal static Reagents sessionInitialized = null;
	}
	internal sealed class DockingPaneAttribute
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			// Handle of the attribute type; attribute lookups that compare handles match only this
			// exact type, not subclasses.
			return typeof(ParameterNameAttribute).TypeHandle;
		}
	}
	internal sealed class DomainAttribute
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(SettingAttribute).TypeHandle;
		}
	}
	internal sealed class DomainQueue
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(Braneza.Thalia.Globalization.Strings).TypeHandle;
		}
	}
	internal sealed class DriveFactory
	{
		internal static System.Collections.Generic.List<Braneza.Hephaestus.Data.Calibration> sessionInitialized = null;
	}
	internal sealed class DriveSite
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(FlagsPLT).TypeHandle;
		}
	}
	internal sealed class EditorList
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(System.Xml.Serialization.XmlElementAttribute).TypeHandle;
		}
	}
	internal sealed class EditorSerializer
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(Calibration).TypeHandle;
		}
	}
	internal sealed class EditorToken
	{
		internal static Outcome sessionInitialized = null;
	}
	internal sealed class EmulatorProvider
	{
		internal static System.IO.FileStream sessionInitialized = null;
	}
	internal sealed class EmulatorScope
	{
		internal static Factors sessionInitialized = null;
	}
	internal sealed class EmulatorSerializer
	{
		internal static Calibrations sessionInitialized = null;
	}
	internal sealed class IconFactory
	{
		internal static Limit EnableReference(object sessionInitialized)
		{
			return (Limit)sessionInitialized;
		}
	}
	internal sealed class IconScope
	{
		internal static System.Xml.Schema.XmlSchema sessionInitialized = null;
	}
	internal sealed class IconSettings
	{
		internal static byte[] EnableReference(int sessionInitialized)
		{
			// The new buffer is zero-filled; a size of zero gives an empty array, and a negative
			// size throws OverflowException.
			return new byte[sessionInitialized];
		}
	}
	internal sealed class IconStream
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(PaneLayout).TypeHandle;
		}
	}
	internal sealed class ImageList
	{
		internal static Reagent sessionInitialized = null;
	}
	/// <summary>
	/// No explicit values, so the members are 0, 1 and 2 in declaration order, and reordering them
	/// changes their numbers.
	/// </summary>
	internal enum ReferenceOptions
	{
		version, 
		rmode, 
		mode
	}
	internal sealed class LineConverter
	{
		/// <summary>
		/// Delegate slot; invoking it while null throws NullReferenceException.
		/// </summary>
		internal static System.Func<Braneza.Hephaestus.Data.Log, bool> sessionInitialized = null;
	}
	internal sealed class LineManager
	{
		internal static System.Collections.Generic.List<Braneza.Hephaestus.Data.IDBTable> sessionInitialized = null;
	}
	internal sealed class MemoryConverter
	{
		internal static IEnumerator<System.Reflection.MethodInfo> sessionInitialized = null;
	}
	internal sealed class MenuConverter
	{
		internal static bool EnableReference(DateTime sessionInitialized, DateTime parentTimer)
		{
			// True when the first time is earlier than or equal to the second, which is the exact
			// complement of DatabaseProvider.
			return sessionInitialized <= parentTimer;
		}
	}
	internal sealed class MenuItemService
	{
		internal static UIntPtr EnableReference(Limit[] sessionInitialized)
		{
			// Same length-to-UIntPtr conversion as AssistantService, for Limit arrays; a null
			// array throws.
			return (UIntPtr)(uint)sessionInitialized.Length;
		}
	}
	internal sealed class MethodEditor
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(Setting).TypeHandle;
		}
	}
	internal sealed class MethodService
	{
		internal static UIntPtr EnableReference(PropertyInfo[] sessionInitialized)
		{
			// Same conversion for PropertyInfo arrays, so an empty array gives zero.
			return (UIntPtr)(uint)sessionInitialized.Length;
		}
	}
	internal sealed class MethodType
	{
		internal static Reagent EnableReference(object sessionInitialized)
		{
			return sessionInitialized as Reagent;
		}
	}
	internal sealed class NetworkCollection
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			// RuntimeTypeHandle is a struct, so each call returns a fresh copy describing the same
			// built-in type.
			return typeof(string).TypeHandle;
		}
	}
	internal sealed class NetworkEditor
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(int).TypeHandle;
		}
	}
	internal sealed class NetworkEventArgs
	{
		internal static Setting EnableReference(object sessionInitialized)
		{
			// Direct cast to Setting; AssemblyDictionary is the null-returning form of the same
			// conversion.
			return (Setting)sessionInitialized;
		}
	}
	internal sealed class NetworkTable
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(Outcome).TypeHandle;
		}
	}
	internal sealed class NodeDictionary
	{
		internal static System.IO.TextReader sessionInitialized = null;
	}
	internal sealed class NodeHelper
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(DateTime).TypeHandle;
		}
	}
	internal sealed class NodeManager
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(byte[]).TypeHandle;
		}
	}
	internal sealed class OptionsConverter
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(DeviceLayout).TypeHandle;
		}
	}
	internal sealed class OutlineFactory
	{
		internal static System.Type sessionInitialized = null;
	}
	internal sealed class OutlineLayout
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(Factor).TypeHandle;
		}
	}
	internal sealed class OutlineToken
	{
		internal static System.Collections.Generic.List<Braneza.Hephaestus.Data.Reagent> sessionInitialized = null;
	}
	internal sealed class PackageConverter
	{
		internal static object[] EnableReference(int sessionInitialized)
		{
			// Every slot starts as null; a count of zero gives an empty array.
			return new object[sessionInitialized];
		}
	}
	internal sealed class PackageProvider
	{
		internal static System.Xml.XmlWriter sessionInitialized = null;
	}
	internal sealed class PackageScope
	{
		internal static string EnableReference(object sessionInitialized, object parentTimer, object logLength)
		{
			// String.Concat on objects calls ToString on each non-null argument and treats null as
			// empty, so (1, null, "a") gives "1a".
			return String.Concat(sessionInitialized, parentTimer, logLength);
		}
	}
	internal sealed class PageLoader
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(QC).TypeHandle;
		}
	}
	internal sealed class PageSettings
	{
		internal static Factor sessionInitialized = null;
	}
	internal sealed class PaneScope
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(FlagsTechnical).TypeHandle;
		}
	}
	internal sealed class PaneTree
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(System.Xml.Serialization.XmlAttributeAttribute).TypeHandle;
		}
	}
	internal sealed class PartitionScope
	{
		internal static System.IO.StringWriter sessionInitialized = null;
	}
	internal sealed class PartitionSerializer
	{
		internal static System.Collections.Generic.List<Braneza.Hephaestus.Data.Log> sessionInitialized = null;
	}
	internal sealed class PathProvider
	{
		internal static Outcome EnableReference(object sessionInitialized)
		{
			// Null-returning counterpart of AssistantHelper's cast.
			return sessionInitialized as Outcome;
		}
	}
	internal sealed class PathToken
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(Limit).TypeHandle;
		}
	}
	internal sealed class PcitureInvoker
	{
		internal static Factor EnableReference(object sessionInitialized)
		{
			// Null-returning counterpart of ConnectionLoader's cast.
			return sessionInitialized as Factor;
		}
	}
	internal sealed class Plugin
	{
		internal static string sessionInitialized = null;
	}
	internal sealed class PluginResolver
	{
		internal static ParameterExpression[] EnableReference(int sessionInitialized)
		{
			// The new array holds null slots, so every entry must be assigned before the array is
			// used.
			return new ParameterExpression[sessionInitialized];
		}
	}
	internal sealed class ProcessLayout
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(DatabaseFieldAttribute).TypeHandle;
		}
	}
	internal sealed class ProjectContext
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(DBEntity<Log>).TypeHandle;
		}
	}
	internal sealed class ProjectEventArgs
	{
		/// <summary>
		/// Action slot; invoking it while null throws NullReferenceException.
		/// </summary>
		internal static Action<Log> sessionInitialized = null;
	}
	internal sealed class ProjectInfo
	{
		internal static Log EnableReference(object sessionInitialized)
		{
			// Null-returning counterpart of StubQueue's cast.
			return sessionInitialized as Log;
		}
	}
	internal sealed class ProjectStack
	{
		internal static QC sessionInitialized = null;
	}
	internal sealed class ProjectToken
	{
		internal static QRCode.KnownReagent[] EnableReference(int sessionInitialized)
		{
			// Elements start at the default value of QRCode.KnownReagent.
			return new QRCode.KnownReagent[sessionInitialized];
		}
	}
	internal sealed class QueueEditor
	{
		internal static IEnumerator<IGrouping<int, MethodInfo>> sessionInitialized = null;
	}
	internal sealed class RegistrySet
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(double).TypeHandle;
		}
	}
	internal sealed class RegistrySettings
	{
		internal static ParameterNameAttribute EnableReference(object sessionInitialized)
		{
			// Direct cast: an attribute of any other type throws InvalidCastException.
			return (ParameterNameAttribute)sessionInitialized;
		}
	}
	internal sealed class RegistryType
	{
		internal static UIntPtr EnableReference(object[] sessionInitialized)
		{
			// Length of an object array as UIntPtr; a null array throws NullReferenceException.
			return (UIntPtr)(uint)sessionInitialized.Length;
		}
	}
	internal sealed class ResourceDictionary
	{
		/// <summary>
		/// Separate static slot of type Settings, not tied to Settings.Instance; assigning one does
		/// not change the other.
		/// </summary>
		internal static Settings sessionInitialized = null;
	}
	internal sealed class ResourceLayout
	{
		internal static System.Predicate<Braneza.Hephaestus.Data.Outcome> sessionInitialized = null;
	}
	internal sealed class ServerHelper
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(bool).TypeHandle;
		}
	}
	internal sealed class ServerQueue
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(DatabaseUpdateAttribute).TypeHandle;
		}
	}
	internal sealed class ServerStack
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(DBEntity<Limit>).TypeHandle;
		}
	}
	internal sealed class SolutionFactory
	{
		internal static string EnableReference(string[] sessionInitialized)
		{
			// Joins every element with no separator and treats null elements as empty; a null
			// array throws ArgumentNullException.
			return String.Concat(sessionInitialized);
		}
	}
	internal sealed class SolutionHelper
	{
		internal static DatabaseUpdateAttribute EnableReference(object sessionInitialized)
		{
			// Direct cast to DatabaseUpdateAttribute; a mismatched attribute object throws.
			return (DatabaseUpdateAttribute)sessionInitialized;
		}
	}
	internal sealed class SolutionSite
	{
		internal static Reagent EnableReference(object sessionInitialized)
		{
			// Direct cast to Reagent, whereas MethodType uses as and returns null.
			return (Reagent)sessionInitialized;
		}
	}
	internal sealed class StoreDesigner
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(Log).TypeHandle;
		}
	}
	internal sealed class StoreHelper
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(Reagent).TypeHandle;
		}
	}
	internal sealed class StubInvoker
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(DBEntity<Outcome>).TypeHandle;
		}
	}
	internal sealed class StubQueue
	{
		internal static Log EnableReference(object sessionInitialized)
		{
			return (Log)sessionInitialized;
		}
	}
	internal sealed class StubService
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(DBEntity<Reagent>).TypeHandle;
		}
	}
	internal sealed class Symbol
	{
		internal static Calibration EnableReference(object sessionInitialized)
		{
			// Direct cast to Calibration; DirectoryToken returns null for the same mismatch.
			return (Calibration)sessionInitialized;
		}
	}
	internal sealed class Template
	{
		internal static byte[] EnableReference(object sessionInitialized)
		{
			// Returns null for any object that is not a byte array; ConditionSettings throws
			// instead.
			return sessionInitialized as byte[];
		}
	}
	internal sealed class TemplateDictionary
	{
		internal static QC EnableReference(object sessionInitialized)
		{
			// Null-returning counterpart of ControlResolver's cast.
			return sessionInitialized as QC;
		}
	}
	internal sealed class TemplateFactory
	{
		internal static Setting sessionInitialized = null;
	}
	internal sealed class TemplateProvider
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(DBEntity<QC>).TypeHandle;
		}
	}
	internal sealed class TemplateSite
	{
		internal static DatabaseFieldAttribute EnableReference(object sessionInitialized)
		{
			// Direct cast: a mismatched attribute object throws InvalidCastException.
			return (DatabaseFieldAttribute)sessionInitialized;
		}
	}
	internal sealed class ToolbarAttribute
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			// Handle of the root object type, distinct from the handle of any derived type.
			return typeof(object).TypeHandle;
		}
	}
	internal sealed class ToolbarConverter
	{
		internal static QCs sessionInitialized = null;
	}
	internal sealed class ToolboxAttribute
	{
		internal static System.Collections.Generic.List<Braneza.Hephaestus.Data.Factor> sessionInitialized = null;
	}
	internal sealed class WindowConverter
	{
		internal static Outcomes sessionInitialized = null;
	}
	internal sealed class WindowScope
	{
		/// <summary>
		/// Progress callback slot of the same delegate type DBUtilities.DBInit receives; invoking
		/// it while null throws.
		/// </summary>
		internal static Braneza.Hephaestus.Data.ProgressDelegate sessionInitialized = null;
	}
	internal sealed class XmlFileOptions
	{
		internal static ParameterExpression[] sessionInitialized = null;
	}
	internal sealed class XmlFileScope
	{
		internal static RuntimeTypeHandle EnableReference()
		{
			return typeof(SettingNames).TypeHandle;
		}
	}
	internal sealed class XmlFileService
	{
		/// <summary>
		/// Enumerator slot over Reagent groups keyed by string; it stays null until assigned.
		/// </summary>
		internal static System.Collections.Generic.IEnumerator<System.Linq.IGrouping<string, Braneza.Hephaestus.Data.Reagent>> sessionInitialized = null;
	}
	internal sealed class XmlFileStream
	{
		internal static UnaryExpression EnableReference(object sessionInitialized)
		{
			// Returns null for any other expression kind, such as a MemberExpression, so callers
			// must check before reading its operand.
			return sessionInitialized as System.Linq.Expressions.UnaryExpression;
		}
	}
}
