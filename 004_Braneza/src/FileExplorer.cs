using Braneza.Hephaestus.Data;
using Braneza.Hermes.HL7.Segments;
using Braneza.Zenrilin.User_Interface;
using System;

namespace Braneza
{
    sealed class ViewResolver
    {
        /// <summary>
        /// A test applied to one Outcome; it stays null until a delegate is stored in it.
        /// </summary>
        internal static Func<Outcome, bool> sessionHeader;
    }

    sealed class ViewService
    {
        internal static global::Ionic.Zip.ZipEntry sessionHeader;
    }

    /// <summary>
    /// Any method taking one Message and returning nothing matches this delegate.
    /// </summary>
    internal delegate void WindowService(global::RemoteManagementMessage.Message message);

    sealed class WindowType
    {
        internal static object[] sessionHeader;
    }

    sealed class XmlFileContext
    {
        /// <summary>
        /// This maps a QC record to a string, an int and a flag, and it starts as null.
        /// </summary>
        internal static Func<QC, global::Braneza.Hephaestus.Data.Tuple<string, int, bool>> sessionHeader = null;
    }
}
