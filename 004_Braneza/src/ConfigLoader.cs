/*
 * Allocates a SettingNames array of the given length with default elements; a negative length
 * throws OverflowException.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class ConfigLoader
    {
        internal static SettingNames[] ClearProject(int activeVariable)
        {
            return new SettingNames[activeVariable];
        }
    }
}
