using System.Configuration;

namespace Braneza.Zenrilin.Properties
{
    /// <summary>
    /// The program's own settings (Braneza.exe.config, section Braneza.Zenrilin.Properties.Settings).
    /// No default value is known: each is read from the configuration file.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The folder exports are written under (the export also posts its progress under it).
        /// </summary>
        [ApplicationScopedSetting]
        public string SavePath
        {
            get { return (string)this["SavePath"]; }
        }

        /// <summary>
        /// How many outcomes one exported PDF file holds at most.
        /// </summary>
        [ApplicationScopedSetting]
        public int MaxExportOutcomesFile
        {
            get { return (int)this["MaxExportOutcomesFile"]; }
        }
    }
}
