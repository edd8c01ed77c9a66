/*
 * An integer 2-D step between pixel or module positions, with the arithmetic the detector uses:
 * length and angle, quarter-turn rotation, reduction to a unit axis step, dot product and
 * conversion to FloatVector. Adding it to a QRCodePoint or subtracting it from one moves the
 * point. Dividing it by a float scales it into a FloatVector.
 */
using System;

namespace QCCodeDetectorCompact
{
	internal struct GridVector
	{
		public int DeltaX;
		public int DeltaY;
		public float LengthSquared
		{
			get
			{
				return (float)DeltaX * (float)DeltaX + DeltaY * DeltaY;
			}
		}
		public float Length
		{
			get
			{
				return (float)Math.Sqrt(LengthSquared);
			}
		}
		public float Angle
		{
			get
			{
				return (float)Math.Atan2(DeltaY, DeltaX);
			}
		}
		public GridVector Perpendicular
		{
			get
			{
				// Rotates a quarter turn, so (1, 0) becomes (0, -1).
				return new GridVector(DeltaY, -DeltaX);
			}
		}
		/// <summary>
		/// Returns the unit step along the larger component. On a tie Y wins, so (3, -3) gives (0,
		/// -1), and so does (0, 0).
		/// </summary>
		public GridVector MainDirection
		{
			get
			{
				int absX = ((DeltaX > 0) ? DeltaX : (-DeltaX));
				int absY = ((DeltaY > 0) ? DeltaY : (-DeltaY));
				if (absX > absY)
				{
					return new GridVector((DeltaX > 0) ? 1 : (-1), 0);
				}
				return new GridVector(0, (DeltaY > 0) ? 1 : (-1));
			}
		}
		public GridVector(int deltaX, int deltaY)
		{
			DeltaX = deltaX;
			DeltaY = deltaY;
		}
		public void Swap(ref GridVector other)
		{
			int x = DeltaX;
			int y = DeltaY;
			DeltaX = other.DeltaX;
			DeltaY = other.DeltaY;
			other.DeltaX = x;
			other.DeltaY = y;
		}
		/// <summary>
		/// True only when |DeltaX| is strictly greater than |DeltaY|. Ties and the zero vector give
		/// false, which matches MainDirection's choice of Y on a tie.
		/// </summary>
		public bool IsXDominant()
		{
			if (DeltaX > 0)
			{
				if (DeltaY > 0)
				{
					return DeltaX > DeltaY;
				}
				return DeltaX > -DeltaY;
			}
			if (DeltaY > 0)
			{
				return -DeltaX > DeltaY;
			}
			return -DeltaX > -DeltaY;
		}
		public static bool operator ==(GridVector a, GridVector b)
		{
			return a.DeltaX == b.DeltaX && a.DeltaY == b.DeltaY;
		}
		public static bool operator !=(GridVector a, GridVector b)
		{
			if (a.DeltaX == b.DeltaX)
			{
				return a.DeltaY != b.DeltaY;
			}
			return true;
		}
		public static GridVector operator +(GridVector a, GridVector b)
		{
			return new GridVector(a.DeltaX + b.DeltaX, a.DeltaY + b.DeltaY);
		}
		public static GridVector operator -(GridVector a, GridVector b)
		{
			return new GridVector(a.DeltaX - b.DeltaX, a.DeltaY - b.DeltaY);
		}
		public static GridVector operator *(int i, GridVector a)
		{
			return new GridVector(a.DeltaX * i, a.DeltaY * i);
		}
		public static QRCodePoint operator +(QRCodePoint p, GridVector a)
		{
			return new QRCodePoint(p.X + a.DeltaX, p.Y + a.DeltaY);
		}
		public static QRCodePoint operator -(QRCodePoint p, GridVector a)
		{
			return new QRCodePoint(p.X - a.DeltaX, p.Y - a.DeltaY);
		}
		public static FloatVector operator /(GridVector a, float d)
		{
			return new FloatVector((float)a.DeltaX / d, (float)a.DeltaY / d);
		}
		/// <summary>
		/// Dot product, computed in int and returned as float. For example, (2, 3)·(4, -1) = 5.
		/// </summary>
		public static float operator *(GridVector a, GridVector b)
		{
			return a.DeltaX * b.DeltaX + a.DeltaY * b.DeltaY;
		}
		public static implicit operator FloatVector(GridVector vector)
		{
			return new FloatVector(vector.DeltaX, vector.DeltaY);
		}
		public override string ToString()
		{
			object[] parts = new object[5]
			{
				"(",
				DeltaX,
				",",
				null,
				null
			};
			int deltaY = DeltaY;
			parts[3] = deltaY.ToString();
			parts[4] = ")";
			return string.Concat(parts);
		}
		public bool EqualsVector(GridVector other)
		{
			return other.DeltaX == DeltaX && other.DeltaY == DeltaY;
		}
		/// <summary>
		/// Only a boxed value of exactly type GridVector can compare equal. Null and any other type
		/// give false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			return (object)obj.GetType() == typeof(GridVector) && EqualsVector((GridVector)obj);
		}
		/// <summary>
		/// Multiplies X by 397 before the XOR, so (1, 0) hashes to 397 and (0, 1) to 1.
		/// </summary>
		public override int GetHashCode()
		{
			return DeltaX * 397 ^ DeltaY;
		}
	}
}
