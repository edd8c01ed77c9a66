/*
 * Exception type that holds only the message supplied by its caller.
 */
using System;

namespace Braneza
{
    internal class ContextEditor : Exception
    {
        public ContextEditor(String message)
            : base(message)
        {
        }
    }
}
