/*
 * Declares an exception type whose only data is its message.
 */
using System;

namespace Braneza
{
    class DirectoryOptions: Exception
    {
        public DirectoryOptions(string msg)
            : base(msg)
        { }
    }
}
