using Athene;
using System.Drawing;

namespace theFramework
{
    /// <summary>
    /// Splits a packed pulse int into bit fields using looked-up shifts and masks.
    /// </summary>
    public class PulseHelper
    {
        public static int Peak(int pulse) 
        { 
            return pulse & ConfigSite.PublishConfig(6664); 
        }

        public static int Shape(int pulse) 
        { 
            return pulse >> ConfigSite.PublishConfig(6668) & ConfigSite.PublishConfig(6672); 
        }

        public static int Symmetry(int pulse) 
        { 
            return pulse >> ConfigSite.PublishConfig(6676) & ConfigSite.PublishConfig(6680); 
        }

        public static int Arrival(int pulse) 
        { 
            return pulse >> ConfigSite.PublishConfig(6684) & ConfigSite.PublishConfig(6688); 
        }

        public static int Area(int pulse)
        {
            // The guard on Shape keeps the division away from zero and small widths. Below the
            // limit, a fixed value is returned.
            return Shape(pulse) > ConfigSite.PublishConfig(6692) ? ConfigSite.PublishConfig(6700) * Peak(pulse) / Shape(pulse) : ConfigSite.PublishConfig(6696);
        }

        public static int LaserPairToPulse(byte[] raw, int i, int ch) 
        { 
            // Joins four bytes of raw into one int. The last byte ignores ch and is shared across
            // channels. raw must extend past i plus the largest offset, or indexing throws.
            return raw[i + ConfigSite.PublishConfig(6704) + ch] + (raw[i + ConfigSite.PublishConfig(6708) + ch] << ConfigSite.PublishConfig(6712)) + (raw[i + ConfigSite.PublishConfig(6716) + ch] << ConfigSite.PublishConfig(6720)) + (raw[i + ConfigSite.PublishConfig(6724)] << ConfigSite.PublishConfig(6728)); 
        }
    }

    public class Pulse
    {
        public int Arrival;
        public int Peak;
        public int Symmetry;
        public int Shape;
        public Point Quality;
        public Pulse Other;

        public Pulse() { }

        /// <summary>
        /// Decodes a pulse packed by Results5.PacketToPulse with Results5's decoder, which undoes
        /// its Shape offset. Quality is built from Symmetry and Shape, so it must be set after
        /// both fields are decoded. Other is left null here.
        /// </summary>
        public Pulse(int pulse)
        {
            Arrival = Results5.Arrival(pulse);
            Peak = Results5.Peak(pulse);
            Symmetry = Results5.Symmetry(pulse);
            Shape = Results5.Shape(pulse);
            Quality = new Point(Symmetry, Shape);
        }
    }
}
