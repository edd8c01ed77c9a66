/*
 * Exception type that holds only the message supplied by its caller.
 */
using System;

namespace Braneza
{
    internal class PcitureTree : Exception
    {
        public PcitureTree(String message)
            : base(message)
        {
        }
    }
}
