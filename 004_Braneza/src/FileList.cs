using System;

namespace Braneza
{
    /// <summary>
    /// Exception type that carries only a message, passed to Exception.
    /// </summary>
    internal class FileList : Exception
    {
        public FileList(String message) : base(message) { }
    }
}
