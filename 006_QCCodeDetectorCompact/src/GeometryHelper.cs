/*
 * Static geometry helpers on integer QRCodePoint values. They compute Euclidean distance as the
 * magnitude of the difference, give an integer midpoint, and compare values within a tolerance
 * whose bounds are exclusive.
 */
using System;
namespace QCCodeDetectorCompact
{
	internal class GeometryHelper
	{
		public static float Distance(QRCodePoint first, QRCodePoint second)
		{
			QRCodePoint difference = new QRCodePoint(first.X - second.X, first.Y - second.Y);
			return GeometryHelper.Magnitude(difference);
		}
		public static float Magnitude(QRCodePoint point)
		{
			return (float)Math.Sqrt((double)(point.X * point.X + point.Y * point.Y));
		}
		public static QRCodePoint Midpoint(QRCodePoint first, QRCodePoint second)
		{
			return new QRCodePoint(GeometryHelper.MidpointCoordinate(first.X, second.X), GeometryHelper.MidpointCoordinate(first.Y, second.Y));
		}
		/// <summary>
		/// With an odd sum the half is truncated, then moved toward first for non-negative values:
		/// (3,4) gives 3 and (4,3) gives 4.
		/// </summary>
		public static int MidpointCoordinate(int first, int second)
		{
			int num = first + second;
			if (num % 2 == 0)
			{
				return num / 2;
			}
			return num / 2 + ((second > first) ? 0 : 1);
		}
		public static bool NearlyEqual(float value, float target)
		{
			return GeometryHelper.IsWithin(value, target, 0.15f);
		}
		/// <summary>
		/// A value exactly at target plus or minus tolerance fails, so NearlyEqual(1.15f, 1f) is
		/// false.
		/// </summary>
		public static bool IsWithin(float value, float target, float tolerance)
		{
			return value > target - tolerance && value < target + tolerance;
		}
	}
}
