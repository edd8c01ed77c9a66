/*
 * Checks whether four image corners enclose a square ring pattern seven modules across, and
 * returns the corner grid if so or null if not. CreateGrid divides the grid's mean width and
 * height by 7 to get one module step, then reads points around the centre with
 * ImageSampler.SampleLuminance, where 1 is light and 0 is dark.
 */
using System.Drawing;

namespace QCCodeDetectorCompact
{
	internal class CornerTransformBuilder : IGridSampler
	{
		public float GetFloat1()
		{
			return 1f;
		}
		public float GetFloat2()
		{
			return 3f / 7f;
		}
		public int GetFloat3()
		{
			return 7;
		}
		public QRCodeModuleGrid CreateGrid(ImageSampler sampler, PointF cornerA, PointF cornerB, PointF cornerC, PointF cornerD)
		{
			QRCodeFinderGrid finderGrid = new QRCodeFinderGrid((QRCodePoint)cornerA, (QRCodePoint)cornerB, (QRCodePoint)cornerC, (QRCodePoint)cornerD);
			FloatVector xStep = finderGrid.widthDirection * finderGrid.meanWidth / (float)GetFloat3();
			FloatVector yStep = finderGrid.heightDirection * finderGrid.meanHeight / (float)GetFloat3();
			PerspectiveGrid grid = new PerspectiveGrid(finderGrid.GetCenter(), xStep, yStep);
			// Columns -2 to 1 of rows ±3 must read mostly dark (at most 0.7), and rows ±2 mostly
			// light (at least 0.3). A single miss rejects the grid.
			for (int i = -2; i < 2; i++)
			{
				if (sampler.SampleLuminance(grid.ToImagePoint(i, -3)) > 0.7f)
				{
					return null;
				}
				if (sampler.SampleLuminance(grid.ToImagePoint(i, -2)) < 0.3f)
				{
					return null;
				}
				if (sampler.SampleLuminance(grid.ToImagePoint(i, 2)) < 0.3f)
				{
					return null;
				}
				if (sampler.SampleLuminance(grid.ToImagePoint(i, 3)) > 0.7f)
				{
					return null;
				}
			}
			return finderGrid;
		}
	}
}
