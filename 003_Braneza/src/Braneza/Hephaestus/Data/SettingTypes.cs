/*
 * Names the three kinds of value a setting can hold, numbered 0 to 2 in declaration order.
 */
using System;

namespace Braneza.Hephaestus.Data
{
    public enum SettingTypes
    {
        String,
        Double,
        DateTime
    }
}
