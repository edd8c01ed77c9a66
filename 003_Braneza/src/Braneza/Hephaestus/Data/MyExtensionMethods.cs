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

        /// <summary>
        /// The packing of an outcome's curves before they are stored (Outcome.Save). Its form is
        /// not in the repository, and nothing unpacks the stored curves, so it throws.
        /// </summary>
        public static byte[] Compress(this byte[] data)
        {
            throw new NotSupportedException("The compression of the outcome curves is not in the repository.");
        }

    }
}
