/*
 * Walks the pixels of a line one at a time in the style of Bresenham's algorithm. A constructor
 * picks the major axis and the sign of each axis step. StepForward and StepBack move one pixel
 * along the major axis and shift the minor axis whenever the fractional offset in error passes
 * half a pixel. Position adds that offset to the pixel centre to give a sub-pixel point, and
 * remaining counts the steps left for IsFinished.
 */
using System.Drawing;
namespace QCCodeDetectorCompact
{
	internal class LineStepper
	{
		private QRCodePoint start;

		private QRCodePoint end;

		private int remaining;

		private QRCodePoint current;

		private QRCodePoint step;

		private bool alongY;

		private float error;

		private float slope;

		/// <summary>
		/// Pixel centre plus the minor-axis offset, signed by the step direction on that axis.
		/// </summary>
		public PointF Position
		{
			get
			{
				if (!this.alongY)
				{
					return (PointF)this.current + new FloatVector(0.5f, 0.5f + this.error * (float)this.step.Y);
				}
				return (PointF)this.current + new FloatVector(0.5f + this.error * (float)this.step.X, 0.5f);
			}
		}
		public QRCodePoint Current
		{
			get
			{
				return this.current;
			}
		}
		public LineStepper(LineStepper other)
		{
			this.start = other.start;
			this.end = other.end;
			this.remaining = other.remaining;
			this.current = other.current;
			this.step = other.step;
			this.alongY = other.alongY;
			this.error = other.error;
			this.slope = other.slope;
		}
		public LineStepper(int startX, int endX, int y)
		{
			this.start = new QRCodePoint(startX, y);
			this.end = new QRCodePoint(endX, y);
			this.current = this.start;
			this.step = new QRCodePoint(1, 0);
			this.slope = (this.error = 0f);
			this.alongY = false;
			// IsFinished waits for remaining to go negative, so the end pixel is visited: startX 3
			// and endX 5 visit 3, 4 and 5 before it turns true.
			this.remaining = endX - startX;
		}
		public LineStepper(QRCodePoint from, QRCodePoint to)
		{
			this.start = from;
			this.end = to;
			int num = to.X - from.X;
			int num2 = to.Y - from.Y;
			// The axis with the larger absolute delta becomes the major axis, and step holds each
			// delta's sign. A zero Y delta takes the -1 Y branch, but its slope of 0 never moves
			// Y.
			if (num >= 0)
			{
				if (num2 > 0)
				{
					if (num >= num2)
					{
						this.step = (QRCodePoint)new Point(1, 1);
						this.alongY = false;
						this.remaining = num;
					}
					else
					{
						this.step = (QRCodePoint)new Point(1, 1);
						this.alongY = true;
						this.remaining = num2;
					}
				}
				else if (num >= -num2)
				{
					this.step = (QRCodePoint)new Point(1, -1);
					this.alongY = false;
					this.remaining = num;
				}
				else
				{
					this.step = (QRCodePoint)new Point(1, -1);
					this.alongY = true;
					this.remaining = -num2;
				}
			}
			else if (num2 > 0)
			{
				if (-num >= num2)
				{
					this.step = (QRCodePoint)new Point(-1, 1);
					this.alongY = false;
					this.remaining = -num;
				}
				else
				{
					this.step = (QRCodePoint)new Point(-1, 1);
					this.alongY = true;
					this.remaining = num2;
				}
			}
			else if (-num >= -num2)
			{
				this.step = (QRCodePoint)new Point(-1, -1);
				this.alongY = false;
				this.remaining = -num;
			}
			else
			{
				this.step = (QRCodePoint)new Point(-1, -1);
				this.alongY = true;
				this.remaining = -num2;
			}
			this.current = from;
			this.error = 0f;
			// Multiplying by the step signs makes slope the absolute minor/major ratio. For (0,0)
			// to (10,4) it is 0.4, and error reaches 0.8, 0.6, 0.8, 0.6 on steps 2, 4, 7 and 9,
			// which move Y to end at (10,4).
			this.slope = ((!this.alongY) ? ((float)num2 * (float)this.step.Y / (float)num * (float)this.step.X) : ((float)num * (float)this.step.X / (float)num2 * (float)this.step.Y));
		}
		public LineStepper(PointF origin, FloatVector direction)
		{
			if (direction.X >= 0f)
			{
				if (direction.Y > 0f)
				{
					if (direction.X >= direction.Y)
					{
						this.step = (QRCodePoint)new Point(1, 1);
						this.alongY = false;
					}
					else
					{
						this.step = (QRCodePoint)new Point(1, 1);
						this.alongY = true;
					}
				}
				else if (direction.X >= -direction.Y)
				{
					this.step = (QRCodePoint)new Point(1, -1);
					this.alongY = false;
				}
				else
				{
					this.step = (QRCodePoint)new Point(1, -1);
					this.alongY = true;
				}
			}
			else if (direction.Y > 0f)
			{
				if (-direction.X >= direction.Y)
				{
					this.step = (QRCodePoint)new Point(-1, 1);
					this.alongY = false;
				}
				else
				{
					this.step = (QRCodePoint)new Point(-1, 1);
					this.alongY = true;
				}
			}
			else if (-direction.X >= -direction.Y)
			{
				this.step = (QRCodePoint)new Point(-1, -1);
				this.alongY = false;
			}
			else
			{
				this.step = (QRCodePoint)new Point(-1, -1);
				this.alongY = true;
			}
			this.current = origin.method_2();
			// error becomes the ray's signed minor-axis distance from the start pixel's centre,
			// taken where the ray crosses the centre of that pixel's major-axis column (parameter
			// num).
			if (!this.alongY)
			{
				float num = (this.current.X - origin.X + 0.5f) / direction.X;
				this.error = (origin.Y + direction.Y * num - ((float)this.current.Y + 0.5f)) * (float)this.step.Y;
				this.slope = direction.Y * (float)this.step.Y / direction.X * (float)this.step.X;
				return;
			}
			float num2 = (this.current.Y - origin.Y + 0.5f) / direction.Y;
			this.error = (origin.X + direction.X * num2 - ((float)this.current.X + 0.5f)) * (float)this.step.X;
			this.slope = direction.X * (float)this.step.X / direction.Y * (float)this.step.Y;
		}
		/// <summary>
		/// Clears the sub-pixel offset; step, slope and remaining stay as they were.
		/// </summary>
		public void Reset(QRCodePoint point)
		{
			this.current = point;
			this.error = 0f;
		}
		public bool IsFinished()
		{
			return this.remaining < 0;
		}
		/// <summary>
		/// The major axis always advances. The minor axis moves only when error exceeds 0.5, and
		/// then error drops by one.
		/// </summary>
		public void StepForward()
		{
			if (this.alongY)
			{
				this.current.Y = this.current.Y + this.step.Y;
			}
			else
			{
				this.current.X = this.current.X + this.step.X;
			}
			this.error += this.slope;
			if (this.error > 0.5f)
			{
				this.error -= 1f;
				if (this.alongY)
				{
					this.current.X = this.current.X + this.step.X;
				}
				else
				{
					this.current.Y = this.current.Y + this.step.Y;
				}
			}
			this.remaining--;
		}
		/// <summary>
		/// Mirror of StepForward: the minor axis moves back when error falls below -0.5, and
		/// remaining grows by one.
		/// </summary>
		public void StepBack()
		{
			if (this.alongY)
			{
				this.current.Y = this.current.Y - this.step.Y;
			}
			else
			{
				this.current.X = this.current.X - this.step.X;
			}
			this.error -= this.slope;
			if (this.error < -0.5f)
			{
				this.error += 1f;
				if (this.alongY)
				{
					this.current.X = this.current.X - this.step.X;
				}
				else
				{
					this.current.Y = this.current.Y - this.step.Y;
				}
			}
			this.remaining++;
		}
	}
}
