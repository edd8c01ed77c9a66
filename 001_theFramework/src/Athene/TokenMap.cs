using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Athene {
    /// <summary>
    /// Each class in this file holds a single mutable static Value field shared by all callers,
    /// with no synchronization.
    /// </summary>
    internal sealed class ActivitySettings
    {
        internal static RunWorkerCompletedEventHandlerCE Value;
    }
    
    internal sealed class AspectTable
    {
        internal static Func<int, bool> Value;
    }
    
    internal sealed class BitmapHelper
    {
        internal static Exception Value;
    }
    
    internal sealed class BuilderFactory
    {
        internal static theFramework.ConfigurationAttribute Value;
    }
    
    internal sealed class BuilderList
    {
        internal static Func<theFramework.Pulse, double> Value;
    }
    
    /// <summary>
    /// This Athene.Component differs from System.ComponentModel.Component; inside the Athene
    /// namespace the short name resolves here.
    /// </summary>
    internal sealed class Component
    {
        internal static IEnumerator<IGrouping<int, theFramework.Pulse>> Value;
    }
    
    internal sealed class ComponentSettings
    {
        internal static IEnumerable<theFramework.Pulse> Empties;
    }
    
    internal sealed class ConditionCollection
    {
        internal static theFramework.LogEventHandler5 sessionInitialized;
    }
    
    internal sealed class ConnectionHelper
    {
        internal static IEnumerator<double> Value;
    }
    
    /// <summary>
    /// Static streams are never disposed here; an owner elsewhere must close them.
    /// </summary>
    internal sealed class ConnectionTree
    {
        internal static MemoryStream Value;
    }
    
    internal sealed class ControlInfo
    {
        internal static IEnumerator<int> Value;
    }
    
    internal sealed class DeploymentList
    {
        internal static CategoryAttribute Value;
    }
    
    internal sealed class DialogContext
    {
        /// <summary>
        /// The shared FileStream stays open until another part of the program closes it.
        /// </summary>
        internal static FileStream Value;
    }
    
    internal sealed class DiskDictionary
    {
        internal static Func<int, ActivityEventArgs<int, int>> Value;
    }
    
    internal sealed class IconManager
    {
        internal static IEnumerable<IGrouping<int, theFramework.Pulse>> Empties;
    }
    
    internal sealed class IconSite
    {
        internal static Func<PropertyInfo, bool> Value;
    }
    
    internal sealed class LineCollection
    {
        internal static ReadOnlyCollection<int> Empties;
    }
    
    internal sealed class MenuHelper
    {
        internal static PropertyInfo Value;
    }
    
    internal sealed class MenuItemSet
    {
        internal static object[] Value;
    }
    
    internal sealed class MenuSettings
    {
        internal static Braneza.Athene.EvaluationFactor Value;
    }
    
    internal sealed class MethodScope
    {
        internal static object Value;
    }
    
    internal sealed class NetworkContext
    {
        internal static Action<string> Value;
    }
    
    internal sealed class OutlineList
    {
        internal static string[] Value;
    }
    
    internal sealed class PageFactory
    {
        /// <summary>
        /// As a static, this writer can be reassigned while another writer is still open.
        /// </summary>
        internal static StreamWriter Value;
    }
    
    internal sealed class PageOptions
    {
        internal static string Value;
    }
    
    internal sealed class PaneCollection
    {
        internal static DoWorkEventHandler Value;
    }
    
    internal sealed class PartitionTree
    {
        internal static int[] Value;
    }
    
    internal sealed class PathResolver
    {
        internal static ProgressChangedEventHandlerCE Value;
    }
    
    internal sealed class ProcessResolver
    {
        internal static IEnumerator<theFramework.Particle> Value;
    }
    
    internal sealed class QueueHelper
    {
        internal static TextReader Value;
    }
    
    internal sealed class SelectionType
    {
        internal static IEnumerator<theFramework.LaserParticle> Value;
    }
    
    internal sealed class ServerDesigner
    {
        internal static Func<double, double> Value;
    }
    
    internal sealed class SolutionSet
    {
        internal static IEnumerator<byte> Value;
    }
    
    internal sealed class TemplateLayout
    {
        internal static Func<theFramework.VPacket, bool> Value;
    }
    
    internal sealed class TextFile
    {
        internal static Func<char, int, string> Value;
    }
    
    internal sealed class TextFileStream
    {
        internal static byte[] Value;
    }
    
    internal sealed class ToolbarCollection
    {
        internal static theFramework.VPacket Value;
    }
    
    internal sealed class ToolbarInvoker
    {
        internal static IEnumerable<IGrouping<Point, theFramework.Pulse>> Empties;
    }
    
    internal sealed class ToolboxOptions
    {
        internal static IEnumerator<PropertyInfo> Value;
    }
    
    internal sealed class TreeNodeDesigner
    {
        internal static Func<int, byte> Value;
    }
    
    internal sealed class VectorAttribute
    {
        internal static double[] Value;
    }
    
    internal sealed class VectorHelper
    {
        internal static IEnumerator<theFramework.Pulse> Value;
    }
    
    internal sealed class ViewDesigner
    {
        internal static Func<theFramework.Pulse, bool> Value;
    }
}
