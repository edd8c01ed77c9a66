using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;
using Braneza.Thalia.CYSAFEN;
using Braneza.Zenrilin.User_Interface;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class Options
    {
        /// <summary>
        /// sets the type of the setting and its value
        /// </summary>
        /// <param name="Overwrite">whether an existing setting gets the new value and type</param>
        static void SetSetting(SettingNames Name, string Value, SettingTypes Type, bool Overwrite)
        {
            #region Variables
            // The indexer returns null for a name that has never been stored. That null is how the
            // method tells a new setting from an existing one.
            Setting Setting = Setting.Empty;
            Setting = Settings.Instance[Name];
            #endregion

            #region Code
            // A missing setting is always created with the given value and type, whatever
            // Overwrite says.
            if (Setting == null)
            {
                Settings.Instance.Save((new Setting()
                {
                    Name = Name,
                    Value = Value,
                    Type = Type
                }));
                return;
            }

            // Without Overwrite, an existing setting keeps its stored value and type, so repeated
            // calls with defaults do not undo user changes.
            if (Overwrite)
            {
                Setting.Value = Value;
                Setting.Type = Type;
                Settings.Instance.Modify(Setting);
            }
            #endregion
        }

        #region Options
        /// <summary>
        /// sets the options for the exterior setting page
        /// </summary>
        public static List<UIData> GetExterior()
        {
            #region Variables
            List<UIData> Data = new List<UIData>();
            #endregion

            #region Code

            #region Database
            // Entries are added in the order the page shows them. Each Resource entry reads its
            // setting's current value through .Value, so every one of these settings must already
            // exist when this runs.
            Data.Add(new UIData()
            {
                ID = UIDataIDs.DatabaseNameResource,
                DataMain = SettingNames.DatabaseName.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.DatabaseName].Value
            });

            Data.Add(new UIData()
            {
                ID = UIDataIDs.DatabasePathResource,
                DataMain = SettingNames.DatabasePath.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.DatabasePath].Value
            });

            Data.Add(new UIData()
            {
                ID = UIDataIDs.DatabasePasswordResource,
                DataMain = SettingNames.DatabasePassword.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.DatabasePassword].Value
            });

            Data.Add(new UIData()
            {
                ID = UIDataIDs.DatabasePasswordHashResource,
                DataMain = SettingNames.DatabasePasswordHash.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.DatabasePasswordHash].Value
            });

            // The choices are built from the deployment language list. Aggregate needs at least
            // one language there.
            Data.Add(new UIData()
            {
                ID = UIDataIDs.MainPane,
                DataMain = StreamEditor.SelectIcon(13851),
                DataSub = CYSAFEN.Current.GetDeploymentAttributeLanguageList().Select<Languages, string>(InsertComponent).Aggregate(SearchPane),
                DataDetail = StreamEditor.SelectIcon(25370)
            });
            #endregion

            #region LogOptions
            Data.Add(new UIData()
            {
                ID = UIDataIDs.LogLengthResource,
                DataMain = SettingNames.LogLength.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.LogLength].Value
            });

            // For an enum type, the public static members are its named values, so the choices
            // follow the enum declaration order. Aggregate throws on an empty sequence, so the
            // enum needs at least one member.
            Data.Add(new UIData()
            {
                ID = UIDataIDs.LogTypes,
                DataMain = StreamEditor.SelectIcon(13851),
                DataSub = typeof(LogTypes).GetMembers(BindingFlags.Public | BindingFlags.Static).ToList().Select<MemberInfo, string>(UpdateOptions).Aggregate(AttachServer),
                DataDetail = StreamEditor.SelectIcon(25403)
            });
            #endregion

            #region QueueOptions
            Data.Add(new UIData()
            {
                ID = UIDataIDs.QueueWaitTypeResource,
                DataMain = SettingNames.QueueWaitType.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.QueueWaitType].Value
            });

            // The choices come from the QueueTypes members in declaration order. The same rule
            // holds: the enum needs at least one member.
            Data.Add(new UIData()
            {
                ID = UIDataIDs.QueueTypes,
                DataMain = StreamEditor.SelectIcon(13851),
                DataSub = typeof(QueueTypes).GetMembers(BindingFlags.Public | BindingFlags.Static).ToList().Select<MemberInfo, string>(FindDirectory).Aggregate(ProcessView),
                DataDetail = StreamEditor.SelectIcon(25438)
            });
            #endregion

            #region UnitOptions
            Data.Add(new UIData()
            {
                ID = UIDataIDs.UnitDecimalPlaceResource,
                DataMain = SettingNames.UnitDecimalPlace.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.UnitDecimalPlace].Value
            });

            // Each unit options entry follows the Resource entry that holds that unit's current
            // value.
            Data.Add(new UIData()
            {
                ID = UIDataIDs.UnitDisplacementOptions,
                DataMain = StreamEditor.SelectIcon(13851),
                DataSub = Units.Displacement.ToString() + StreamEditor.SelectIcon(13346) + Units.Displacement.ToString(),
                DataDetail = StreamEditor.SelectIcon(25465)
            });

            Data.Add(new UIData()
            {
                ID = UIDataIDs.UnitForceResource,
                DataMain = SettingNames.UnitForce.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.UnitForce].Value
            });

            Data.Add(new UIData()
            {
                ID = UIDataIDs.UnitForceOptions,
                DataMain = StreamEditor.SelectIcon(13851),
                DataSub = Units.Force.ToString() + StreamEditor.SelectIcon(13346) + Units.Force.ToString(),
                DataDetail = StreamEditor.SelectIcon(25496)
            });

            Data.Add(new UIData()
            {
                ID = UIDataIDs.UnitNumberResource,
                DataMain = SettingNames.UnitNumber.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.UnitNumber].Value
            });

            Data.Add(new UIData()
            {
                ID = UIDataIDs.UnitNumberOptions,
                DataMain = StreamEditor.SelectIcon(13851),
                DataSub = Units.Number.ToString() + StreamEditor.SelectIcon(13346) + Units.Number.ToString(),
                DataDetail = StreamEditor.SelectIcon(25527)
            });

            Data.Add(new UIData()
            {
                ID = UIDataIDs.UnitPressureResource,
                DataMain = SettingNames.UnitPressure.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.UnitPressure].Value
            });

            // Pressure lists three choices joined by two separators, while the other units list
            // two.
            Data.Add(new UIData()
            {
                ID = UIDataIDs.UnitPressureOptions,
                DataMain = StreamEditor.SelectIcon(13851),
                DataSub = Units.Pressure.ToString() + StreamEditor.SelectIcon(13346) + Units.Pressure.ToString() + StreamEditor.SelectIcon(13346) + Units.Pressure.ToString(),
                DataDetail = StreamEditor.SelectIcon(25558)
            });

            Data.Add(new UIData()
            {
                ID = UIDataIDs.UnitTemperatureResource,
                DataMain = SettingNames.UnitTemperature.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.UnitTemperature].Value
            });

            Data.Add(new UIData()
            {
                ID = UIDataIDs.UnitTemperatureOptions,
                DataMain = StreamEditor.SelectIcon(13851),
                DataSub = Units.Temperature.ToString() + StreamEditor.SelectIcon(13346) + Units.Temperature.ToString(),
                DataDetail = StreamEditor.SelectIcon(25589)
            });

            Data.Add(new UIData()
            {
                ID = UIDataIDs.UnitTimeResource,
                DataMain = SettingNames.UnitTime.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.UnitTime].Value
            });

            Data.Add(new UIData()
            {
                ID = UIDataIDs.UnitTimeOptions,
                DataMain = StreamEditor.SelectIcon(13851),
                DataSub = Units.Time.ToString() + StreamEditor.SelectIcon(13346) + Units.Time.ToString(),
                DataDetail = StreamEditor.SelectIcon(25620)
            });
            #endregion

            #region NetworkOptions
            Data.Add(new UIData()
            {
                ID = UIDataIDs.NetworkComputerName,
                DataMain = SettingNames.ComputerName.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.ComputerName].Value
            });

            Data.Add(new UIData()
            {
                ID = UIDataIDs.TCPBufferSize,
                DataMain = SettingNames.TCPBufferSize.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.TCPBufferSize].Value
            });

            // The choices come from the PrimaryNetworkTypes members in declaration order, and the enum
            // needs at least one member for Aggregate.
            Data.Add(new UIData()
            {
                ID = UIDataIDs.NetworkNetworkTypes,
                DataMain = StreamEditor.SelectIcon(13851),
                DataSub = typeof(PrimaryNetworkTypes).GetMembers(BindingFlags.Public | BindingFlags.Static).ToList().Select<MemberInfo, string>(DisableView).Aggregate(EnablePackage),
                DataDetail = StreamEditor.SelectIcon(25651)
            });
            #endregion

            #region SerialOptions
            Data.Add(new UIData()
            {
                ID = UIDataIDs.SerialComPort,
                DataMain = SettingNames.ComPort.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.ComPort].Value
            });

            // The choices come from the SerialTypes members in declaration order, and the enum
            // needs at least one member for Aggregate.
            Data.Add(new UIData()
            {
                ID = UIDataIDs.SerialTypes,
                DataMain = StreamEditor.SelectIcon(13851),
                DataSub = typeof(SerialTypes).GetMembers(BindingFlags.Public | BindingFlags.Static).ToList().Select<MemberInfo, string>(UnregisterPath).Aggregate(ResolvePath),
                DataDetail = StreamEditor.SelectIcon(25692)
            });
            #endregion

            #region SyncPMOptions
            Data.Add(new UIData()
            {
                ID = UIDataIDs.SyncPMFileName,
                DataMain = SettingNames.FileName.ToString(),
                DataSub = BindingPropertyTypes.Resource.ToString(),
                DataDetail = Settings.Instance[SettingNames.FileName].Value
            });
            #endregion

            #endregion

            // The list is newly built on every call, so changes made by the caller do not affect
            // the stored settings.
            return Data;
        }
        #endregion

        #region SetOption
        /// <summary>
        /// sets some option
        /// </summary>
        public static Setting SetOption(string optionString)
        {
            #region Variables
            Setting Setting = Setting.Empty;
            // Every character of the separator text counts as a split point. The option must split
            // into exactly two parts, a name and a value, so a value that contains a separator
            // character is refused.
            string[] Values = optionString.Split(StreamEditor.SelectIcon(26709).ToCharArray());
            #endregion

            #region Code
            try
            {
                #region Set
                // Any other count, including extra separators or none at all, leaves everything
                // unchanged.
                if (Values.Length != 2)
                {
                    return Setting.Empty;
                }

                // Enum.Parse ignores case, so "unitforce" and "UnitForce" name the same setting. A
                // name that is not a SettingNames member throws, and the catch below turns that
                // into an exception hint and Setting.Empty.
                if ((Setting = Settings.Instance[(SettingNames)Enum.Parse(typeof(SettingNames), Values[0], true)]) == null)
                {
                    return Setting.Empty;
                }

                ActionConverter Action = new ActionConverter();
                // An unchanged value returns Setting.Empty without writing, so callers get the
                // same result as for a rejected option and cannot tell the two apart.
                if (Setting.Value == Values[1])
                {
                    return Setting.Empty;
                }

                // The flag is set before the characters are passed in, so the test below sees its
                // state after every character of the new value has gone through Action.SelectIcon.
                Action.sessionInitialized = true;

                Values[1].ToCharArray().ToList().ForEach(Action.SelectIcon);

                object[] Options = typeof(SettingNames).GetField(Setting.Name.ToString()).GetCustomAttributes(typeof(SettingAttribute), false);
                // The value is saved unless every part of this test holds. With no Setting
                // attribute on the SettingNames field, the value is saved without any check.
                // Enum.IsDefined throws on a null SettingType, and that exception also ends in the
                // catch.
                if (!((Options != null && Options.Length > 0) && (((SettingAttribute)Options[0]).BindingPropertyType == BindingPropertyTypes.Selected || Action.sessionInitialized) &&
                 (((SettingAttribute)Options[0]).BindingPropertyType != BindingPropertyTypes.Resource || ((SettingAttribute)Options[0]).SettingType != null) &&
                 !Enum.IsDefined(((SettingAttribute)Options[0]).SettingType, Values[1])))
                {
                    // Only the value changes here. The setting keeps its type, and Modify writes
                    // the change to storage before the updated setting is returned.
                    Setting.Value = Values[1];
                    Settings.Instance.Modify(Setting);
                    return Setting;
                }
                #endregion

                #region Catch

                // This is reached only when the setting's field carries a Setting attribute
                // and its checks reject the value. Otherwise the condition above is true and the
                // value is saved, so Options[0] always exists here.
                MainPage.SendHint((new HintView()
                {
                    Type = HintType.Technocratic,
                    Header = LogTypes.IgncStghInd,
                    DataToTranslate = Strings.ActionResult,
                    Data = StreamEditor.SelectIcon(26742) + Values[0] + StreamEditor.SelectIcon(26797) + ((SettingAttribute)Options[0]).SettingType.Name,
                    IsTechnocratic = false
                }));

                // Rejected values leave the stored setting unchanged.
                return Setting.Empty;
                #endregion
            }
            catch (Exception Exception)
            {
                MainPage.SendHint((new HintView()
                {
                    Type = HintType.Technocratic,
                    Header = LogTypes.Exception,
                    DataToTranslate = Strings.ActionResult,
                    Data = Exception + Environment.NewLine + Exception.StackTrace,
                    IsTechnocratic = false
                }));

                return Setting.Empty;
            }
            #endregion
        }
        #endregion
    }
}
