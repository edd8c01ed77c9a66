/*
 * Declares an abstract base that exposes a segment Mode and requires each subclass to supply its
 * own ToString.
 */
namespace QCCodeDetectorCompact
{
	internal abstract class SymbologyProvider
	{
		public abstract SegmentMode Mode
		{
			get;
		}
		public abstract string ToString();
	}
}
