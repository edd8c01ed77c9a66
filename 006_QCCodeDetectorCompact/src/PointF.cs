using System;

namespace QCCodeDetectorCompact
{
	/// <summary>
	/// Image position with sub-pixel precision. Declared in this namespace so it is used in
	/// place of System.Drawing.PointF, which lacks the vector operators.
	/// </summary>
	internal struct PointF
	{
		public float X;
		public float Y;
		/// <summary>
		/// "No point", the same as Undefined: a failed edge search returns it, and line fitting
		/// never accepts it.
		/// </summary>
		public static PointF Empty
		{
			get
			{
				return Undefined;
			}
		}
		public static PointF Undefined
		{
			get
			{
				return new PointF(float.NaN, float.NaN);
			}
		}
		public bool IsUndefined
		{
			get
			{
				return float.IsNaN(X) || float.IsNaN(Y);
			}
		}
		public PointF(float x, float y)
		{
			X = x;
			Y = y;
		}
		public void Swap(ref PointF other)
		{
			PointF point = this;
			this = other;
			other = point;
		}
		/// <summary>
		/// The pixel that contains the point, rounding both coordinates down.
		/// </summary>
		public QRCodePoint method_2()
		{
			return new QRCodePoint((int)Math.Floor(X), (int)Math.Floor(Y));
		}
		public static FloatVector operator -(PointF a, PointF b)
		{
			return new FloatVector(a.X - b.X, a.Y - b.Y);
		}
		public static PointF operator +(PointF a, PointF b)
		{
			return new PointF(a.X + b.X, a.Y + b.Y);
		}
		public static PointF operator +(PointF p, FloatVector v)
		{
			return new PointF(p.X + v.X, p.Y + v.Y);
		}
		public static PointF operator -(PointF p, FloatVector v)
		{
			return new PointF(p.X - v.X, p.Y - v.Y);
		}
		public static PointF operator *(PointF p, float f)
		{
			return new PointF(p.X * f, p.Y * f);
		}
		public static PointF operator /(PointF p, float d)
		{
			return new PointF(p.X / d, p.Y / d);
		}
		public override string ToString()
		{
			return "(" + X + "," + Y + ")";
		}
	}
}
