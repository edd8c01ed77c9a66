using System;
using System.ComponentModel;
using System.Drawing;

namespace Athene {
    /// <summary>
    /// Each class in this file wraps a single expression, such as an array allocation, cast,
    /// concatenation, comparison or type handle, in a static EnableReference method.
    /// </summary>
    internal sealed class AddinContext
    {
        internal static Func<double, double, double>[] EnableReference(int count)
            => new Func<double, double, double>[count];
    }
    
    internal sealed class AssemblyTree
    {
        internal static string EnableReference(object a, object b)
            => string.Concat(a, b);
    }
    
    internal sealed class CommandHelper
    {
        internal static RuntimeTypeHandle EnableReference()
            => typeof(theFramework.ConfigurationAttribute).TypeHandle;
    }
    
    /// <summary>
    /// A direct cast throws InvalidCastException when the value has another type, and a null value
    /// passes through as null.
    /// </summary>
    internal sealed class CommandResolver
    {
        internal static RunWorkerCompletedEventArgsCE EnableReference(object value)
            => (RunWorkerCompletedEventArgsCE)value;
    }
    
    internal sealed class ConditionEditor
    {
        internal static DoWorkEventHandler EnableReference(object value)
            => (DoWorkEventHandler)value;
    }
    
    /// <summary>
    /// Array lengths convert to nuint; a null array throws NullReferenceException.
    /// </summary>
    internal sealed class ConfigConverter
    {
        internal static nuint EnableReference(theFramework.Pulse[] array)
            => (nuint)array.Length;
    }
    
    internal sealed class ConfigHelper
    {
        internal static ProgressChangedEventHandlerCE EnableReference(object value)
            => (ProgressChangedEventHandlerCE)value;
    }
    
    internal sealed class ConnectionCollection
    {
        internal static string EnableReference(string[] array)
            => string.Concat(array);
    }
    
    internal sealed class ConnectionInvoker
    {
        internal static TimeSpan EnableReference(DateTime a, DateTime b)
            => a - b;
    }
    
    internal sealed class ConnectionStack
    {
        internal static ProgressChangedEventArgsCE EnableReference(object value)
            => (ProgressChangedEventArgsCE)value;
    }
    
    /// <summary>
    /// Resets the caller's nullable to null through the ref parameter.
    /// </summary>
    internal sealed class DeploymentScope
    {
        internal static void EnableReference(ref int? value)
        { value = default(int?); }
    }
    
    internal sealed class DeploymentTree
    {
        internal static string EnableReference(string a, string b, string c)
            => a + b + c;
    }
    
    internal sealed class DeviceSite
    {
        internal static CategoryAttribute EnableReference(object value)
            => (CategoryAttribute)value;
    }
    
    internal sealed class DirectoryManager
    {
        internal static object[] EnableReference(int count)
            => new object[count];
    }
    
    internal sealed class DirectorySet
    {
        internal static RuntimeTypeHandle EnableReference()
            => typeof(theFramework.AnalyzerTableNumbers).TypeHandle;
    }
    
    internal sealed class DirectorySite
    {
        internal static RuntimeTypeHandle EnableReference()
            => typeof(theFramework.LimitTypes).TypeHandle;
    }
    
    /// <summary>
    /// Uses the string inequality operator, which compares by value and is ordinal.
    /// </summary>
    internal sealed class DockingPaneDictionary
    {
        internal static bool EnableReference(string a, string b)
            => a != b;
    }
    
    internal sealed class DockingPaneInfo
    {
        internal static RuntimeTypeHandle EnableReference()
            => typeof(double).TypeHandle;
    }
    
    internal sealed class EditorService
    {
        internal static int[] EnableReference(int count)
            => new int[count];
    }
    
    internal sealed class EmulatorInvoker
    {
        internal static RunWorkerCompletedEventHandlerCE EnableReference(object value)
            => (RunWorkerCompletedEventHandlerCE)value;
    }
    
    internal sealed class FormAttribute
    {
        internal static RuntimeTypeHandle EnableReference()
            => typeof(string).TypeHandle;
    }
    
    internal sealed class FormLayout
    {
        internal static double[] EnableReference(int count)
            => new double[count];
    }
    
    internal sealed class FunctionAttribute
    {
        internal static RuntimeTypeHandle EnableReference()
            => typeof(theFramework.Results5).TypeHandle;
    }
    
    internal sealed class FunctionScope
    {
        internal static byte[] EnableReference(int count)
            => new byte[count];
    }
    
    internal sealed class GroupContext
    {
        internal static nuint EnableReference(System.Attribute[] array)
            => (nuint)array.Length;
    }
    
    internal sealed class GroupQueue
    {
        internal static string EnableReference(string a, string b)
            => a + b;
    }
    
    internal sealed class IconAttribute
    {
        internal static string[] EnableReference(int count)
            => new string[count];
    }
    
    internal sealed class IconProvider
    {
        internal static nuint EnableReference(int[] array)
            => (nuint)array.Length;
    }
    
    /// <summary>
    /// Clears the caller's nullable bool to null.
    /// </summary>
    internal sealed class ImageEditor
    {
        internal static void EnableReference(ref bool? value)
        { value = default(bool?); }
    }
    
    internal sealed class ImageResolver
    {
        internal static nuint EnableReference(string[][] array)
            => (nuint)array.Length;
    }
    
    internal sealed class ImageScope
    {
        internal static nuint EnableReference(theFramework.Reference[] array)
            => (nuint)array.Length;
    }
    
    internal sealed class MenuInfo
    {
        internal static theFramework.AnalyzerAttribute EnableReference(object value)
            => (theFramework.AnalyzerAttribute)value;
    }
    
    /// <summary>
    /// The as operator yields null rather than throwing when the value is not a BackgroundWorker.
    /// </summary>
    internal sealed class MenuItemScope
    {
        internal static BackgroundWorker EnableReference(object value)
            => value as BackgroundWorker;
    }
    
    internal sealed class NodeStream
    {
        internal static BrowsableAttribute EnableReference(object value)
            => value as BrowsableAttribute;
    }
    
    internal sealed class OutlineQueue
    {
        internal static nuint EnableReference(byte[] array)
            => (nuint)array.Length;
    }
    
    internal sealed class PathLoader
    {
        internal static char[] EnableReference(int count)
            => new char[count];
    }
    
    /// <summary>
    /// Ordinal value equality; two null strings compare equal.
    /// </summary>
    internal sealed class PluginAttribute
    {
        internal static bool EnableReference(string a, string b)
            => a == b;
    }
    
    internal sealed class PluginDictionary
    {
        internal static RuntimeTypeHandle EnableReference()
            => typeof(theFramework.AnalyzerAttribute).TypeHandle;
    }
    
    internal sealed class PluginTree
    {
        internal static int[] EnableReference(object value)
            => (int[])value;
    }
    
    internal sealed class QueueLayout
    {
        internal static nuint EnableReference(bool[] array)
            => (nuint)array.Length;
    }
    
    internal sealed class ReferenceDesigner
    {
        internal static RuntimeTypeHandle EnableReference()
            => typeof(int).TypeHandle;
    }
    
    /// <summary>
    /// Resets the caller's point to (0, 0).
    /// </summary>
    internal sealed class ResourceSettings
    {
        internal static void EnableReference(ref Point value)
        { value = default(Point); }
    }
    
    internal sealed class SelectionLayout
    {
        internal static nuint EnableReference(theFramework.Results5[] array)
            => (nuint)array.Length;
    }
    
    internal sealed class ServerManager
    {
        internal static CategoryAttribute EnableReference(object value)
            => value as CategoryAttribute;
    }
    
    internal sealed class StoreToken
    {
        internal static string EnableReference(string a, string b, string c, string d)
            => a + b + c + d;
    }
    
    internal sealed class StreamCollection
    {
        internal static nuint EnableReference(string[] array)
            => (nuint)array.Length;
    }
    
    /// <summary>
    /// Yields null when the value is not a ConfigurationAttribute.
    /// </summary>
    internal sealed class StubResolver
    {
        internal static theFramework.ConfigurationAttribute EnableReference(object value)
            => value as theFramework.ConfigurationAttribute;
    }
    
    internal sealed class StubType
    {
        internal static RuntimeTypeHandle EnableReference()
            => typeof(CategoryAttribute).TypeHandle;
    }
    
    internal sealed class ViewManager
    {
        internal static theFramework.Results5[] EnableReference(int count)
            => new theFramework.Results5[count];
    }
    
    internal sealed class WindowTree
    {
        internal static nuint EnableReference(double[] array)
            => (nuint)array.Length;
    }
}
