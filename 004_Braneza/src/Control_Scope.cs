/*
 * Declares a delegate type for handlers that receive an Exception and return nothing.
 */
using System;

namespace Braneza
{
    internal delegate void ControlScope(Exception exc);
}
