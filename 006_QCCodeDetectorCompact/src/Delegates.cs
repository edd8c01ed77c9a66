/*
 * Delegate types: a predicate over two integer coordinates, and a SymbologyProvider factory that
 * reads a bit stream at a position passed by ref.
 */
namespace QCCodeDetectorCompact
{
    internal delegate bool PixelPredicate(int x, int j);

    internal delegate SymbologyProvider SegmentFactory(int version, System.Collections.BitArray dataStream, ref int index);

}
