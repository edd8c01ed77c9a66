using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;

namespace Braneza.Hephaestus.Misc
{
    /// <summary>
    /// ToBytes layout: type byte, count byte, then 4 bytes for each size, then all layers joined
    /// with no lengths between them. A reader can only split the layers by using Sizes. For
    /// example, 2 sizes give 10 bytes before the first layer.
    /// </summary>
    public class DB_WBCScatter
    {
        public byte ScatterType = 1;
        public List<Int32> Sizes = new List<int>();
        public List<Byte[]> Layers = new List<byte[]>();

        public byte[] ToBytes()
        {
            byte[] outBytes;
            List<byte> list = new List<byte>();
            list.Add(ScatterType);
            // Only the low 8 bits of the count are kept, so 256 sizes are written as 0.
            list.Add((byte)Sizes.Count);

            // BitConverter writes in the machine's byte order.
            Sizes.ForEach(s => list.AddRange(BitConverter.GetBytes(s)));
            Layers.ForEach(b => list.AddRange(b));

            outBytes = list.ToArray();
            return outBytes;
        }
    }

    public class DB_WBCScatter3
    {
        public byte ScatterType = 3;
        private Int32 _maximumPoint;
        public Int32 MaximumPoint
        {
            get
            {
                return _maximumPoint;
            }
            set
            {
                _maximumPoint = value;
            }
        }

        public List<byte> Values = new List<byte>();

        public byte[] ToBytes()
        {
            byte[] outBytes;
            List<byte> list = new List<byte>();
            list.Add(ScatterType);
            // Only the low 8 bits are kept. For example, 300 is written as 44.
            list.Add((byte)MaximumPoint);
            list.AddRange(Values);

            outBytes = list.ToArray();
            return outBytes;
        }
    }

    public class ScatterSlice
    {
        public enum PointTypes
        {
            LYM = 1 ,
            MON = 2,
            NEU = 3,
            EO = 4,
            BAS = 5,
            RBC = 6,
            UNK = 7
        }

        public class ScatterPoint
        {
            private PointTypes _color;
            public PointTypes Color
            {
                get { return _color; }
                set { _color = value; }
            }

            private Point _location;
            public Point Location
            {
                get
                { return _location; }
                set
                { _location = value; }
            }

            private Int32 _id;
            public Int32 ID
            {
                get
                { return _id; }
                set
                { _id = value; }
            }

            /// <summary>
            /// Flattens the point of the 256-wide grid as X*256+Y. For example, (2,3) gives 515.
            /// </summary>
            public Int32 PLocation
            {
                get { return ((Location.X * 256) + Location.Y); }
            }

            internal IEnumerable<byte> GetBytes()
            {
                byte[] md = Hephaestus.Globals.EmptyByteArray(3);

                // The shift runs on an int, and the cast keeps only its low 8 bits. X and Y are
                // also cut to one byte each, so every point takes exactly 3 bytes.
                md[0] = (byte)((ID << (8 - 3)) + (int)Color);
                md[1] = (byte)Location.X;
                md[2] = (byte)Location.Y;

                return md;
            }
        }

        public class ScatterPoint3
        {
            private PointTypes _color;
            public PointTypes Color
            {
                get { return _color; }
                set { _color = value; }
            }

            private Point _location;
            public Point Location
            {
                get
                { return _location; }
                set
                { _location = value; }
            }

            private Int32 _count;
            public Int32 Maximum
            {
                get
                { return _count; }
                set
                { _count = value; }
            }

            public Int32 PLocation
            {
                get { return ((Location.X * 256) + Location.Y); }
            }

            internal IEnumerable<byte> GetBytes()
            {
                byte[] md = Hephaestus.Globals.EmptyByteArray(3);

                md[0] = (byte)((Maximum << (8 - 3)) + (int)Color);
                md[1] = (byte)Location.X;
                md[2] = (byte)Location.Y;

                return md;
            }
        }

        public List<ScatterPoint> Points = new List<ScatterPoint>();

        /// <summary>
        /// Points are written in list order at 3 bytes each, with no header or count.
        /// </summary>
        public IEnumerable<Byte> ToBytes()
        {
            List<byte> data = new List<byte>();
            foreach (ScatterPoint point in Points)
            {
                data.AddRange(point.GetBytes());
            }

            return data;
        }
    }
}
