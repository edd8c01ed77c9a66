/*
 * Declares an exception type whose only data is its message.
 */
using System;

namespace Braneza
{
    class BitmapTree:Exception
    {
        public BitmapTree(string msg)
            : base(msg)
        { }
    }
}
