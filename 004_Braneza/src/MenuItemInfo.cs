/*
 * Exception type that holds only the message given by callers.
 */
using System;

namespace Braneza
{
    internal class MenuItemInfo : Exception
    {
        public MenuItemInfo(String message)
            : base(message)
        {
        }
    }
}
