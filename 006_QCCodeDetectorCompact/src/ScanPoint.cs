/*
 * Tracks aged scan points, treats points within 3 units on both axes as equal, and prunes points
 * that lag the current age by more than 2.
 */
namespace QCCodeDetectorCompact
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	internal class ScanPoint
	{
		public int X;
		public int Y;
		public int Age;
		public ScanPoint(int x, int y, int age)
		{
			this.X = x;
			this.Y = y;
			this.Age = age;
		}
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		public override bool Equals(object obj)
		{
			if (obj.GetType() == typeof(ScanPoint))
			{
				ScanPoint other = (ScanPoint)obj;
				// Both axis gaps must be at most 3, so (10,10) equals (13,7) but not (14,10).
				return this.Distance(other.X, this.X) <= 3 && this.Distance(other.Y, this.Y) <= 3;
			}
			return base.Equals(obj);
		}
		private int Distance(int first, int second)
		{
			int num = first - second;
			if (num < 0)
			{
				return -num;
			}
			return num;
		}
		/// <summary>
		/// Stale points are collected first and removed in a second pass, because the list cannot
		/// change during enumeration.
		/// </summary>
		public static LinkedList<ScanPoint> RemoveStale(LinkedList<ScanPoint> points, int currentAge)
		{
			ScanPoint.staleBuffer.Clear();
			IEnumerator<ScanPoint> enumerator = points.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ScanPoint current = enumerator.Current;
					// With currentAge 10, ages 7 and below are stale, while 8 and 9 stay.
					if (current.Age < currentAge - 2)
					{
						ScanPoint.staleBuffer.AddLast(current);
					}
				}
			}
			finally
			{
				enumerator.Dispose();
			}
			enumerator = ScanPoint.staleBuffer.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ScanPoint current2 = enumerator.Current;
					points.Remove(current2);
				}
			}
			finally
			{
				enumerator.Dispose();
			}
			// The returned list is the shared static buffer, which the next call clears.
			return ScanPoint.staleBuffer;
		}
		private static LinkedList<ScanPoint> staleBuffer = new LinkedList<ScanPoint>();
	}
}
