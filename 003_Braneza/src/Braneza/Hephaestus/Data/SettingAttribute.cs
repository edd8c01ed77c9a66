/*
 * Describes a setting through three values: its binding property type, its level and its value
 * type. The shorter constructors chain into the full one, so a bare binding type gets level Pod
 * and type string.
 */
using System;

namespace Braneza.Hephaestus.Data
{
    public class SettingAttribute : Attribute
        {
            /// <summary>
            /// Fills in SettingLevels.Pod and then, through the next constructor, typeof(string).
            /// </summary>
            public SettingAttribute(BindingPropertyTypes bindingPropertyType) : this(bindingPropertyType, SettingLevels.Pod)
            {
                
            }

            public SettingAttribute(BindingPropertyTypes bindingPropertyType, SettingLevels settingLevel) : this(bindingPropertyType, settingLevel, typeof(string))
            {
                
            }

            /// <summary>
            /// Every constructor ends here, so all three properties are always set.
            /// </summary>
            public SettingAttribute(BindingPropertyTypes bindingPropertyType, SettingLevels settingLevel, Type type)
            {
                BindingPropertyType = bindingPropertyType;
                SettingLevel = settingLevel;
                SettingType = type;
            }

            private BindingPropertyTypes _bindingPropertyType;
            public BindingPropertyTypes BindingPropertyType
            {
                get { return _bindingPropertyType; }
                set { _bindingPropertyType = value; }
            }

            private SettingLevels _settingLevel;
            public SettingLevels SettingLevel
            {
                get { return _settingLevel; }
                set { _settingLevel = value; }
            }

            private Type _settingType;
            public Type SettingType
            {
                get { return _settingType; }
                set { _settingType = value; }
            }
        }
}
