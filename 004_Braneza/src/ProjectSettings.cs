/*
 * Declares an exception type whose only data is its message.
 */
using System;

namespace Braneza
{
    class ProjectSettings:Exception
    {
        public ProjectSettings(string msg)
            : base(msg)
        { }
    }
}
