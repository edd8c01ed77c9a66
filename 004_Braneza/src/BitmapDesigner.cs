/*
 * Exception whose message is fixed, fetched by StreamEditor.SelectIcon at construction.
 */
using Braneza.Thalia.Globalization;
using System;

namespace Braneza
{
    internal class BitmapDesigner : Exception
    {
        public BitmapDesigner()
            : base(StreamEditor.SelectIcon(5112))
        {
        }
    }
}
