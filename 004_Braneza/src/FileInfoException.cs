#region Using Directives

using System;

#endregion

namespace Braneza
{
    /// <summary>
    /// Exception that carries only a message. It has no inner exception or extra data. Named
    /// FileInfo before; in namespace Braneza that name hid System.IO.FileInfo from all of Zenrilin.
    /// </summary>
    internal class FileInfoException : Exception
    {
        #region Constructors

        public FileInfoException(String message)
            : base(message)
        {
        }

        #endregion
    }
}
