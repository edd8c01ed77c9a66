/*
 * Exception type that only passes its message string to the base Exception.
 */
namespace Braneza
{
    using System;

    internal class NetworkResolver : Exception
    {
        public NetworkResolver(string sessionInitialized) : base(sessionInitialized)
        {
        }
    }
}
