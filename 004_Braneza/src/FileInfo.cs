/*
 * An exception type that carries only a message, passed unchanged to Exception.
 */
#region Using Directives

using System;

#endregion

namespace Braneza
{
    internal class FileInfo : Exception
    {
        #region Constructors

        public FileInfo(String message)
            : base(message)
        {
        }

        #endregion
    }
}
