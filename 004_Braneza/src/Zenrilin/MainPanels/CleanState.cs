using System;
using System.Linq;
using theFramework;
using Braneza.Hephaestus.Data;

namespace Braneza.Zenrilin.MainPanels
{
  /// <summary>Represents the state of the needle since it was last cleaned
  /// </summary>
  public class CleanState
  {
    /// <summary>
    /// The log texts of another version that mark a needle cleaning and a measurement. They are
    /// not in the repository, so reading one throws.
    /// </summary>
    private static class LogEventTypes
    {
      internal static Braneza.Thalia.Globalization.Strings NeedleCleaned { get { throw new InvalidOperationException("LogEventTypes.NeedleCleaned is a hidden value; it is not in this build."); } }
      internal static Braneza.Thalia.Globalization.Strings Measured { get { throw new InvalidOperationException("LogEventTypes.Measured is a hidden value; it is not in this build."); } }
    }

    public static int CleanNeedleDaysWarningLimit = 3;
    public static int CleanNeedleMeasurementsWarningLimit = 50;

    public CleanState()
    {
      // Takes the most recent calibration log that records a needle cleaning.
      var latestNeedleCleaning = Logs.Instance.GetLastByType(LogTypes.Calibrated, true, log => log.DataToTranslate == LogEventTypes.NeedleCleaned);
      // Without a recorded cleaning, the last log entry counts as the cleaning point, or
      // DateTime.MinValue on an empty log, which then counts every measurement.
      if (latestNeedleCleaning == null)
      {
        var logs = Logs.Instance.GetItems();
        latestNeedleCleaning = new Log(logs.Count > 0 ? logs[logs.Count - 1].Date : DateTime.MinValue);
      }

      // Get the frequency of cleaning
      var frequency = (NeedleCleaningFrequencies)Enum.Parse(typeof(NeedleCleaningFrequencies), Settings.Instance[SettingNames.NeedleCleaningFrequency].Value, true);
      // Parsing ignores case, but a setting value that names no member throws; the enum values
      // hold the measurement limit.
      var count = (NeedleCleaningCounts)Enum.Parse(typeof(NeedleCleaningCounts), Settings.Instance[SettingNames.NeedleCleaningCount].Value, true);

      // Get the time remaining based on when the needle was last cleaned and the frequency.
      var cleanNeedleTryDate = Logs.Instance.GetItems().Where(status => status.DataToTranslate == LogEventTypes.Measured && status.Date > latestNeedleCleaning.Date).OrderBy(log => log.Date);
      // With no measurements since cleaning, the due date runs from now, so it keeps moving
      // forward until the first measurement.
      if (cleanNeedleTryDate.Count() == 0)
        CleanNeedleRequired = DateTime.Now.AddDays((int)frequency);
      else
      {
        // Once the measurement count reaches the limit, cleaning is due now; otherwise the time
        // limit counts from the first measurement after cleaning. Example: frequency 7, first
        // measurement on day 10, due day 17.
        CleanNeedleRequired = (cleanNeedleTryDate.Count() >= (int)count) ? DateTime.Now : cleanNeedleTryDate.First().Date.AddDays((int)frequency);
      }

      // Whole calendar days between the dates, times dropped and clamped at zero; due tomorrow at
      // 08:00 gives 1 even late tonight.
      CleanNeedleDays = Math.Max(0, new DateTime(CleanNeedleRequired.Year, CleanNeedleRequired.Month, CleanNeedleRequired.Day).Subtract(new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day)).Days);

      // Clamped at zero, so exceeding the limit still shows 0 measurements left.
      CleanNeedleMeasurements = Math.Max(0, (int)count - cleanNeedleTryDate.Count());
    }

    /// <summary>Gets when the needle has to be cleaned.
    /// </summary>
    public DateTime CleanNeedleRequired
    {
      get;
      private set;
    }

    /// <summary>Gets the number of days left until the needle has to be cleaned.
    /// </summary>
    public int CleanNeedleDays
    {
      get;
      private set;
    }

    /// <summary>Gets the number of measurements left until the needle has to be cleaned.
    /// </summary>
    public int CleanNeedleMeasurements
    {
      get;
      private set;
    }
  }
}
