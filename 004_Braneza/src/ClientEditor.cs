/*
 * Exception type that carries only a message, passed to Exception.
 */
using System;

namespace Braneza
{
    internal class ClientEditor : Exception
    {
        public ClientEditor(String message) : base(message) { }
    }
}
