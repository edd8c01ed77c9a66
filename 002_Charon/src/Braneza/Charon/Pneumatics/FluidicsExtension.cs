namespace Braneza.Charon.Pneumatics
{
    using System;
    using System.Linq;

    public static class FluidicsExtension
    {
        public static uint GetFluidicsMask(this FluidicsFunctions str)
        {
            try
            {
                // GetField returns null for a value not declared in the enum, and the resulting
                // exception yields an empty mask.
                var attrs = str.GetType().GetField(str.ToString()).GetCustomAttributes(typeof(FluidicsAttribute), false);

                if (attrs.Length > 0)
                {
                    FluidicsAttribute attr, attr2 = attr = (FluidicsAttribute) attrs[0];
                    uint mask = 0;
                    // Each public bool property adds one bit, the first property ending up highest;
                    // property order comes from reflection, and more than 32 properties shift
                    // early bits out.
                    attr.GetType().GetProperties().Where(p => p.PropertyType == typeof(bool)).ToList().ForEach(prop => {
                        mask <<= 1;
                        // Only bool properties are read; properties of other types add no bit.
                        mask += (bool) prop.GetValue(attr2, null) ? (uint) 0x1 : (uint) 0x0;
                    });

                    return mask;
                }
            }
            catch (Exception)
            {
            }

            return (uint) 0x0;
        }

        public static FluidicsAttribute GetFluidicsAttribute(this FluidicsFunctions str)
        {
            try
            {
                var attrs = str.GetType().GetField(str.ToString()).GetCustomAttributes(typeof(FluidicsAttribute), false);

                if (attrs.Length > 0)
                {
                    FluidicsAttribute attr = (FluidicsAttribute) attrs[0];
                    return attr;
                }
            }
            catch (Exception)
            {
            }

            // Functions without the attribute get default settings rather than null.
            return new FluidicsAttribute();
        }

        /// <summary>
        /// The innermost exception of the chain. A PneuException keeps its cause in its own
        /// InnerException, which hides the base one, so that one is followed for it.
        /// </summary>
        public static Exception GetRootCause(this Exception exception)
        {
            Exception cause = exception;
            while (true)
            {
                PneuException pneuException = cause as PneuException;
                Exception inner = pneuException != null ? pneuException.InnerException : cause.InnerException;
                if (inner == null)
                    return cause;
                cause = inner;
            }
        }
    }
}
