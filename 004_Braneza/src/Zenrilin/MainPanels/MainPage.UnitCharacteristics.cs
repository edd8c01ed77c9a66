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
                    resultsProperties.Where(p => Attribute.GetCustomAttribute(p, typeof(System.ComponentModel.CategoryAttribute)) != null)
                )
            {
                // The list works as a symmetric difference: a test parameter found in the file is
                // removed, and one absent from the file is added. Example: file has A, B and X,
                // the test parameters are A, B and C, so the list ends as X and C, the unknown
                // name plus the missing one.
                if (ReferenceAttribute.EnableReference(Attribute.GetCustomAttribute(r, typeof(System.ComponentModel.CategoryAttribute))).Category == "Test parameters")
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
            SendHintUI(hView, true, Addresses.Normal);
        }

        public static void SendHint(HintView hView, bool needToLog)
        {
            SendHintUI(hView, needToLog, Addresses.Normal);
        }

        public static void SendHintUI(HintView hView, bool needToLog, Addresses address)
        {
            // Any hint counts as user activity and stamps the last operation, even when nothing is
            // logged.
            Scheduler.LastOperation = DateTime.Now;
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
            // The outcome value that carries the parameter; SingleOrDefault matches exactly one.
            var prop = UnitProperties().SingleOrDefault(p => ParameterOf(p) == parameter);

            if (prop == null)
                throw
                    new Exception(LoadXML.SetIndex(2034));

            var unitCharacteristics = prop.GetCustomAttributes(typeof (UnitCharacteristicsAttribute), false);

            // The position of the current unit among the units of the value in the order of their
            // priority, counted from 1. IndexOf gives -1 if no unit is current, so the result
            // would be 0.
            return unitCharacteristics.Cast<UnitCharacteristicsAttribute>().OrderBy(c => c.Priority).ToList().IndexOf(UpdatePath(prop)) + 1;
        }

        /// <summary>
        /// The outcome values that carry a parameter, in the order of the parameters (RBC = 0 to
        /// BASP = 25), so that a unit list built from them is indexed by (int)Parameters.
        /// </summary>
        private static IEnumerable<PropertyInfo> UnitProperties()
        {
            return typeof (Outcome).GetProperties().Where(p => ParameterOf(p) != Parameters.None).OrderBy(p => (int)ParameterOf(p));
        }

        private static Parameters ParameterOf(PropertyInfo prop)
        {
            var names = prop.GetCustomAttributes(typeof (ParameterNameAttribute), false);

            return names.Length > 0 ? ((ParameterNameAttribute)names[0]).Parameter : Parameters.None;
        }

        /// <summary>
        /// Reading last units used by user
        /// </summary>
        public static List<UnitCharacteristicsAttribute> GetCurrentUnitCharacteristics()
        {
            // The same property list and order appear in GetDefaultUnitCharacteristics, so that
            // current and default entries match index by index.
            var currentUnitCharacteristics = new List<UnitCharacteristicsAttribute>();

            foreach (var prop in UnitProperties())
                currentUnitCharacteristics.Add(UpdatePath(prop));

            return currentUnitCharacteristics;
        }

        /// <summary>
        /// Taking saved old or default units (if absent)
        /// </summary>
        internal static UnitCharacteristicsAttribute UpdatePath(PropertyInfo prop)
        {
            UnitCharacteristicsAttribute currentChar = null;

            var unitCharacteristics = prop.GetCustomAttributes(typeof (UnitCharacteristicsAttribute), false);

            // Units tied to a setting are chosen by the unit stored under that setting.
            var unitChars = unitCharacteristics.Cast<UnitCharacteristicsAttribute>().Where(u => u.SettingName != SettingNames.None);

            // When units tied to a setting exist, exactly one should be the stored one; none gives
            // null and more than one throws. Without such units, the default unit is returned.
            if (unitChars.Count() > 0)
                currentChar = unitChars.SingleOrDefault(u => u.Unit == (Units)Enum.Parse(typeof(Units), Settings.Instance[u.SettingName].Value, true));
            else
                currentChar = GetDefaultUnitCharacteristic(prop);

            return currentChar;
        }

        public static List<UnitCharacteristicsAttribute> GetDefaultUnitCharacteristics()
        {
            var currentUnitCharacteristics = new List<UnitCharacteristicsAttribute>();

            foreach (PropertyInfo pInfo in UnitProperties())
                currentUnitCharacteristics.Add(GetDefaultUnitCharacteristic(pInfo));

            return currentUnitCharacteristics;
        }

        public static UnitCharacteristicsAttribute GetDefaultUnitCharacteristic(PropertyInfo pInfo)
        {
            var unitCharacteristics = pInfo.GetCustomAttributes(typeof(UnitCharacteristicsAttribute), false);

            // Throws unless exactly one unit of the property is marked Default.
            return unitCharacteristics.Cast<UnitCharacteristicsAttribute>().Single(f => f.Type == UnitCharacteristicTypes.Default);
        }
    }
}
