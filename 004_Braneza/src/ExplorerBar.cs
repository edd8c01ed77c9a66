using System;
using System.Collections.Generic;
using System.IO;
using Braneza.Hephaestus.Data;
using Braneza.Charon.Pneumatics;

namespace Braneza
{
    /// <summary>
    /// Invoking this callback while it is still null throws, because no handler is attached by
    /// default.
    /// </summary>
    sealed class ReferenceResolver
    {
        internal static SelectionDesigner sessionHeader;
    }

    /// <summary>
    /// This reader and the binary reader below start as null explicitly, and a file is read only
    /// after one is assigned.
    /// </summary>
    sealed class ResourceLayout
    {
        internal static StreamReader sessionHeader = null;
    }

    sealed class ReferenceType
    {
        internal static global::Braneza.Hephaestus.Data.Setting sessionHeader = null;
    }

    sealed class RegistrySettings
    {
        /// <summary>
        /// A delegate that maps one double to another; calling it before assignment throws.
        /// </summary>
        internal static Func<double, double> sessionHeader;
    }

    sealed class ResourceSite
    {
        internal static global::Braneza.Hermes.HL7.Segments.MSA sessionHeader;
    }

    sealed class SelectionResolver
    {
        internal static BinaryReader sessionHeader = null;
    }

    sealed class SelectionSet
    {
        /// <summary>
        /// The zip archive stays null until a file is opened, so callers need to check it before
        /// reading entries.
        /// </summary>
        internal static Ionic.Zip.ZipFile sessionHeader = null;
    }

    sealed class ServerLoader
    {
        internal static global::Braneza.Hermes.HL7.Segments.OBR sessionHeader;
    }

    sealed class SolutionContext
    {
        internal static System.Drawing.Font sessionHeader;
    }

    sealed class StoreLayout
    {
        /// <summary>
        /// Each tuple pairs a QC record with two points and a flag, and the list itself is never
        /// created here.
        /// </summary>
        internal static List<global::Braneza.Hephaestus.Data.Tuple<global::Braneza.Hephaestus.Data.QC, System.Drawing.Point, System.Drawing.Point, bool>> sessionHeader;
    }

    sealed class StoreManager
    {
        internal static global::Braneza.Hephaestus.Data.Factor sessionHeader;
    }

    /// <summary>
    /// A process handle held across calls; it stays null until a process is stored.
    /// </summary>
    sealed class StoreToken
    {
        internal static System.Diagnostics.Process sessionHeader;
    }

    sealed class StreamInvoker
    {
        internal static Func<string, string, string> sessionHeader = null;
    }

    sealed class StubEventArgs
    {
        internal static System.Xml.Schema.XmlSchema sessionHeader;
    }

    sealed class SymbolStack
    {
        internal static System.Reflection.PropertyInfo sessionHeader;
    }

    sealed class ToolbarProvider
    {
        internal static byte[] sessionHeader;
    }

    sealed class TreeNodeAttribute
    {
        internal static Func<global::Braneza.Hephaestus.Data.Tuple<System.Reflection.PropertyInfo, string>, string> sessionHeader = null;
    }

    sealed class TreeNodeInvoker
    {
        /// <summary>
        /// The integer list starts as null, so adding to it fails until a list is assigned.
        /// </summary>
        internal static List<int> sessionHeader = null;
    }

    sealed class VectorInvoker
    {
        internal static List<global::Braneza.Hephaestus.Data.Tuple<bool, bool, string[]>> sessionHeader;
    }

    sealed class VectorLayout
    {
        /// <summary>
        /// A filter that picks QC records; it stays null until assigned, so calling it first
        /// throws.
        /// </summary>
        internal static Func<QC, bool> sessionHeader;
    }

    sealed class VectorSet
    {
        internal static global::Braneza.Zenrilin.User_Interface.CyclopsIdentifierAttribute sessionHeader;
    }
}
