using System;

namespace Braneza.Hephaestus.Data
{
    public static class MyExtensionMethods
    {
        public static DateTime DBDateMinValue(this DateTime date)
        {
            // Ignores the date it is called on and always returns the same fixed marker date.
            return new DateTime(MyConstants.OneThousand, MyConstants.One, MyConstants.One, MyConstants.Zero, MyConstants.Zero, MyConstants.Zero);
        }

    }
}
