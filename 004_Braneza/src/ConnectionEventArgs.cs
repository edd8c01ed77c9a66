/*
 * Declares an exception type whose only data is its message.
 */
using System;

namespace Braneza
{
    class ConnectionEventArgs : Exception
    {
        public ConnectionEventArgs(string msg)
            : base(msg)
        { }
    }
}
