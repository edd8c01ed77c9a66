/*
 * Exception type that carries only a message, passed to Exception.
 */
using System;

namespace Braneza
{
    internal class StoreDictionary : Exception
    {
        public StoreDictionary(String message) : base(message) { }
    }
}
