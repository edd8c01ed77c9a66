/*
 * Two unit characteristic kinds; None is 0, so it is what an unset value holds.
 */
namespace Braneza.Hephaestus.Data
{
    public enum UnitCharacteristicTypes
    {
        None,

        Default
    }
}
