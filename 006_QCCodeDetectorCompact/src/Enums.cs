/*
 * Plain enumerations for threshold method, symbology, segment mode, scan phase, direction,
 * priority and polarity. Members take values from 0 in declaration order, so reordering changes
 * their numeric values.
 */
namespace QCCodeDetectorCompact
{

    public enum OneDThresholdFilterMethod
    {
        WholeImage,
        Block
    }

    public enum SymbologyType
    {
        Code128,
        GS1,
        I2of5,
        QRCode
    }

    internal enum SegmentMode
    {
        Numeric,
        Alphanumeric,
        Byte,
        Kanji
    }

    internal enum ScanPhase
    {
        Initial,
        Second,
        Third,
        Fourth,
        Final,
    }

    internal enum Direction
    {
        North,
        East,
        South,
        West
    }

    internal enum Priority
    {
        Lowest,
        Low,
        Medium,
        High
    }

    internal enum Polarity
    {
        Negative,
        Positive,
    }
}
