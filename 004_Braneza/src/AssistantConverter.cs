/*
 * Exception type that carries only a message, passed to Exception.
 */
using System;

namespace Braneza
{
    internal class AssistantConverter : Exception
    {
        public AssistantConverter(String message) : base(message) { }
    }
}
