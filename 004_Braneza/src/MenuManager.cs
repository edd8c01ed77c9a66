/*
 * Casts an object to SettingAttribute, the type whose handle ContextConverter returns.
 */
using Braneza.Hephaestus.Data;

namespace Braneza
{
    internal sealed class MenuManager
    {
        internal static SettingAttribute ClearProject(object activeVariable)
        {
            return (SettingAttribute)activeVariable;
        }
    }
}
