using Braneza.Hephaestus.Data;
using Braneza.Thalia.Globalization;

namespace Hephaestus
{
    internal static partial class DeviceLayout
    {
        /// <summary>
        /// Logs the repaired database as invalid, through the log insert of DeviceLayout.2.
        /// </summary>
        static partial void LogInvalidDatabase()
        {
            Log log = new Log();
            log.Type = LogTypes.ErrorSystem;
            log.DataToTranslate = Strings.StatusInvalidDatabase;
            EditAssistant(log);
        }
    }
}
