/*
 * Builds and holds a four-cornered module grid. QRCode holds the corners, and the constructor
 * derives mean side lengths, unit directions and per-module step vectors from them.
 * FindGridFromSides walks a line through a centre looking for sides, ScanForGrid looks across each
 * side for an opposite side of similar length, and BuildFromCorners fits edges and checks the
 * quadrilateral before IGridSampler creates the grid. TryFindAlignmentPoint searches one image
 * column for a roughly square pattern near a given row. Rotate relabels the corners a quarter turn
 * and keeps the derived vectors consistent.
 */
using System;
using System.Drawing;
namespace QCCodeDetectorCompact
{
	internal class QRCodeModuleGrid : QRCode
	{
		/// <summary>
		/// Corners 1–2 and 3–4 are taken as width edges and 1–3 and 2–4 as height edges, and every
		/// derived field follows that layout.
		/// </summary>
		public float meanWidth;
		public float meanHeight;
		public FloatVector widthDirection;
		public FloatVector heightDirection;
		public float xResolution;
		public float yResolution;
		public FloatVector columnStep;
		public FloatVector rowStep;
		public QRCodeModuleGrid(QRCodeModuleGrid other) : base(other)
		{
			this.meanWidth = other.meanWidth;
			this.meanHeight = other.meanHeight;
			this.widthDirection = other.widthDirection;
			this.heightDirection = other.heightDirection;
			this.xResolution = other.xResolution;
			this.yResolution = other.yResolution;
			this.columnStep = other.columnStep;
			this.rowStep = other.rowStep;
		}
		public QRCodeModuleGrid(PointF corner1, PointF corner2, PointF corner3, PointF corner4, int res) : base(corner1, corner2, corner3, corner4)
		{
			// With a mean width of 70 pixels and res 7, xResolution is 10, so columnStep moves ten
			// pixels along widthDirection per module. heightDirection points from corner3 toward
			// corner1.
			this.meanWidth = ((corner1 - corner2).Diameter + (corner3 - corner4).Diameter) / 2f;
			this.meanHeight = ((corner1 - corner3).Diameter + (corner2 - corner4).Diameter) / 2f;
			this.widthDirection = (corner2 - corner1).Normalized;
			this.heightDirection = (corner1 - corner3).Normalized;
			this.xResolution = this.meanWidth / (float)res;
			this.yResolution = this.meanHeight / (float)res;
			this.columnStep = this.widthDirection * this.xResolution;
			this.rowStep = this.heightDirection * this.yResolution;
		}
		public static bool TryFindAlignmentPoint(ImageSampler sampler, QRCodePoint point1, QRCodePoint point2, QRCodePoint meanPoint, RunPatternFinder finder, IGridSampler gridSampler, out QRCodePoint top, out QRCodePoint bottom)
		{
			BitmapRow column = sampler.GetColumn(meanPoint.X);
			QRCodePoint point3;
			QRCodePoint point4;
			point3 = (point4 = meanPoint);
			top = QRCodePoint.GetEmpty;
			bottom = QRCodePoint.GetEmpty;
			// The window reaches the horizontal span between the two points, scaled by GetFloat1
			// plus one, on each side of meanPoint.Y, and is clamped to the column.
			int num = (int)((float)(point2.X - point1.X) * gridSampler.GetFloat1()) + 1;
			int num2 = meanPoint.Y - num;
			if (num2 < 0)
			{
				num2 = 0;
			}
			int num3 = meanPoint.Y + num;
			if (num3 > column.Length)
			{
				num3 = column.Length;
			}
			finder.FindBlock(column, num2, num3, 1, -1);
			int num4 = 2147483647;
			while (finder.NextMatch() != -1)
			{
				point3.Y = finder.FirstRunStart;
				point4.Y = finder.EndPosition;
				float num5 = (float)(point2.X - point1.X);
				float num6 = (float)(point4.Y - point3.Y);
				// A match is kept only if the horizontal span over its height lies strictly
				// between 0.7 and 1.3, and among those the one whose centre is nearest point1.Y
				// wins.
				if (GeometryHelper.IsWithin(num5 / num6, 1f, 0.3f))
				{
					int num7 = finder.CenterPosition - point1.Y;
					if (num7 < 0)
					{
						num7 = -num7;
					}
					if (num7 < num4)
					{
						num4 = num7;
						top = point3;
						bottom = point4;
					}
				}
			}
			// Success needs the best centre distance to be at most the horizontal span divided by
			// GetFloat2.
			return num4 <= (point2.X - point1.X) / gridSampler.GetFloat2();
		}
		public static QRCodeModuleGrid BuildFromCorners(ImageSampler sampler, QRCodePoint start1, QRCodePoint end1, QRCodePoint start2, QRCodePoint end2, IGridSampler gridSampler)
		{
			GridVector side = end1 - start1;
			GridVector firstStep;
			GridVector secondStep;
			// firstStep points back along the side's dominant axis, against the start1-to-end1
			// direction. secondStep is firstStep turned a quarter, mapping (x,y) to (-y,x).
			if (side.IsXDominant())
			{
				if (start1.X < end1.X)
				{
					firstStep = new GridVector(-1, 0);
					secondStep = new GridVector(0, -1);
				}
				else
				{
					firstStep = new GridVector(1, 0);
					secondStep = new GridVector(0, 1);
				}
			}
			else
			{
				if (start1.Y < end1.Y)
				{
					firstStep = new GridVector(0, -1);
					secondStep = new GridVector(1, 0);
				}
				else
				{
					firstStep = new GridVector(0, 1);
					secondStep = new GridVector(-1, 0);
				}
			}
			EdgeTracer tracer = new EdgeTracer(sampler);
			float length = side.Length;
			float divisor = gridSampler.GetFloat3();
			float moduleSize = length / divisor;
			bool dark = sampler.IsDark(start1);
			LineFitter firstFit = tracer.FitCorners(start1, end1, firstStep, moduleSize, dark);
			LineFitter secondFit = tracer.FitCorners(start2, end2, secondStep, moduleSize, dark);
			HomogeneousLine line1 = firstFit.FirstLine;
			HomogeneousLine line2 = firstFit.SecondLine;
			HomogeneousLine line3 = secondFit.FirstLine;
			HomogeneousLine line4 = secondFit.SecondLine;
			// Pairing the four fitted lines gives the corners: point–point2 lies on line4,
			// point–point3 on line1, point3–point4 on line3 and point2–point4 on line2.
			PointF point = line1.Intersect(line4);
			PointF point2 = line4.Intersect(line2);
			PointF point3 = line1.Intersect(line3);
			PointF point4 = line3.Intersect(line2);
			FloatVector edge1 = point2 - point;
			FloatVector edge2 = point3 - point;
			float diameter = edge2.Diameter;
			float diameter2 = edge1.Diameter;
			float diameter3 = (point2 - point4).Diameter;
			float diameter4 = (point3 - point4).Diameter;
			// Every side must be at least 6 pixels. Opposite sides must agree within 30% of the
			// point–point2 length and adjacent sides within 90%; a 40-pixel point–point2 side
			// gives a tolerance of 12.
			float tolerance = diameter2 * 0.3f;
			if (diameter >= 6f && diameter2 >= 6f && diameter3 >= 6f && diameter4 >= 6f && GeometryHelper.IsWithin(diameter, diameter3, tolerance) && GeometryHelper.IsWithin(diameter2, diameter4, tolerance) && GeometryHelper.IsWithin(diameter2, diameter, tolerance * 3f))
			{
				// This is the normalised dot product of the two edges at point, and the ±0.25
				// bound keeps that corner between about 75.5 and 104.5 degrees.
				float cosine = edge1 * edge2 / (diameter2 * diameter);
				if (GeometryHelper.IsWithin(cosine, 0f, 0.25f))
				{
					return gridSampler.CreateGrid(sampler, point, point2, point3, point4);
				}
			}
			return null;
		}
		public static QRCodeModuleGrid ScanForGrid(ImageSampler sampler, QRCodePoint start, QRCodePoint end, PatternCandidateSearch search, IGridSampler gridSampler)
		{
			QRCodePoint middle = (start + end) / 2;
			GridVector side = end - start;
			// The side is turned a quarter and scaled by 3/4 with integer division, so a side of
			// (40,0) gives (0,-30). The search line crosses the side's midpoint at right angles
			// for 1.5 side lengths.
			GridVector offset = new GridVector(side.DeltaY * 3 / 4, -side.DeltaX * 3 / 4);
			LineStepper stepper = new LineStepper(middle + offset, middle - offset);
			search.StartAt(stepper, true, -1);
			while (search.MoveNext())
			{
				QRCodePoint candidateStart = search.StartPoint;
				QRCodePoint candidateEnd = search.EndPoint;
				float length = (end - start).Length;
				float length2 = (candidateEnd - candidateStart).Length;
				// Only candidates within 30% of the given side's length are tried, and the first
				// one that yields a grid is returned.
				if (GeometryHelper.IsWithin(length / length2, 1f, 0.3f))
				{
					QRCodeModuleGrid result = QRCodeModuleGrid.BuildFromCorners(sampler, start, end, candidateStart, candidateEnd, gridSampler);
					if (result != null)
					{
						return result;
					}
				}
			}
			return null;
		}
		public static QRCodeModuleGrid FindGridFromSides(ImageSampler sampler, QRCodePoint start, QRCodePoint end, QRCodePoint center, PatternCandidateSearch sideSearch, PatternCandidateSearch gridSearch, IGridSampler gridSampler)
		{
			GridVector side = end - start;
			GridVector step = new GridVector(-1, 0);
			float length = side.Length;
			float divisor = gridSampler.GetFloat3();
			float moduleSize = length / divisor;
			bool dark = sampler.IsDark(start);
			EdgeTracer tracer = new EdgeTracer(sampler);
			tracer.FitEdge(start, step, moduleSize, dark);
			FloatVector direction = tracer.GetLine().Direction().Normalized;
			// Because step is (-1,0), num is the negated x component of the fitted direction. The
			// direction is flipped when needed so num ends non-negative.
			float num = direction * (FloatVector)step;
			if (num > 0f)
			{
				direction *= -1f;
			}
			else
			{
				num = -num;
			}
			// Dividing by that component makes each half of the search line reach 0.75 side
			// lengths horizontally: a side of 40 with num 0.8 gives num2 37.5.
			float num2 = side.Length * 0.75f / num;
			LineStepper stepper = new LineStepper((QRCodePoint)((PointF)center - direction * num2), (QRCodePoint)((PointF)center + direction * num2));
			sideSearch.StartAt(stepper, true, 0);
			while (sideSearch.MoveNext())
			{
				QRCodePoint candidateStart = sideSearch.StartPoint;
				QRCodePoint candidateEnd = sideSearch.EndPoint;
				QRCodeModuleGrid grid = QRCodeModuleGrid.ScanForGrid(sampler, candidateStart, candidateEnd, gridSearch, gridSampler);
				// A candidate grid counts only if it encloses the starting centre.
				if (grid != null && grid.Contains(center))
				{
					return grid;
				}
			}
			return null;
		}
		public PointF GetCenter()
		{
			// Averaging the two side midpoints equals taking the mean of all four corners.
			return ((this.FinderPattern1 + this.FinderPattern2) / 2f + (this.FinderPattern3 + this.FinderPattern4) / 2f) / 2f;
		}
		public void Rotate()
		{
			// Corners cycle as 1←2←4←3←1 and width and height values swap. The new width direction
			// and column step are the old height ones negated, which is what the constructor would
			// derive from the new corners. Four calls restore the original state.
			PointF finderPattern = this.FinderPattern1;
			this.FinderPattern1 = this.FinderPattern2;
			this.FinderPattern2 = this.FinderPattern4;
			this.FinderPattern4 = this.FinderPattern3;
			this.FinderPattern3 = finderPattern;
			float num = this.meanWidth;
			this.meanWidth = this.meanHeight;
			this.meanHeight = num;
			FloatVector temp = this.widthDirection;
			this.widthDirection = this.heightDirection * -1f;
			this.heightDirection = temp;
			float num2 = this.xResolution;
			this.xResolution = this.yResolution;
			this.yResolution = num2;
			temp = this.columnStep;
			this.columnStep = this.rowStep * -1f;
			this.rowStep = temp;
		}
	}
}
