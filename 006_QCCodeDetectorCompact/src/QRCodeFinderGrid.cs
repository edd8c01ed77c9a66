/*
 * Module grid for a finder pattern. The corners are converted to PointF and the grid is built
 * seven modules across, with the finder's 1:1:3:1:1 run ratio and a 1:1 separator ratio kept as
 * shared tables.
 */
using System.Drawing;
namespace QCCodeDetectorCompact
{
	internal class QRCodeFinderGrid : QRCodeModuleGrid
	{
		public QRCodeFinderGrid(QRCodePoint corner1, QRCodePoint corner2, QRCodePoint corner3, QRCodePoint corner4) : base((PointF)corner1, (PointF)corner2, (PointF)corner3, (PointF)corner4, 7)
		{
		}
		public QRCodeFinderGrid(QRCodeFinderGrid other) : base(other)
		{
		}
		public static int[][] FinderRatios = new int[][]
{
			new int[]
			{
				1,
				1,
				3,
				1,
				1
			}
};
		public static int[] SeparatorRatio = new int[]
{
			1,
			1
};
	}
}
