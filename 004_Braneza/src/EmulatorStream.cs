/*
 * Exception type holding nothing beyond the message its caller supplies.
 */
using System;

namespace Braneza
{
    internal class EmulatorStream : Exception
    {
        public EmulatorStream(String message)
            : base(message)
        {
        }
    }
}
