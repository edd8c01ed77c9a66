/*
 * Enumerates six result codes with explicit values 0 through 5; OK is 1, not 0.
 */
namespace Braneza.Charon.Communication
{
    public enum RawDataAnswer
    {
        ALREADY_RUNNING = 0,
        OK = 1,
        ZEROS_MISSING = 2,
        UNKNOWN_ANSWERBYTE = 3,
        STOPPED_EXTERNALLY = 4,
        STOPPED_BYTIME = 5,
    }
}
