/*
 * Builds a vertically growing segment by adding one run per scanned row, keeping each row's left
 * and right edge points in order along with the sum of widths. Extend moves the base class's
 * fields to the newest row. The public Number, StartColumn, EndColumn and Y keep the first row's
 * values. The middle-edge and average-width queries read the stored lists.
 */
using System.Collections.Generic;

namespace QCCodeDetectorCompact
{
	internal class ScanLineSegment : ScanLineBase
	{
		public int Number;

		public int StartColumn;

		public int EndColumn;

		public int Y;

		private LinkedList<QRCodePoint> leftEdges;

		private LinkedList<QRCodePoint> rightEdges;

		private int totalWidth;

		public ScanLineSegment(int number, int startColumn, int endColumn, int y)
			: base(startColumn, endColumn, y)
		{
			this.Number = number;
			this.StartColumn = startColumn;
			this.EndColumn = endColumn;
			this.Y = y;
			this.leftEdges = new LinkedList<QRCodePoint>();
			this.leftEdges.AddLast(new QRCodePoint(startColumn, y));
			this.rightEdges = new LinkedList<QRCodePoint>();
			this.rightEdges.AddLast(new QRCodePoint(endColumn, y));
			this.totalWidth = endColumn - startColumn;
		}

		public void Extend(int startColumn, int endColumn, int y)
		{
			this.int_0 = startColumn;
			this.int_1 = endColumn;
			this.int_2 = y;
			this.leftEdges.AddLast(new QRCodePoint(startColumn, y));
			this.rightEdges.AddLast(new QRCodePoint(endColumn, y));
			this.totalWidth = this.totalWidth + (endColumn - startColumn);
		}

		public QRCodePoint GetMiddleLeft()
		{
			IEnumerator<QRCodePoint> enumerator = this.leftEdges.GetEnumerator();
			// (Count + 1) / 2 steps land on the middle entry for odd counts and the earlier of the
			// two middle entries for even counts: 3 edges give the 2nd, and 4 edges also give the
			// 2nd.
			for (int i = 0; i < (this.leftEdges.Count + 1) / 2; i++)
			{
				enumerator.MoveNext();
			}
			return enumerator.Current;
		}

		public void GetMiddleEdges(out QRCodePoint left, out QRCodePoint right)
		{
			IEnumerator<QRCodePoint> enumerator = this.leftEdges.GetEnumerator();
			IEnumerator<QRCodePoint> enumerator1 = this.rightEdges.GetEnumerator();
			for (int i = 0; i < (this.leftEdges.Count + 1) / 2; i++)
			{
				enumerator.MoveNext();
				enumerator1.MoveNext();
			}
			left = enumerator.Current;
			right = enumerator1.Current;
		}

		public float GetAverageWidth()
		{
			// Rows of width 4 and 6 average 5; Count is at least 1 because the constructor stores
			// the first row.
			return (float)this.totalWidth / (float)this.leftEdges.Count;
		}
	}
}
