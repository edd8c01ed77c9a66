/*
 * Exception type whose sole content is the caller-supplied message text.
 */
using System;

namespace Braneza
{
    internal class OutlineEventArgs : Exception
    {
        public OutlineEventArgs(String message)
            : base(message)
        {
        }
    }
}
