/*
 * Exception type that carries only a message, passed to Exception.
 */
using System;

namespace Braneza
{
    internal class DirectoryScope : Exception
    {
        public DirectoryScope(String message) : base(message) { }
    }
}
