/*
 * Standby delays; None is 0, so it is the value of any unset field of this type.
 */
namespace Braneza.Hephaestus.Data
{
    public enum StandbyTimes
    {
        None,
        FiveMinutes,
        TwentyFiveMinutes
    }
}
