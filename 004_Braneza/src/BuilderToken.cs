/*
 * Exception whose fixed message comes from a StreamEditor.SelectIcon lookup.
 */
using Braneza.Thalia.Globalization;
using System;

namespace Braneza
{
    internal class BuilderToken : Exception
    {
        public BuilderToken()
            : base(StreamEditor.SelectIcon(5151))
        {
        }
    }
}
