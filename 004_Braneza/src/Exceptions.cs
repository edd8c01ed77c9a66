/*
 * Declares ten exception types that carry only a message and add no members of their own. The
 * first eight take the message from the caller. The last two build it themselves from
 * NetworkList.ResolvePane.
 */
using System;
using System.Windows.Forms;
using Thalia;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using Hermes;
namespace Braneza
{
    class FileToken : System.Exception
    {
        /// <summary>
        /// The string is passed straight to the base constructor and becomes Message; the next
        /// seven types follow this same pattern.
        /// </summary>
        public FileToken(string sessionHeader) : base(sessionHeader) { }
    }
    class MethodManager : System.Exception
    {
        public MethodManager(string sessionHeader) : base(sessionHeader) { }
    }
    class DeploymentService : System.Exception
    {
        public DeploymentService(string sessionHeader) : base(sessionHeader) { }
    }
    class PackageStream : System.Exception
    {
        public PackageStream(string sessionHeader) : base(sessionHeader) { }
    }
    class XmlFileType : System.Exception
    {
        public XmlFileType(string sessionHeader) : base(sessionHeader) { }
    }
    class TextFileManager : System.Exception
    {
        public TextFileManager(string sessionHeader) : base(sessionHeader) { }
    }
    class BookmarkService : System.Exception
    {
        public BookmarkService(string sessionHeader) : base(sessionHeader) { }
    }
    class DirectoryTree : System.Exception
    {
        public DirectoryTree(string sessionHeader) : base(sessionHeader) { }
    }
    class TemplateStream : System.Exception
    {
        /// <summary>
        /// There are no parameters, so the message is looked up through ResolvePane with a fixed
        /// argument each time an instance is constructed.
        /// </summary>
        public TemplateStream() : base(NetworkList.ResolvePane(43973)) { }
    }
    class BuilderSettings : System.Exception
    {
        /// <summary>
        /// Same approach as TemplateStream, with its own fixed argument.
        /// </summary>
        public BuilderSettings() : base(NetworkList.ResolvePane(44012)) { }
    }
}
