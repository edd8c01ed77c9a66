/*
 * Declares two exception types, each carrying only a message passed to Exception.
 */
using System;

namespace Braneza
{
    class ImageManager : Exception
    {
        public ImageManager(string msg)
            : base(msg)
        { }
    }
    class DomainSet:Exception
    {
        public DomainSet(string msg)
            : base(msg)
        { }
    }
}
