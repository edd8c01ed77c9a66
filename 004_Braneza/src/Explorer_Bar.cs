using System;
using System.Drawing;
using RemoteManagementMessage;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;

namespace Braneza
{
    /// <summary>
    /// Each holder below keeps one process-wide value in a static field, so every caller sees
    /// whichever value was stored last.
    /// </summary>
    sealed class PaneSerializer
    {
        internal static global::O2S.Components.PDF4NET.Graphics.PDFBrush sessionHeader;
    }

    sealed class PartitionManager
    {
        internal static DatabaseToken sessionHeader;
    }

    sealed class PartitionProvider
    {
        /// <summary>
        /// Element reads fail until an array is assigned, since nothing here creates one.
        /// </summary>
        internal static string[] sessionHeader;
    }

    sealed class PartitionStack
    {
        internal static global::Braneza.Charon.Pneumatics.MilestoneEventHandler sessionHeader;
    }

    sealed class PartitionToken
    {
        internal static Action<global::Braneza.Hephaestus.Data.Outcome> sessionHeader;
    }

    sealed class PathHelper
    {
        internal static Bitmap sessionHeader = null;
    }

    sealed class PathLoader
    {
        internal static global::Braneza.Hephaestus.Data.Reagent sessionHeader;
    }

    sealed class PathQueue
    {
        internal static Pen sessionHeader;
    }

    sealed class PcitureProvider
    {
        internal static global::Braneza.Charon.Pneumatics.OptoEventArgs sessionHeader;
    }

    sealed class PluginScope
    {
        internal static global::Braneza.Hermes.HL7.Segments.NTE sessionHeader;
    }

    /// <summary>
    /// Any method taking one PluginSettings and returning nothing can be bound to this delegate.
    /// </summary>
    internal delegate void PluginTable(PluginSettings sh);

    /// <summary>
    /// This stream and the writer below stay open until code that owns them disposes them; the
    /// field alone never releases the handle.
    /// </summary>
    sealed class ProcessEventArgs
    {
        internal static System.IO.FileStream sessionHeader;
    }

    sealed class ProjectStack
    {
        internal static System.IO.BinaryWriter sessionHeader;
    }

    /// <summary>
    /// Any method taking one Exception and returning nothing matches this delegate.
    /// </summary>
    internal delegate void SelectionDesigner(Exception exc);
}
