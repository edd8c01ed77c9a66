using System;

namespace QCCodeDetectorCompact
{
	/// <summary>
	/// Integer pixel position. A pixel (X, Y) covers the square from (X, Y) to (X + 1, Y + 1) in
	/// PointF coordinates.
	/// </summary>
	internal struct QRCodePoint
	{
		public int X;
		public int Y;
		/// <summary>
		/// Marks "no point"; it lies outside every image, so bounds checks reject it.
		/// </summary>
		public static QRCodePoint GetEmpty
		{
			get
			{
				return new QRCodePoint(int.MinValue, int.MinValue);
			}
		}
		public QRCodePoint(int x, int y)
		{
			X = x;
			Y = y;
		}
		public static QRCodePoint operator +(QRCodePoint a, QRCodePoint b)
		{
			return new QRCodePoint(a.X + b.X, a.Y + b.Y);
		}
		public static GridVector operator -(QRCodePoint a, QRCodePoint b)
		{
			return new GridVector(a.X - b.X, a.Y - b.Y);
		}
		public static QRCodePoint operator *(QRCodePoint a, int i)
		{
			return new QRCodePoint(a.X * i, a.Y * i);
		}
		/// <summary>
		/// Integer division, so (3, 5) / 2 gives (1, 2).
		/// </summary>
		public static QRCodePoint operator /(QRCodePoint a, int d)
		{
			return new QRCodePoint(a.X / d, a.Y / d);
		}
		public static explicit operator QRCodePoint(System.Drawing.Point point)
		{
			return new QRCodePoint(point.X, point.Y);
		}
		/// <summary>
		/// Gives the pixel's top-left corner.
		/// </summary>
		public static explicit operator PointF(QRCodePoint point)
		{
			return new PointF(point.X, point.Y);
		}
		/// <summary>
		/// Gives the pixel that contains the point, rounding both coordinates down.
		/// </summary>
		public static explicit operator QRCodePoint(PointF point)
		{
			return point.method_2();
		}
		public override string ToString()
		{
			return "(" + X + "," + Y + ")";
		}
	}
}
