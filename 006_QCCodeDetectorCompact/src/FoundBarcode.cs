/*
 * Carries one decoding result to callers: the decoded text, symbology, raw data, location, source
 * file, page and confidence. The decoder fills the internal fields, and callers see read-only
 * properties. File defaults to an empty string and Confidence to 1.
 */
using System.Drawing;

namespace QCCodeDetectorCompact
{
	public class FoundBarcode
	{
		internal string value;
		internal int[] barWidths;
		internal int[] rawData;
		internal SymbologyType symbology;
		private Rectangle boundingRectangle;
		internal string fileName = "";
		private Point origin;
		internal float confidence = 1f;
		internal int pageIndex;
		public string Value
		{
			get
			{
				return value;
			}
		}
		public int[] RawData
		{
			get
			{
				return rawData;
			}
		}
		public SymbologyType Type
		{
			get
			{
				return symbology;
			}
		}
		internal Rectangle BoundingRectangle
		{
			get
			{
				return boundingRectangle;
			}
			set
			{
				boundingRectangle = value;
			}
		}
		internal Point Origin
		{
			get
			{
				return origin;
			}
			set
			{
				origin = value;
			}
		}
		/// <summary>
		/// Shifts the bounding box by Origin into outer image coordinates. Bounds at (5, 5) with
		/// Origin (100, 200) give X 105 and Y 205, with the size unchanged.
		/// </summary>
		public Rectangle Rect
		{
			get
			{
				Rectangle result = BoundingRectangle;
				result.X += Origin.X;
				result.Y += Origin.Y;
				return result;
			}
		}
		public int Page
		{
			get
			{
				return pageIndex;
			}
		}
		public string File
		{
			get
			{
				return fileName;
			}
		}
		public float Confidence
		{
			get
			{
				return confidence;
			}
		}
		public override string ToString()
		{
			return value;
		}
	}
}
