/*
 * Exception type carrying only the message its caller passes in.
 */
using System;

namespace Braneza
{
    internal class Activator : Exception
    {
        public Activator(String message)
            : base(message)
        {
        }
    }
}
