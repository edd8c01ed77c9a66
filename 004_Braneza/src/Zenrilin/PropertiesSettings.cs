using System.Configuration;

namespace Braneza.Zenrilin.Properties
{
    /// <summary>
    /// The program's own settings, read from the appSettings of Braneza.exe.config. No default
    /// value is known, so a key the file lacks throws ConfigurationErrorsException where it is
    /// read.
    /// </summary>
    internal sealed class Settings
    {
        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The folder exports are written under (the export also posts its progress under it).
        /// </summary>
        public string SavePath
        {
            get { return Read("SavePath"); }
        }

        /// <summary>
        /// How many outcomes one exported PDF file holds at most.
        /// </summary>
        public int MaxExportOutcomesFile
        {
            get { return int.Parse(Read("MaxExportOutcomesFile")); }
        }

        private static string Read(string key)
        {
            string value = ConfigurationManager.AppSettings[key];
            if (value == null)
                throw new ConfigurationErrorsException("Braneza.exe.config has no appSettings key " + key + ".");
            return value;
        }
    }
}
