/*
 * Declares a delegate type for handlers that take a byte-array message and return nothing.
 */
using System.Runtime.CompilerServices;

namespace Braneza
{
    internal delegate void BookmarkAttribute(byte[] msg);
}
