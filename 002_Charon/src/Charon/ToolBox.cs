/*
 * Gathers sealed internal classes, each holding exactly one static member. Some hold a field named
 * sessionInitialized, a process-wide slot for one value of a given type. The others hold a method
 * named EnableReference that does one operation: concatenating strings, casting an object,
 * returning a typeof, reading an array length, allocating an array, comparing two values,
 * subtracting two DateTimes or clearing a nullable bool. The methods keep no state and never call
 * each other. Nothing in this file assigns the fields, so each holds its type's default until a
 * caller sets it.
 */
using System;
using System.Collections.Generic;
using Braneza.Charon.Pneumatics;

namespace Charon
{
    internal sealed class AssemblyInfo
    {
        /// <summary>
        /// Joins the strings with +, so a null argument adds nothing and the result is never null:
        /// ("a", null, "b", "c") gives "abc".
        /// </summary>
        internal static string EnableReference(string first, string second, string third, string fourth)
        {
            return first + second + third + fourth;
        }
    }

    internal sealed class AssistantSettings
    {
        /// <summary>
        /// Static, so one value is shared by every caller in the process.
        /// </summary>
        internal static FluidicsOutParameter sessionInitialized;
    }

    internal sealed class BitmapStack
    {
        /// <summary>
        /// Returns the runtime Type of Valves without an instance; the other parameterless helpers
        /// below work the same way for their types.
        /// </summary>
        internal static Type EnableReference()
        {
            return typeof(Valves);
        }
    }

    internal sealed class BuilderCollection
    {
        internal static string sessionInitialized;
    }

    internal sealed class BuilderLoader
    {
        internal static Func<HydraXML, bool> sessionInitialized;
    }

    internal sealed class ClientTable
    {
        /// <summary>
        /// Ordinal inequality: true when the strings differ in any character or when just one is
        /// null, false when both are null.
        /// </summary>
        internal static bool EnableReference(string left, string right)
        {
            return left != right;
        }
    }

    internal sealed class ComponentEditor
    {
        /// <summary>
        /// string.Concat treats null elements as empty, but a null array throws
        /// ArgumentNullException; {"x", null, "y"} gives "xy".
        /// </summary>
        internal static string EnableReference(string[] values)
        {
            return string.Concat(values);
        }
    }

    internal sealed class ComponentOptions
    {
        internal static FluidicsAttribute sessionInitialized;
    }

    internal sealed class ComponentSet
    {
        internal static FluidicsAttribute[] EnableReference(object value)
        {
            // A direct cast: null passes through as null, and any object that is not a
            // FluidicsAttribute array throws InvalidCastException.
            return (FluidicsAttribute[])value;
        }
    }

    internal sealed class ConditionInvoker
    {
        internal static PneuException EnableReference(object value)
        {
            // Throws InvalidCastException when value is not a PneuException, unlike ContextTree
            // below, which returns null in that case.
            return (PneuException)value;
        }
    }

    internal sealed class ConfigResolver
    {
        internal static FileToken[] EnableReference(object value)
        {
            return (FileToken[])value;
        }
    }

    internal sealed class ConfigTable
    {
        /// <summary>
        /// Holds only a Thread reference; nothing here starts or joins it.
        /// </summary>
        internal static System.Threading.Thread sessionInitialized;
    }

    internal sealed class ContextTree
    {
        internal static PneuException EnableReference(object value)
        {
            // A soft cast with as: a non-PneuException object yields null instead of throwing, so
            // the result must be checked for null.
            return value as PneuException;
        }
    }

    internal sealed class ControlQueue
    {
        internal static uint EnableReference(object[] array)
        {
            // Returns the element count as uint; a length is never negative, so the conversion
            // cannot wrap, but a null array throws NullReferenceException.
            return (uint)array.Length;
        }
    }

    internal sealed class DatabaseStream
    {
        internal static Action<HydraXMLContext> sessionInitialized;
    }

    internal sealed class DeploymentToken
    {
        internal static Type EnableReference()
        {
            return typeof(LINAttribute);
        }
    }

    internal sealed class DialogDictionary
    {
        internal static Type EnableReference()
        {
            return typeof(FluidicsFunctions);
        }
    }

    internal sealed class DirectoryTable
    {
        /// <summary>
        /// Same as ControlQueue for LINAddresses arrays; three elements give 3u.
        /// </summary>
        internal static uint EnableReference(LINAddresses[] array)
        {
            return (uint)array.Length;
        }
    }

    internal sealed class DiskCollection
    {
        internal static Type EnableReference()
        {
            return typeof(ReagentConsumptionAttribute);
        }
    }

    internal sealed class DiskProvider
    {
        /// <summary>
        /// Same length-to-uint conversion for byte arrays, with the same throw on null.
        /// </summary>
        internal static uint EnableReference(byte[] array)
        {
            return (uint)array.Length;
        }
    }

    internal sealed class DockingPaneInvoker
    {
        internal static PneuException sessionInitialized;
    }

    internal sealed class DriveTable
    {
        internal static Func<ReagentConsumptionAttribute, bool> sessionInitialized;
    }

    internal sealed class EditorTable
    {
        /// <summary>
        /// DateTime inequality compares tick counts only, so two values with equal ticks but
        /// different Kind count as equal and return false.
        /// </summary>
        internal static bool EnableReference(DateTime left, DateTime right)
        {
            return left != right;
        }
    }

    internal sealed class EditorTree
    {
        internal static List<Optos> sessionInitialized;
    }

    internal sealed class EmulatorSite
    {
        internal static HydraXML EnableReference(object value)
        {
            return (HydraXML)value;
        }
    }

    internal sealed class FileQueue
    {
        internal static string EnableReference(object value)
        {
            // Null stays null; a boxed non-string such as an int throws InvalidCastException
            // rather than being converted through ToString.
            return (string)value;
        }
    }

    internal sealed class FormManager
    {
        internal static string[] EnableReference(int length)
        {
            // Returns an array of length nulls; length 0 gives an empty array, and a negative
            // length throws OverflowException.
            return new string[length];
        }
    }

    internal sealed class FunctionSite
    {
        internal static RawDataReadyEventHandler EnableReference(object value)
        {
            return (RawDataReadyEventHandler)value;
        }
    }

    internal sealed class GroupSite
    {
        internal static Func<HydraXMLProgram, bool> sessionInitialized;
    }

    internal sealed class IconConverter
    {
        internal static byte[] EnableReference(object value)
        {
            return (byte[])value;
        }
    }

    internal sealed class IconDesigner
    {
        internal static int[] EnableReference(int length)
        {
            // Elements start at 0; a negative length throws OverflowException, as with the other
            // allocating helpers.
            return new int[length];
        }
    }

    internal sealed class IconSerializer
    {
        internal static theFramework.Results5 sessionInitialized;
    }

    internal sealed class IconTable
    {
        internal static HGBTestEventHandler sessionInitialized;
    }

    internal sealed class ImageDesigner
    {
        internal static TimeSpan EnableReference(DateTime end, DateTime start)
        {
            // Plain tick subtraction that ignores Kind; when end comes before start the TimeSpan
            // is negative, so 10:00 minus 10:05 gives -00:05:00.
            return end - start;
        }
    }

    internal sealed class ImageLayout
    {
        internal static LINAttribute[] EnableReference(object value)
        {
            return (LINAttribute[])value;
        }
    }

    internal sealed class LineDesigner
    {
        internal static ReagentConsumptionAttribute sessionInitialized;
    }

    internal sealed class LineSet
    {
        internal static RawDataReadyEventHandler sessionInitialized;
    }

    internal sealed class MemoryToken
    {
        internal static Type EnableReference()
        {
            return typeof(FileToken);
        }
    }

    internal sealed class MenuItemEditor
    {
        internal static MilestoneEventHandler EnableReference(object value)
        {
            return (MilestoneEventHandler)value;
        }
    }

    internal sealed class MenuItemSite
    {
        internal static HydraXMLProgram sessionInitialized;
    }

    internal sealed class MethodFactory
    {
        internal static char[] EnableReference(int length)
        {
            // Elements start as the '\0' character.
            return new char[length];
        }
    }

    internal sealed class NetworkManager
    {
        internal static HydraXML sessionInitialized;
    }

    internal sealed class NodeDesigner
    {
        internal static object[] EnableReference(int length)
        {
            return new object[length];
        }
    }

    internal sealed class OutlineDesigner
    {
        internal static HeaterEventHandler EnableReference(object value)
        {
            return (HeaterEventHandler)value;
        }
    }

    internal sealed class PackageSet
    {
        internal static OptoEventHandler EnableReference(object value)
        {
            return (OptoEventHandler)value;
        }
    }

    internal sealed class PaneHelper
    {
        internal static HGBTestEventHandler EnableReference(object value)
        {
            return (HGBTestEventHandler)value;
        }
    }

    internal sealed class PartitionEventArgs
    {
        internal static Type EnableReference()
        {
            return typeof(FluidicsAttribute);
        }
    }

    internal sealed class PathCollection
    {
        internal static object sessionInitialized;
    }

    internal sealed class PathSerializer
    {
        /// <summary>
        /// Holds a four-argument callback; invoking it while it is still null throws
        /// NullReferenceException.
        /// </summary>
        internal static Action<FluidicsFunctions, int, int, int> sessionInitialized;
    }

    internal sealed class PathTree
    {
        /// <summary>
        /// Holds a MemoryStream reference; nothing here creates or disposes it.
        /// </summary>
        internal static System.IO.MemoryStream sessionInitialized;
    }

    internal sealed class PcitureLayout
    {
        internal static Type EnableReference()
        {
            return typeof(HydraXML);
        }
    }

    internal sealed class ProcessFactory
    {
        internal static MilestoneEventHandler sessionInitialized;
    }

    internal sealed class ProcessTable
    {
        /// <summary>
        /// Typed to DebubblingDelegate from ModelEnums.cs.
        /// </summary>
        internal static DebubblingDelegate sessionInitialized;
    }

    internal sealed class ProjectList
    {
        internal static byte[] EnableReference(int length)
        {
            return new byte[length];
        }
    }

    internal sealed class Registry
    {
        internal static Valves[] EnableReference(int length)
        {
            // Elements start at the default value of Valves.
            return new Valves[length];
        }
    }

    internal sealed class RegistryContext
    {
        internal static float[] EnableReference(int length)
        {
            return new float[length];
        }
    }

    internal sealed class ReferenceManager
    {
        internal static IEnumerable<byte> sessionInitialized;
    }

    internal sealed class RegistryTable
    {
        internal static HeaterEventHandler sessionInitialized;
    }

    internal sealed class RegistryTree
    {
        internal static byte[] sessionInitialized;
    }

    internal sealed class ResourceScope
    {
        internal static Action<FluidicsFunctions, List<Optos>, List<Optos>> sessionInitialized;
    }

    internal sealed class ResourceSet
    {
        internal static string EnableReference(string first, string second, string third)
        {
            // The three-string form of AssemblyInfo's helper, with the same handling of null.
            return first + second + third;
        }
    }

    internal sealed class SelectionTree
    {
        internal static OptoEventArgs EnableReference(object value)
        {
            return (OptoEventArgs)value;
        }
    }

    internal sealed class StreamProvider
    {
        internal static FluidicsAttribute EnableReference(object value)
        {
            return (FluidicsAttribute)value;
        }
    }

    internal sealed class StreamSerializer
    {
        internal static object[] sessionInitialized;
    }

    internal sealed class TextFileService
    {
        internal static bool EnableReference(string left, string right)
        {
            // Ordinal equality, the inverse of ClientTable: two nulls compare equal, but null and
            // "" do not.
            return left == right;
        }
    }

    internal sealed class ToolboxEventArgs
    {
        internal static Exception sessionInitialized;
    }

    internal sealed class TreeNodeToken
    {
        internal static LINAddresses[] EnableReference(int length)
        {
            return new LINAddresses[length];
        }
    }

    internal sealed class VectorFactory
    {
        internal static short[] sessionInitialized;
    }

    internal sealed class ViewLayout
    {
        internal static void EnableReference(ref bool? value)
        {
            // Assigns through ref, so the caller's variable has no value afterwards whatever it
            // held before; a variable holding true comes back null.
            value = null;
        }
    }

    internal sealed class WindowFactory
    {
        internal static ReagentConsumptionAttribute[] EnableReference(object value)
        {
            // A direct cast that throws InvalidCastException on any other type and passes null
            // through.
            return (ReagentConsumptionAttribute[])value;
        }
    }

    internal sealed class WindowLoader
    {
        internal static OptoEventHandler sessionInitialized;
    }

    internal sealed class XmlFileAttribute
    {
        internal static string EnableReference(string first, string second)
        {
            // Two-string concatenation; null plus null gives "", not null.
            return first + second;
        }
    }

    internal sealed class ActionResolver
    {
        /// <summary>
        /// Holds a TextReader reference; nothing here opens or closes it.
        /// </summary>
        internal static System.IO.TextReader sessionInitialized;
    }

    internal sealed class ActivityInvoker
    {
        internal static ThreadWithData sessionInitialized;
    }

    internal sealed class ActivityProvider
    {
        /// <summary>
        /// Holds a Win32 RegistryKey; nothing here opens or disposes it.
        /// </summary>
        internal static Microsoft.Win32.RegistryKey sessionInitialized;
    }
}
