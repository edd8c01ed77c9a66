/*
 * Exception type that carries only a message, passed to Exception.
 */
using System;

namespace Braneza
{
    internal class PluginEventArgs : Exception
    {
        public PluginEventArgs(String message)
            : base(message) { }
    }
}
