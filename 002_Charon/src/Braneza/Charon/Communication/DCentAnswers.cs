/*
 * Lists the answer codes: DCENTANSWER_NOTHING is -1 and DCENTANSWER_NULL is 0, apart from the
 * positive codes, and no two members share a value.
 */
namespace Braneza.Charon.Communication
{
    public enum DCentAnswers
    {
        DCENTANSWER_NOTHING = -1,
        DCENTANSWER_NULL = 0,
        DCENTANSWER_ACK = 65,
        DCENTANSWER_ACK2 = 97,
        DCENTANSWER_ERROR = 69,
        DCENTANSWER_BUSY = 66,
        DCENTANSWER_WBCRAWPACKET = 80,
        DCENTANSWER_RBCRAWPACKET = 112,
        DCENTANSWER_LASERRAWPACKET = 76,
    }
}
