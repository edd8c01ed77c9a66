/*
 * Reads a binarized image through CustomImage and provides the probes used during detection: point
 * tests, a sub-pixel light value, edge searches along lines, centre refinement and a threshold
 * measured along a segment. IsDark, and every probe built on it, treats pixels outside the image
 * as light. The line probes walk with LineStepper and stop on leaving the image. FindPatternEnd
 * returns QRCodePoint.GetEmpty when it fails.
 */
using System;
using System.Drawing;

namespace QCCodeDetectorCompact
{
	internal class ImageSampler
	{
		private CustomImage customImage;
		private float threshold;
		public float Threshold
		{
			get
			{
				return threshold;
			}
			set
			{
				threshold = value;
			}
		}
		public ImageSampler(CustomImage cImage)
		{
			customImage = cImage;
		}
		public bool IsColumnInBounds(int x)
		{
			return x >= 0 && x < customImage.Width;
		}
		public bool IsRowInBounds(int y)
		{
			return y >= 0 && y < customImage.Height;
		}
		public bool IsRowInBounds(float y)
		{
			return y >= 0f && y < (float)customImage.Height;
		}
		public bool IsPointInBounds(QRCodePoint point)
		{
			return IsColumnInBounds(point.X) && IsRowInBounds(point.Y);
		}
		public BitmapRow GetColumn(int index)
		{
			return customImage.InitColumn(index);
		}
		public bool IsDark(QRCodePoint point)
		{
			return IsDark(point.X, point.Y);
		}
		/// <summary>
		/// Bounds are checked before InitRow, so any point outside the image reads as light and
		/// nothing throws.
		/// </summary>
		public bool IsDark(int x, int y)
		{
			return y >= 0 && y < customImage.Height && x >= 0 && x < customImage.Width && customImage.InitRow(y)[x];
		}
		public float GetLightValue(QRCodePoint point)
		{
			if (!IsDark(point))
			{
				return 1f;
			}
			return 0f;
		}
		public bool IsBlack(QRCodePoint point)
		{
			return IsDark(point);
		}
		public bool IsDarkSample(PointF point)
		{
			return SampleLuminance(point) < threshold;
		}
		/// <summary>
		/// Blends the four pixels nearest the point by distance from their centres, counting light
		/// as 1 and dark as 0. Each branch picks the neighbour column and row on the side of the
		/// point's half-pixel. It mirrors dx and dy so that 0.5 + d is the weight of the containing
		/// pixel. For (10.2, 5.7), pixels (10,5), (9,5), (10,6) and (9,6) get weights 0.56, 0.24,
		/// 0.14 and 0.06.
		/// </summary>
		public float SampleLuminance(PointF point)
		{
			QRCodePoint origin = new QRCodePoint((int)Math.Floor(point.X), (int)Math.Floor(point.Y));
			float dx = point.X - (float)origin.X;
			float dy = point.Y - (float)origin.Y;
			QRCodePoint[] neighbours = new QRCodePoint[4];
			if (dx < 0.5f)
			{
				if (dy < 0.5f)
				{
					neighbours[0] = new QRCodePoint(origin.X, origin.Y);
					neighbours[1] = new QRCodePoint(origin.X - 1, origin.Y);
					neighbours[2] = new QRCodePoint(origin.X, origin.Y - 1);
					neighbours[3] = new QRCodePoint(origin.X - 1, origin.Y - 1);
				}
				else
				{
					neighbours[0] = new QRCodePoint(origin.X, origin.Y);
					neighbours[1] = new QRCodePoint(origin.X - 1, origin.Y);
					neighbours[2] = new QRCodePoint(origin.X, origin.Y + 1);
					neighbours[3] = new QRCodePoint(origin.X - 1, origin.Y + 1);
					dy = 1f - dy;
				}
			}
			else if (dy < 0.5f)
			{
				neighbours[0] = new QRCodePoint(origin.X, origin.Y);
				neighbours[1] = new QRCodePoint(origin.X + 1, origin.Y);
				neighbours[2] = new QRCodePoint(origin.X, origin.Y - 1);
				neighbours[3] = new QRCodePoint(origin.X + 1, origin.Y - 1);
				dx = 1f - dx;
			}
			else
			{
				neighbours[0] = new QRCodePoint(origin.X, origin.Y);
				neighbours[1] = new QRCodePoint(origin.X + 1, origin.Y);
				neighbours[2] = new QRCodePoint(origin.X, origin.Y + 1);
				neighbours[3] = new QRCodePoint(origin.X + 1, origin.Y + 1);
				dx = 1f - dx;
				dy = 1f - dy;
			}
			float value0 = GetLightValue(neighbours[0]);
			float value1 = GetLightValue(neighbours[1]);
			float value2 = GetLightValue(neighbours[2]);
			float value3 = GetLightValue(neighbours[3]);
			return value0 * (0.5f + dx) * (0.5f + dy) + value1 * (0.5f - dx) * (0.5f + dy) + value2 * (0.5f + dx) * (0.5f - dy) + value3 * (0.5f - dx) * (0.5f - dy);
		}
		/// <summary>
		/// Walks from start while inside the image and stops once a dark run is longer than
		/// tolerance pixels. It returns the edge of the last pixel before that run. With tolerance
		/// 2, the sequence light, dark, light, dark, dark, dark stops on the third dark and keeps
		/// the light pixel before it.
		/// </summary>
		public PointF FindTransition(PointF start, FloatVector direction, int tolerance)
		{
			LineStepper stepper = new LineStepper((QRCodePoint)start, (QRCodePoint)(start + direction * 20f));
			QRCodePoint lastPoint = stepper.Current;
			int changes = 0;
			bool wasDark = IsDark(stepper.Current);
			while (IsPointInBounds(stepper.Current))
			{
				bool isDark = IsDark(stepper.Current);
				// changes counts dark pixels since the last light one, and wasDark and lastPoint
				// stay frozen while it is non-zero.
				if (wasDark == isDark)
				{
					changes = 0;
				}
				else if (!wasDark && isDark)
				{
					changes++;
				}
				if (changes > tolerance)
				{
					break;
				}
				if (changes == 0)
				{
					wasDark = isDark;
					lastPoint = stepper.Current;
				}
				stepper.StepForward();
			}
			PointF result = (PointF)lastPoint;
			// Moves onto the side of the pixel that faces the walk: +1 on an axis where the walk
			// went towards larger values, 0 towards smaller ones, and +0.5 on an axis with no
			// movement.
			GridVector delta = lastPoint - stepper.Current;
			if (delta.DeltaX < 0)
			{
				result.X += 1f;
			}
			else if (delta.DeltaX == 0)
			{
				result.X += 0.5f;
			}
			if (delta.DeltaY < 0)
			{
				result.Y += 1f;
			}
			else if (delta.DeltaY == 0)
			{
				result.Y += 0.5f;
			}
			return result;
		}
		/// <summary>
		/// Skips forward to the first pixel of the wanted colour and follows that run. It returns
		/// the midpoint between the run's last position and the first position after it, which is
		/// the run's far boundary.
		/// </summary>
		public PointF FindRunCenter(PointF start, FloatVector direction, float size, bool dark)
		{
			LineStepper stepper = new LineStepper(start, direction);
			if (IsBlack(stepper.Current) != dark)
			{
				stepper.StepForward();
				while (IsPointInBounds(stepper.Current) && IsBlack(stepper.Current) != dark)
				{
					stepper.StepForward();
				}
			}
			PointF runEnd = stepper.Position;
			stepper.StepForward();
			while (IsPointInBounds(stepper.Current) && IsBlack(stepper.Current) == dark)
			{
				runEnd = stepper.Position;
				stepper.StepForward();
			}
			return (stepper.Position + runEnd) / 2f;
		}
		/// <summary>
		/// Finds the last pixel of the wanted colour along direction, or steps back until that
		/// colour appears if start has the other colour. It sets edge to that pixel's side facing
		/// direction. A start outside the image is accepted if the image is reached within 10
		/// steps. If the first in-bounds pixel has the wrong colour, the outside pixel before it is
		/// returned.
		/// </summary>
		public QRCodePoint FindPatternEnd(QRCodePoint start, GridVector direction, bool dark, out PointF edge)
		{
			edge = PointF.Empty;
			LineStepper stepper = new LineStepper(start, start + direction);
			QRCodePoint last = QRCodePoint.GetEmpty;
			if (!IsPointInBounds(start))
			{
				int remaining = 10;
				while (!IsPointInBounds(stepper.Current) && remaining > 0)
				{
					last = stepper.Current;
					stepper.StepForward();
					remaining--;
				}
				if (remaining == 0)
				{
					return QRCodePoint.GetEmpty;
				}
				if (IsBlack(stepper.Current) != dark)
				{
					edge = GetEdgePoint(last, direction);
					return last;
				}
			}
			if (IsBlack(stepper.Current) == dark)
			{
				while (IsPointInBounds(stepper.Current))
				{
					if (IsBlack(stepper.Current) != dark)
					{
						break;
					}
					last = stepper.Current;
					stepper.StepForward();
				}
				if (!IsPointInBounds(last))
				{
					return QRCodePoint.GetEmpty;
				}
				edge = GetEdgePoint(last, direction);
				return last;
			}
			while (IsPointInBounds(stepper.Current))
			{
				if (IsBlack(stepper.Current) == dark)
				{
					break;
				}
				stepper.StepBack();
			}
			if (!IsPointInBounds(stepper.Current))
			{
				return QRCodePoint.GetEmpty;
			}
			edge = GetEdgePoint(stepper.Current, direction);
			return stepper.Current;
		}
		/// <summary>
		/// Maps a pixel to the midpoint of one side: (1, 0) gives the right side (x+1, y+0.5), (-1,
		/// 0) the left, (0, 1) the bottom, and any other step the top.
		/// </summary>
		private PointF GetEdgePoint(QRCodePoint point, GridVector direction)
		{
			PointF result = (PointF)point;
			if (direction.DeltaX == -1)
			{
				result.Y += 0.5f;
			}
			else if (direction.DeltaX == 1)
			{
				result += new FloatVector(1f, 0.5f);
			}
			else if (direction.DeltaY == 1)
			{
				result += new FloatVector(0.5f, 1f);
			}
			else
			{
				result.X += 0.5f;
			}
			return result;
		}
		public bool IsSampleDark(PointF point, float width, float height, FloatVector xStep, FloatVector yStep)
		{
			return IsDarkSample(point);
		}
		/// <summary>
		/// Re-centres along xStep first, then along yStep from the already moved centre. If both
		/// one-step neighbours differ from the wanted colour, it averages the run boundaries on
		/// both sides. If only one differs, it moves half a step inward from that side's boundary.
		/// A move is kept only if each boundary used has a Diameter under 0.85 × width or height,
		/// for example under 8.5 for a width of 10.
		/// </summary>
		public PointF RefineCenter(PointF center, bool dark, float width, float height, FloatVector xStep, FloatVector yStep)
		{
			bool leftDark = IsSampleDark(center - xStep, width, height, xStep, yStep);
			bool rightDark = IsSampleDark(center + xStep, width, height, xStep, yStep);
			if (leftDark != dark && rightDark != dark)
			{
				PointF leftCenter = FindRunCenter(center, -xStep, width, dark);
				PointF rightCenter = FindRunCenter(center, xStep, width, dark);
				if (new FloatVector(leftCenter.X - center.X, leftCenter.Y - center.Y).Diameter < width * 0.85f && new FloatVector(rightCenter.X - center.X, rightCenter.Y - center.Y).Diameter < width * 0.85f)
				{
					center = new PointF((leftCenter.X + rightCenter.X) / 2f, (leftCenter.Y + rightCenter.Y) / 2f);
				}
			}
			else if (leftDark != dark)
			{
				PointF leftCenter = FindRunCenter(center, -xStep, width, dark);
				if (new FloatVector(leftCenter.X - center.X, leftCenter.Y - center.Y).Diameter < width * 0.85f)
				{
					center = leftCenter + xStep / 2f;
				}
			}
			else if (rightDark != dark)
			{
				PointF rightCenter = FindRunCenter(center, xStep, width, dark);
				if (new FloatVector(rightCenter.X - center.X, rightCenter.Y - center.Y).Diameter < width * 0.85f)
				{
					center = rightCenter - xStep / 2f;
				}
			}
			bool topDark = IsSampleDark(center - yStep, width, height, xStep, yStep);
			bool bottomDark = IsSampleDark(center + yStep, width, height, xStep, yStep);
			if (topDark != dark && bottomDark != dark)
			{
				PointF topCenter = FindRunCenter(center, -yStep, height, dark);
				PointF bottomCenter = FindRunCenter(center, yStep, height, dark);
				if (new FloatVector(topCenter.X - center.X, topCenter.Y - center.Y).Diameter < height * 0.85f && new FloatVector(bottomCenter.X - center.X, bottomCenter.Y - center.Y).Diameter < height * 0.85f)
				{
					center = new PointF((topCenter.X + bottomCenter.X) / 2f, (topCenter.Y + bottomCenter.Y) / 2f);
				}
			}
			else if (topDark != dark)
			{
				PointF topCenter = FindRunCenter(center, -yStep, height, dark);
				if (new FloatVector(topCenter.X - center.X, topCenter.Y - center.Y).Diameter < height * 0.85f)
				{
					center = topCenter + yStep / 2f;
				}
			}
			else if (bottomDark != dark)
			{
				PointF bottomCenter = FindRunCenter(center, yStep, height, dark);
				if (new FloatVector(bottomCenter.X - center.X, bottomCenter.Y - center.Y).Diameter < height * 0.85f)
				{
					center = bottomCenter - yStep / 2f;
				}
			}
			return center;
		}
		/// <summary>
		/// Sets Threshold halfway between the lowest and highest light values met along the
		/// segment. Because those values are 0 or 1, a mixed segment gives 0.5 and a uniform one
		/// gives 0 or 1.
		/// </summary>
		public void MeasureThreshold(QRCodePoint from, QRCodePoint to)
		{
			LineStepper stepper = new LineStepper(from, to);
			float max = 0f;
			float min = 1f;
			while (!stepper.IsFinished())
			{
				float value = GetLightValue(stepper.Current);
				if (value < min)
				{
					min = value;
				}
				if (value > max)
				{
					max = value;
				}
				stepper.StepForward();
			}
			Threshold = (max + min) / 2f;
		}
	}
}
