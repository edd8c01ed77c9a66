/*
 * Exception type that keeps just the message passed to its constructor.
 */
using System;

namespace Braneza
{
    internal class PcitureConverter : Exception
    {
        public PcitureConverter(String message)
            : base(message)
        {
        }
    }
}
