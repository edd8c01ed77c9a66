using System;

namespace QCCodeDetectorCompact
{
	/// <summary>
	/// Offset or direction in image space with sub-pixel precision.
	/// </summary>
	internal struct FloatVector
	{
		public float X;
		public float Y;
		/// <summary>
		/// Length of the vector.
		/// </summary>
		public float Diameter
		{
			get
			{
				return (float)Math.Sqrt(X * X + Y * Y);
			}
		}
		/// <summary>
		/// Unit vector in the same direction; a zero vector gives NaN components.
		/// </summary>
		public FloatVector Normalized
		{
			get
			{
				return this / Diameter;
			}
		}
		public float Angle
		{
			get
			{
				return (float)Math.Atan2(Y, X);
			}
		}
		public FloatVector(float x, float y)
		{
			X = x;
			Y = y;
		}
		public static FloatVector operator +(FloatVector a, FloatVector b)
		{
			return new FloatVector(a.X + b.X, a.Y + b.Y);
		}
		public static FloatVector operator -(FloatVector a, FloatVector b)
		{
			return new FloatVector(a.X - b.X, a.Y - b.Y);
		}
		public static FloatVector operator -(FloatVector a)
		{
			return new FloatVector(-a.X, -a.Y);
		}
		public static FloatVector operator *(FloatVector a, float f)
		{
			return new FloatVector(a.X * f, a.Y * f);
		}
		public static FloatVector operator /(FloatVector a, float d)
		{
			return new FloatVector(a.X / d, a.Y / d);
		}
		/// <summary>
		/// Dot product.
		/// </summary>
		public static float operator *(FloatVector a, FloatVector b)
		{
			return a.X * b.X + a.Y * b.Y;
		}
		public override string ToString()
		{
			return "(" + X + "," + Y + ")";
		}
	}
}
