using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using Braneza.Charon.Pneumatics;
using Braneza.Hephaestus.Data;
using Braneza.Zenrilin.User_Interface;
using theFramework;

namespace Braneza.Zenrilin.MainPanels
{
    public static partial class MainPage
    {
        /// <summary>
        /// Fills results from the child elements of the profile root by property name, then fails
        /// if any element names no property or any test parameter has no element.
        /// </summary>
        public static void LoadAnalysisProfileSettings(string filename, ref Results5 results)
        {
            XmlDocument xmlDoc = new XmlDocument();

            xmlDoc.Load(filename);

            // Fails on the root element name before anything is written to results.
            if (xmlDoc.DocumentElement.Name != LoadXML.SetIndex(442))
                throw new
                Exception(
                    LoadXML.NullityValidation(286, xmlDoc.DocumentElement.Name,
                        " Аналитический профиль должен называться 'AnalysisProfile'"));

            List<string> xmlAnalysisProfileSettings = new List<string>();
            // The Cast throws InvalidCastException if the root has comments or text nodes among
            // its children, so the profile may only contain elements.
            foreach (XmlElement settingsItem in xmlDoc.DocumentElement.ChildNodes.Cast<XmlElement>())
            {
                // Returns null when the element name matches no public property; such a name stays
                // in the list and is reported as unknown at the end.
                PropertyInfo p = results.GetType().GetProperty(settingsItem.Name);
          
                xmlAnalysisProfileSettings.Add(settingsItem.Name);

                if (p != null)
                {
                    // Enum values are stored as their integer in the file, so the text is parsed
                    // as Int32 rather than as the enum name; a non-numeric value throws
                    // FormatException.
                    if (p.PropertyType.IsEnum)
                        p.SetValue(results, Int32.Parse(settingsItem.InnerText), null);
                    else
                        p.SetValue(results, Convert.ChangeType(settingsItem.InnerText, p.PropertyType, null), null);
                }

              
            }

            //
            //Check if XML had is missing some attributes
            //

            PropertyInfo[] resultsProperties = results.GetType().GetProperties();

            foreach (
                PropertyInfo r in
                    resultsProperties.Where(p => Attribute.GetCustomAttribute(p, typeof(ReferenceAttribute)) != null)
                )
            {
                // The list works as a symmetric difference: a test parameter found in the file is
                // removed, and one absent from the file is added. Example: file has A, B and X,
                // the test parameters are A, B and C, so the list ends as X and C, the unknown
                // name plus the missing one.
                if (((ReferenceAttribute)Attribute.GetCustomAttribute(r, typeof(ReferenceAttribute))).Category == "Test parameters")
                {
                    // A duplicate element leaves one copy of its name in the list, since Remove
                    // drops only the first occurrence, so a repeated setting is also reported.
                    if (xmlAnalysisProfileSettings.Contains(r.Name))
                        xmlAnalysisProfileSettings.Remove(r.Name);
                    else
                        xmlAnalysisProfileSettings.Add(r.Name);
                }
            }

            // Settings are already written to results when this throws, so the caller gets a
            // partly updated object along with the error.
            if (xmlAnalysisProfileSettings.Any())
                throw new
                Exception(LoadXML.NullityValidation(443, Environment.NewLine, string.Join(
                    LoadXML.SetIndex(955), xmlAnalysisProfileSettings.ToArray())));
        }

        /// <summary>
        /// Overload for callers that do not need the location reported through the out parameter.
        /// </summary>
        public static bool IsExecutable(FluidicsFunctions function)
        {
            var place = string.Empty;
            return IsExecutable(function, out place);
        }

        public static void SendHint(HintView hView)
        {
            SendHintUI(hView, true, Addresses.Main);
        }

        public static void SendHint(HintView hView, bool needToLog)
        {
            SendHintUI(hView, needToLog, Addresses.Main);
        }

        public static void SendHintUI(HintView hView, bool needToLog, Addresses address)
        {
            // Any hint counts as user activity and moves the main session to Active, even when
            // nothing is logged.
            Sessions.Main.Change(Sessions.SessionStates.Active);
            switch (hView.Type)
            {
                case HintType.Warning:
                    // Warnings are always logged, regardless of needToLog; the setting only picks
                    // the level.
                    Logs.Instance.Save(new Log
                    {
                        Type = hView.Header,
                        DataToTranslate = hView.DataToTranslate,
                        Data = hView.Data,
                        Level = Settings.Instance[SettingNames.Ugly_Girl].Value == "1" ? LogLevels.Attention : LogLevels.Critical
                    });
                    break;
                case HintType.Normal:
                    break;
                case HintType.UglyGirl:
                    break;
            }

            // The Warning case is excluded so a warning is not saved twice.
            if (needToLog && hView.Type != HintType.Warning)
                Logs.Instance.Save(new Log
                {
                    Type = hView.Header,
                    DataToTranslate = hView.DataToTranslate,
                    Data = hView.Data,
                    Level = Settings.Instance[SettingNames.Ugly_Girl].Value == "1" ? LogLevels.Critical : LogLevels.Info
                });

            CyclopsInterface.PostMessage(new System.Text.StringBuilder(LoadXML.SetIndex(2023)),
                hView, address);
        }

        public static int IndexOfCurrentUnitCharacteristics(Parameters parameter)
        {
            // The enum name must equal a ResultsRepository property name; SingleOrDefault matches
            // exactly one.
            var prop = typeof (ResultsRepository).GetProperties().SingleOrDefault(p => p.Name == parameter.ToString());

            if (prop == null)
                throw
                    new Exception(LoadXML.SetIndex(2034));

            var unitCharacteristics = prop.GetCustomAttributes(typeof (UnitCharacteristicsAttribute), false);

            // Sorts caption first and scale second so the unit attributes follow them; adding 2
            // gives the position among the units counted from the first unit after those two.
            // IndexOf gives -1 if UpdatePath returns an attribute not in the sorted list, so the
            // result would be 1.
            return unitCharacteristics.OrderBy(c => c is CaptionUnitAttribute ? 0 : c is ScaleUnitAttribute ? 1 : 2).ToList().IndexOf(UpdatePath(prop)) + 2;
        }


        /// <summary>
        /// Reading last units used by user
        /// </summary>
        public static List<UnitCharacteristicsAttribute> GetCurrentUnitCharacteristics()
        {
            // The same property list and order appear in GetDefaultUnitCharacteristics; keep them
            // aligned so that current and default entries match index by index.
            var updatedUnitCharacteristics = new[]
                {
                    typeof (ResultsRepository).GetProperty("MarBoxVolumeBefore"),
                    typeof (ResultsRepository).GetProperty("MarBoxVolumeAfter"),
                    typeof (ResultsRepository).GetProperty("PostMarBoxDropVolume"),
                    typeof (ResultsRepository).GetProperty("Set_R_Wash_Volume"),
                    typeof (ResultsRepository).GetProperty("Set_R_Conc_Volume"),
                    typeof (ResultsRepository).GetProperty("Set_R_Dil_Volume"),
                    typeof (ResultsRepository).GetProperty("Set_R_Lyse_Volume"),
                    typeof (ResultsRepository).GetProperty("Set_R_EB_Volume"),
                    typeof (ResultsRepository).GetProperty("Set_R_Neut_Volume"),
                    typeof (ResultsRepository).GetProperty("Set_R_Stain_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_Wash_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_Conc_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_Dil_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_Lyse_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_EB_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_Neut_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_Stain_Volume"),
                    typeof (ResultsRepository).GetProperty("MarBoxWaitingTime"),
                    typeof (ResultsRepository).GetProperty("Set_PreMarbBox_NeutWashWaitingTime"),
                    typeof (ResultsRepository).GetProperty("BackFlush_Time"),
                    typeof (ResultsRepository).GetProperty("Set_T_Lyse_Incubation"),
                    typeof (ResultsRepository).GetProperty("Set_T_Dil_Incubation"),
                    typeof (ResultsRepository).GetProperty("Set_T_Neut_Incubation")
                };

            var currentUnitCharacteristics = new List<UnitCharacteristicsAttribute>();

            foreach (var prop in updatedUnitCharacteristics)
                currentUnitCharacteristics.Add(UpdatePath(prop));

            return currentUnitCharacteristics;
        }

        /// <summary>
        /// Taking saved old or default units (if absent)
        /// </summary>
        internal static UnitCharacteristicsAttribute UpdatePath(PropertyInfo prop)
        {
            UnitCharacteristicsAttribute currentChar = null;

            // The attribute order comes from reflection and is not guaranteed, which is why
            // callers sort or filter by type rather than by position.
            var unitCharacteristics = prop.GetCustomAttributes(typeof (UnitCharacteristicsAttribute), false);

            var unitChars = unitCharacteristics.Cast<UnitCharacteristicsAttribute>().Where(u => !(u is ScaleUnitAttribute || u is CaptionUnitAttribute));

            // When unit attributes exist, exactly one should be enabled; none gives null and more
            // than one throws. Without any unit attribute, the first caption or scale attribute is
            // returned, and First throws if the property has none at all.
            if (unitChars.Count() > 0)
                currentChar = unitChars.SingleOrDefault(u => u.IsEnabled);
            else
                currentChar = prop.GetCustomAttributes(typeof(UnitCharacteristicsAttribute), false).Cast<UnitCharacteristicsAttribute>().First();

            return currentChar;
        }

        public static List<UnitCharacteristicsAttribute> GetDefaultUnitCharacteristics()
        {
            var updatedUnitCharacteristics = new[]
                {
                    typeof (ResultsRepository).GetProperty("MarBoxVolumeBefore"),
                    typeof (ResultsRepository).GetProperty("MarBoxVolumeAfter"),
                    typeof (ResultsRepository).GetProperty("PostMarBoxDropVolume"),
                    typeof (ResultsRepository).GetProperty("Set_R_Wash_Volume"),
                    typeof (ResultsRepository).GetProperty("Set_R_Conc_Volume"),
                    typeof (ResultsRepository).GetProperty("Set_R_Dil_Volume"),
                    typeof (ResultsRepository).GetProperty("Set_R_Lyse_Volume"),
                    typeof (ResultsRepository).GetProperty("Set_R_EB_Volume"),
                    typeof (ResultsRepository).GetProperty("Set_R_Neut_Volume"),
                    typeof (ResultsRepository).GetProperty("Set_R_Stain_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_Wash_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_Conc_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_Dil_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_Lyse_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_EB_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_Neut_Volume"),
                    typeof (ResultsRepository).GetProperty("D_Set_R_Stain_Volume"),
                    typeof (ResultsRepository).GetProperty("MarBoxWaitingTime"),
                    typeof (ResultsRepository).GetProperty("Set_PreMarbBox_NeutWashWaitingTime"),
                    typeof (ResultsRepository).GetProperty("BackFlush_Time"),
                    typeof (ResultsRepository).GetProperty("Set_T_Lyse_Incubation"),
                    typeof (ResultsRepository).GetProperty("Set_T_Dil_Incubation"),
                    typeof (ResultsRepository).GetProperty("Set_T_Neut_Incubation")
                };

            var currentUnitCharacteristics = new List<UnitCharacteristicsAttribute>();

            UnitCharacteristicsAttribute currentChar = null;

            foreach (PropertyInfo pInfo in updatedUnitCharacteristics)
            {
                var unitCharacteristics = pInfo.GetCustomAttributes(typeof (UnitCharacteristicsAttribute), false);

                // Single throws unless exactly one attribute of the property has FirstContainer
                // set, so each listed property must carry one default unit.
                currentChar = unitCharacteristics.Cast<UnitCharacteristicsAttribute>().Single(f => f.FirstContainer);
                currentUnitCharacteristics.Add(currentChar);
            }
            return currentUnitCharacteristics;
        }

        public static UnitCharacteristicsAttribute GetDefaultUnitCharacteristic(PropertyInfo pInfo)
        {
            var unitCharacteristics = pInfo.GetCustomAttributes(typeof(UnitCharacteristicsAttribute), false);

            // Picks the default here by SyncObjectAvailable, not by FirstContainer as in
            // GetDefaultUnitCharacteristics; it also throws unless exactly one matches.
            return unitCharacteristics.Cast<UnitCharacteristicsAttribute>().Single(f => f.SyncObjectAvailable);
        }
    }
}
