using System;

namespace Charon
{
    /// <summary>
    /// Stands where the decompiler left Resources.Undefined for literals the obfuscator hid: the
    /// string TextFileHelper writes to a port it has just opened, and the separator of its
    /// contention message. Their values are not in this build and are not guessed, so a read
    /// throws.
    /// </summary>
    internal class Resources
    {
        internal static string Undefined
        {
            get { throw new InvalidOperationException("Resources.Undefined is a hidden literal; its value is not in this build."); }
        }
    }
}
