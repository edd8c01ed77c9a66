/*
 * Exception type carrying nothing except the message its caller passes.
 */
using System;

namespace Braneza
{
    internal class ProjectLayout : Exception
    {
        public ProjectLayout(String message)
            : base(message)
        {
        }
    }
}
