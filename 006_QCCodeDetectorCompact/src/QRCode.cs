/*
 * Holds a QR code's four corner points together with their axis-aligned bounding box and an angle,
 * all set together by SetPatterns, the only method here that computes the box. Contains uses that
 * box for a quick point test. The copy constructor carries the corners, box and Angle across and
 * starts Alignments as null.
 */
using System.Drawing;

namespace QCCodeDetectorCompact
{
    class QRCode
    {
        public PointF FinderPattern1;
        public PointF FinderPattern2;
        public PointF FinderPattern3;
        public PointF FinderPattern4;

        // Rect which include all 4 found QR-code patterns:
        protected float MinX; // Gets the X-coordinate of the left side of the QR-code
        protected float MinY; // Gets the Y-coordinate of the top of the QR-code.
        protected float MaxX; // Gets the X-coordinate of the right edge of the QR-code.
        protected float MaxY; // Gets the Y-coordinate of the bottom of QR-code.
        public SymbologyProvider[] Alignments;
        public float confidence;
        public float Angle;

        /// <summary>
        /// Leaves the corners, box and angle at zero until SetPatterns is called.
        /// </summary>
        public QRCode(){}
        public QRCode(QRCode qrCode)
        {
            FinderPattern1 = qrCode.FinderPattern1;
            FinderPattern2 = qrCode.FinderPattern2;
            FinderPattern3 = qrCode.FinderPattern3;
            FinderPattern4 = qrCode.FinderPattern4;
            MinX = qrCode.MinX;
            MinY = qrCode.MinY;
            MaxX = qrCode.MaxX;
            MaxY = qrCode.MaxY;
            this.Alignments = null;
            Angle = qrCode.Angle;
        }

        public QRCode(PointF p1, PointF p2, PointF p3, PointF p4) 
        {
            this.SetPatterns(p1, p2, p3, p4);
        }
        /// <summary>
        /// Returns the smallest of four values using at most three comparisons; GetMaximum works
        /// the same way for the largest.
        /// </summary>
        static float GetMinimum(float value1, float value2, float value3, float value4)
        {
            if (value1 >= value2)
            {
                if (value2 >= value3)
                {
                    if (value3 >= value4)
                        return value4;
                    return value3;
                }
                else
                {
                    if (value2 >= value4)
                        return value4;
                    return value2;
                }
            }
            else
            {
                if (value1 >= value3)
                {
                    if (value3 >= value4)
                        return value4;
                    return value3;
                }
                else
                {
                    if (value1 >= value4)
                        return value4;
                    return value1;
                }
            }
        }
        static float GetMaximum(float value1, float value2, float value3, float value4)
        {
            if (value1 <= value2)
            {
                if (value2 <= value3)
                {
                    if (value3 <= value4)
                        return value4;
                    return value3;
                }
                else
                {
                    if (value2 <= value4)
                        return value4;
                    return value2;
                }
            }
            else
            {
                if (value1 <= value3)
                {
                    if (value3 <= value4)
                        return value4;
                    return value3;
                }
                else
                {
                    if (value1 <= value4)
                        return value4;
                    return value1;
                }
            }
        }
        /// <summary>
        /// Stores the corners first and derives the box and Angle from them. Corners changed later
        /// by writing the fields directly leave the box as it was until SetPatterns runs again.
        /// Angle comes from the vector that points from the third corner to the first.
        /// </summary>
        public void SetPatterns(PointF p1, PointF p2, PointF p3, PointF p4)
        {
            this.FinderPattern1 = p1;
            this.FinderPattern2 = p2;
            this.FinderPattern3 = p3;
            this.FinderPattern4 = p4;
            this.MinX = QRCode.GetMinimum(p1.X, p2.X, p3.X, p4.X);
            this.MinY = QRCode.GetMinimum(p1.Y, p2.Y, p3.Y, p4.Y);
            this.MaxX = QRCode.GetMaximum(p1.X, p2.X, p3.X, p4.X);
            this.MaxY = QRCode.GetMaximum(p1.Y, p2.Y, p3.Y, p4.Y);
            this.Angle = (p1 - p3).Angle;
        }
        /// <summary>
        /// An inclusive test against the box, not against the corner quadrilateral, so for a
        /// rotated code a point near a corner but outside the code still counts as inside.
        /// </summary>
        public bool Contains(QRCodePoint point)
        {
            PointF tmp = (PointF)point;
            return tmp.Y >= this.MinY && tmp.Y <= this.MaxY && tmp.X >= this.MinX && tmp.X <= this.MaxX;
        }
    }
}
